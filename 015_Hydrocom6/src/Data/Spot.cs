/*
 * Spot keeps a name, an index, a color, a ViewerLine and two lists of x and y entries. Each entry
 * pairs a two-element text array with a Measurement. GetSpots counts the distinct spot objects on
 * a ZedGraph pane. A spotline counts itself, while difference spotlines and difference lines count
 * their Parent, so several graph objects that share one owner count once. Clone builds a new Spot
 * with new entry objects, and SpotList uses it to copy whole lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using Hydrocom6.Intern;

namespace Hydrocom6.Data
{
    internal class Spot
    {
        string name = "";
        public Spot(string name)
        {
            this.name = name;
            xValues = new List<xValueTyp>();
            YValues = new List<yValueTyp>();
        }

        /// <summary>
        /// Only the count is returned, and the collected objects are discarded. Nodes of any other
        /// GraphObj type are ignored.
        /// </summary>
        internal static int GetSpots(GraphPane gPane)
        {
            List<Object> list = new List<Object>();
            bool found = false;
            foreach (GraphObj node in gPane.GraphObjList)
            {
                // Reset for each node so that a match found for an earlier node does not stop this
                // one from being added.
                found = false;
                if (node is ZGraphSpotline)
                {
                    ZGraphSpotline line = (ZGraphSpotline)node;
                    foreach (object o in list)
                    {
                        // Both sides are typed as object here, so == compares references, not
                        // values.
                        if (o == line)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        list.Add(line);
                }
                // A difference object is counted through its Parent, so it adds to the count only
                // when that Parent is not already in the list.
                if (node is ZGraphDifferenceSpotline)
                {
                    ZGraphDifferenceSpotline arrow = (ZGraphDifferenceSpotline)node;
                    foreach (object o in list)
                    {
                        if (o == arrow.Parent)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        list.Add(arrow.Parent);
                }
                if (node is ZGraphDifferenceLine)
                {
                    ZGraphDifferenceLine arrow = (ZGraphDifferenceLine)node;
                    foreach (object o in list)
                    {
                        if (o == arrow.Parent)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        list.Add(arrow.Parent);
                }
            }
            // Example: difference line D with Parent S comes first, then spotline S. S is added
            // when D is met, is found already listed when S is met, and the method returns 1.
            return list.Count;
        }

        #region properties
        public int SpotIndex
        {
            get { return spotIndex; }
            set { spotIndex = value; }
        }
        public ViewerLine Linediagram
        {
            get { return linediagram; }
            set { linediagram = value; }
        }
        
        public Color SpotColor
        {
            get { return spotColor; }
            set { spotColor = value; }
        }
        
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public List<xValueTyp> XValues
        {
            get { return xValues; }
            set { xValues = value; }
        }
        public List<yValueTyp> YValues
        {
            get { return yValues; }
            set { yValues = value; }
        }

        List<xValueTyp> xValues = new List<xValueTyp>();
        List<yValueTyp> yValues = new List<yValueTyp>();
        Color spotColor = Color.Navy;
        ViewerLine linediagram;
        int spotIndex;
        #endregion
        public class xValueTyp
        {
            /// <summary>
            /// Always allocated with two slots, and both stay null until they are set.
            /// </summary>
            public string[] Text = new string[2];
            public Measurement Measurement = null;
        }
        public class yValueTyp
        {
            public string[] Text = new string[2];
            public Measurement Measurement = null;
            public string colorname = "";
        }
    /// <summary>
    /// Gives the copy new entry objects, but each entry's Text array and Measurement are the same
    /// instances as in the original, so changing a Text element in either one shows in both.
    /// </summary>
    internal Spot Clone()
    {
        // The constructor starts the copy with empty entry lists, which the two loops below fill.
        Spot Spot = new Spot(this.name);
        Spot.spotIndex = this.spotIndex;
        foreach (xValueTyp item in this.xValues)
        {
            xValueTyp xValue = new xValueTyp();
            xValue.Measurement = item.Measurement;
            xValue.Text = item.Text;
            Spot.xValues.Add(xValue);
        }

        foreach (yValueTyp item in this.yValues)
        {
            yValueTyp yValue = new yValueTyp();
            yValue.Measurement = item.Measurement;
            yValue.Text = item.Text;
            Spot.yValues.Add(yValue);
        }
        return Spot;
    }
    }
}
