/*
 * Draws one of the two vertical lines of a ZGraphDifferenceSpot, spanning the pane's Y axis at
 * xValue, with colour, width and step sizes read from the parent's SpotDef. Every successful move
 * rebuilds the line's rectangle from the current axis scales and calls the parent's RefreshText so
 * the difference text follows. Delete removes the whole parent spot from the pane.
 */
using System;
using System.Collections.Generic;

using ZedGraph;

namespace Hydrocom6.Data
{
    internal class ZGraphDifferenceSpotline : LineObj
    {
     #region private Felder
        private GraphPane gPane;
        private string name;
        private ZGraphDifferenceSpot parent;
        private double xValue;
     #endregion

    #region Eigenschaften
        
        public double XValue
        {
            get
            {
                return xValue;
            }
            set
            {
                xValue = value;
            }
        }

        public ZGraphDifferenceSpot Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }
   #endregion

   #region Konstructoren
        /// <summary>
        /// Leaves pane, parent and name unset; Clone uses it, and Parent must be assigned before
        /// any move.
        /// </summary>
        internal ZGraphDifferenceSpotline()
        {
        }

        internal ZGraphDifferenceSpotline(ZGraphDifferenceSpot parent,GraphPane gPane, string name, PointD pd)
        {
            this.gPane = gPane;
            this.parent = parent;
            this.name = name;
            Line.Color = parent.SpotDef.LineColor;
            Line.Width = parent.SpotDef.LineWidth;
            IsClippedToChartRect = true;

            // The line joins the pane before Move; if pd.X is on or outside the X axis limits,
            // Move returns early, leaving xValue at 0 and making no RefreshText call.
            gPane.GraphObjList.Add(this);

            Move(pd);
        }

   #endregion

        #region Methoden

        /// <summary>
        /// Steps by XIncrement × StepValue × direction, then snaps to the nearest multiple of
        /// XIncrement: XIncrement 0.5, StepValue 2, direction 1 and xValue 3.2 give 4.2, then
        /// round(8.4) = 8, so 4.0. There is no bounds check on this path.
        /// </summary>
        internal void Move(int direction)
        {
            xValue += (parent.SpotDef.XIncrement * parent.SpotDef.StepValue) * direction;
            
            int roundvalue = (int)System.Math.Round((xValue / parent.SpotDef.XIncrement));
            xValue = roundvalue * parent.SpotDef.XIncrement;

            Location.X = xValue;
            double height = gPane.YAxis.Scale.Min - gPane.YAxis.Scale.Max;
            Location.Rect = new System.Drawing.RectangleF((float)Location.X, (float)gPane.YAxis.Scale.Max, 0, (float)height);


            // With UseBothSpots the other line is not stepped, only snapped to the same grid and
            // redrawn, with a height equal to the negated sum of the absolute Y limits.
            if (parent.UseBothSpots)
            {
                ZGraphDifferenceSpotline lob;

                if (this == parent.X1Line)
                    lob = parent.X2Line;
                else
                    lob = parent.X1Line;

                roundvalue = (int)System.Math.Round((lob.xValue / parent.SpotDef.XIncrement));
                lob.xValue = roundvalue * parent.SpotDef.XIncrement;

                lob.Location.X = lob.xValue;
                height = -(System.Math.Abs(gPane.YAxis.Scale.Max) + System.Math.Abs(gPane.YAxis.Scale.Min));
                lob.Location.Rect = new System.Drawing.RectangleF((float)lob.Location.X, (float)gPane.YAxis.Scale.Max, 0, (float)height);
            }
            
            parent.RefreshText();
        }

        /// <summary>
        /// Targets on or beyond the X axis limits are ignored without refreshing the text; the Y of
        /// toPoint is not used.
        /// </summary>
        internal void Move(PointD toPoint)
        {
            if (toPoint.X <= gPane.XAxis.Scale.Min || toPoint.X >= gPane.XAxis.Scale.Max)
                return;

            xValue = toPoint.X;
            Location.X = xValue;
            double height = gPane.YAxis.Scale.Min - gPane.YAxis.Scale.Max;
            Location.Rect = new System.Drawing.RectangleF((float)Location.X, (float)gPane.YAxis.Scale.Max, 0, (float)height);

            parent.RefreshText();
        }

        /// <summary>
        /// The copy carries name, colour, width and XValue, but it has no parent and is not
        /// registered with the pane; ZGraphDifferenceSpot.Clone sets Parent. Its rectangle is only
        /// set when it is next moved.
        /// </summary>
        internal ZGraphDifferenceSpotline Clone(GraphPane gPane)
        {
            ZGraphDifferenceSpotline lo = new ZGraphDifferenceSpotline();

            lo.gPane = gPane;

            lo.name = this.name;
            lo.Line.Color = this.Line.Color;
            lo.Line.Width = this.Line.Width;
            lo.IsClippedToChartRect = true;
            lo.XValue = this.xValue;

            return lo;
        }

        #endregion

        /// <summary>
        /// Removes all five of the parent's graph objects, this line included.
        /// </summary>
        internal void Delete()
        {
            parent.Remove();
        }

        /// <summary>
        /// Gives the parent's name followed by this line's name in brackets, such as X1 or X2.
        /// </summary>
        public override string ToString()
        {
            return parent.Name + " (" + name + ")";
        }

    }
}
