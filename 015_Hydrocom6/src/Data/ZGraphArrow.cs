/*
 * Wraps a ZedGraph arrow drawn on a graph pane. The arrow can be tied to a plotted line and a
 * measure point, has two ZGraphArrowEnd objects for its ends and can have a text label. Its style
 * and position are stored as a ZArrow element in a layout file under the default layout folder.
 * The GraphPane constructor applies that file before it creates the ends, so a saved style becomes
 * the starting style of new arrows. Save writes its attributes in a fixed order that Load(XmlNode)
 * reads back by index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZedGraph;
using System.IO;
using Hydrocom6.Intern;
using System.Xml;
using System.Drawing;
using System.Globalization;

namespace Hydrocom6.Data
{
    internal class ZGraphArrow : ArrowObj
    {
        /// <summary>
        /// Save() and Load() both join this name to General.DefLayoutFolder, so they use the same
        /// path.
        /// </summary>
        internal const string name = "LineArrow.xml";
        private int measurePointIndex;
        private bool isConnected = false;
        private bool visible = true;
        private LineItem selectedLine = null;
        private string selectedVariable = null;
        private ZGraphText selectedText = null;
        /// <summary>
        /// Scales of the pane's first Y axis and of its X axis, taken at construction. Clone passes
        /// the same objects on rather than copies.
        /// </summary>
        private Scale yScale, xScale;
        private ZGraphArrowEnd start = null;
        private ZGraphArrowEnd head = null;
        private bool showEndMarker = true;
        private GraphPane gPane;
        public bool ShowEndMarker
        {
            get { return showEndMarker; }
            set
            {
                // Only a real change is passed to the two ends. Because the field starts true,
                // setting true on a new arrow does not reach them, which is why the constructor
                // sets each end's marker directly.
                if (!(showEndMarker == value))
                {
                    showEndMarker = value;
                    if (Head != null) Head.ShowEndMarker = showEndMarker;
                    if (Start != null) Start.ShowEndMarker = showEndMarker;
                }
            }
        }
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                IsVisible = visible;
                // Needs both ends to exist; the ArrowObj copy constructor leaves them null until
                // Clone assigns them.
                head.IsVisible = start.IsVisible = visible;
                if (selectedText != null) selectedText.IsVisible = visible;
            }
        }
        public ZGraphArrowEnd Head
        {
            get { return head; }
            set { head = value; }
        }
        public ZGraphArrowEnd Start
        {
            get { return start; }
            set { start = value; }
        }
        public string SelectedVariable
        {
            get
            {
                return selectedVariable;
            }
            set
            {
                selectedVariable = value;
            }
        }
        public int MeasurePointIndex
        {
            get { return measurePointIndex; }
            set { measurePointIndex = value; }
        }
        public bool IsConnected
        {
            get { return isConnected; }
            set { isConnected = value; }
        }
        public LineItem SelectedLine
        {
            get
            {
                return selectedLine;
            }
            set
            {
                selectedLine = value;
                // A null line leaves selectedVariable as it was. A line whose Tag is not a Channel
                // also leaves it unchanged, so the name can still belong to an earlier line.
                if (selectedLine != null)
                {
                    if (selectedLine.Tag is Channel ac)
                        selectedVariable= ac.Variable;
                }
            }
        }
        public ZGraphText SelectedText
        {
            get { return selectedText; }
            set { selectedText = value; }
        }
        public Scale YScale
        {
            get { return yScale; }
            set { yScale = value; }
        }
        public Scale XScale
        {
            get { return xScale; }
            set { xScale = value; }
        }
        public ZGraphArrow(GraphPane gPane)
        {
            this.gPane = gPane;
            // These drawing defaults are set first so Load() can override them from the layout
            // file. If the file is absent, Load returns false and the defaults stay.
            Size = 8f;
            Line.Width = 1f;
            Line.Color = Color.Black;
            IsArrowHead = true;
            Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
            IsClippedToChartRect = true;
            // Runs before head and start exist, so the visibility reset at the end of
            // Load(XmlNode) is skipped here.
            this.Load();
            head = new ZGraphArrowEnd(true,this,gPane);
            start = new ZGraphArrowEnd(false, this,gPane);
            // Takes the pane's first Y axis, so this arrow's positions are in that axis's units.
            yScale = gPane.YAxisList[0].Scale;
            xScale = gPane.XAxis.Scale;
            head.ShowEndMarker = true;
            start.ShowEndMarker = true;
            head.Refresh();
            start.Refresh();
        }
        public ZGraphArrow(ArrowObj ao) : base(ao)
        { }
        public ZGraphArrow(PointD lastMouse,GraphPane gPane)
        {
            this.gPane = gPane;
            yScale = gPane.YAxisList[0].Scale;
            xScale = gPane.XAxis.Scale;
            // Starts the arrow at the minimum of both scales and sizes it to reach the mouse
            // point. With X from 0, Y from 10 and the mouse at (5, 30), Width is 5 and Height is
            // 20.
            Location.X1 = xScale.Min;
            Location.Y1 = yScale.Min;
            Location.Width = lastMouse.X - Location.X1;
            Location.Height = lastMouse.Y - Location.Y1;
            head = new ZGraphArrowEnd(true, this,gPane);
            start = new ZGraphArrowEnd(false, this,gPane);
            gPane.GraphObjList.Add(this);
        }
        internal void Refresh()
        {
            start.Refresh();
            head.Refresh();
        }
        internal bool Save()
        {
            System.Xml.XmlTextWriter xw = null;
            string fileName = Intern.General.DefLayoutFolder + name;
            if (File.Exists(fileName)) File.Delete(fileName);
            try
            {
                xw = new System.Xml.XmlTextWriter(fileName, Encoding.UTF32);
                // Save(xw) catches and reports its own exceptions, so a false result here needs no
                // second report.
                if (Save(xw))
                {
                    xw.Close();
                    return true;
                }
                else return false;
            }
            catch (Exception e)
            {
                if (xw != null) xw.Close();
                HTErrorHandler.Show(e);
                return false;
            }
        }
        internal bool Save(System.Xml.XmlTextWriter xw)
        {
            try
            {
                // The attribute order is part of the format. Load(XmlNode) reads Color at index 1
                // through DecimalSeparator at index 10 by position and never reads Version at
                // index 0. The Location child must follow as the first child node.
                xw.WriteStartElement("ZArrow");
                xw.WriteAttributeString("Version", General.Versionnumber.ToString());
                xw.WriteAttributeString("Color", Line.Color.Name);
                xw.WriteAttributeString("ArrowWidth", Line.Width.ToString());
                xw.WriteAttributeString("Style", Line.Style.ToString());
                xw.WriteAttributeString("Size", Size.ToString());
                xw.WriteAttributeString("Arrowhead", IsArrowHead.ToString());
                xw.WriteAttributeString("Visble", IsVisible.ToString());
                xw.WriteAttributeString("IsConnected", isConnected.ToString());
                // Only the variable name is written, not the LineItem itself, and Load restores
                // just the name.
                xw.WriteAttributeString("SelectedLine", selectedVariable);
                xw.WriteAttributeString("MeasurepointIndex", measurePointIndex.ToString());
                // The numbers above are formatted with the current culture. Recording its decimal
                // separator lets Load swap in the separator in use when the file is read.
                xw.WriteAttributeString("DecimalSeparator", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                Data.ZGraphLocation.Save(xw, Location);
                xw.WriteEndElement();
                return true;
            }
            catch (Exception e) { HTErrorHandler.Show(e); return false; }
        }
        internal bool Load(XmlNode xNode)
        {
            try
            {
                string actSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string newSep = actSep;
                // Files with fewer than eleven attributes carry no separator, so actSep equals
                // newSep and the Replace calls change nothing. Example: "1,5" saved under a comma
                // culture and read where the separator is "." becomes "1.5" before
                // Convert.ToSingle parses it.
                if (xNode.Attributes.Count > 10) actSep = xNode.Attributes[10].Value;
                Line.Color = Color.FromName(xNode.Attributes[1].Value);
                Line.Width = Convert.ToSingle(xNode.Attributes[2].Value.Replace(actSep, newSep));
                Line.Style = ComboBoxTemplates.GetDashStyle(xNode.Attributes[3].Value);
                Size = Convert.ToSingle(xNode.Attributes[4].Value.Replace(actSep, newSep));
                IsArrowHead = Convert.ToBoolean(xNode.Attributes[5].Value);
                IsVisible = Convert.ToBoolean(xNode.Attributes[6].Value);
                IsConnected = Convert.ToBoolean(xNode.Attributes[7].Value);
                selectedVariable = xNode.Attributes[8].Value;
                MeasurePointIndex = Convert.ToInt32(xNode.Attributes[9].Value);
                // The Location element written by ZGraphLocation.Save must be the first child, and
                // its own separator attribute is handled there.
                XmlNode xN = xNode.ChildNodes[0];
                Location = ZGraphLocation.Load(xN);
                if (head != null) head.IsVisible = false;
                if (start != null) start.IsVisible = false;
                return true;
            }
            catch (Exception e) { HTErrorHandler.Show(e); return false; }
        }
        internal bool Load()
        {
            string fileName = Data.ZGraphArrow.name;
            fileName = Intern.General.DefLayoutFolder + fileName;
            if (!File.Exists(fileName)) return false;
            else
            {
                try
                {
                    // ReadNode turns the first node the reader yields into an XmlNode for
                    // Load(XmlNode); for a file written by Save() that node is the ZArrow element.
                    // xmldoc is loaded from the same file but here serves only to create that
                    // node.
                    XmlReader xr = XmlReader.Create(fileName);
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(fileName);
                    XmlNode xmlNode = xmldoc.ReadNode(xr);
                    if (Load(xmlNode))
                    {
                        // Overrides the IsConnected value just read from the file, so an arrow
                        // loaded this way always starts unconnected.
                        isConnected = false;
                        xr.Close();
                        return true;
                    }
                    else return false;
                }
                catch (Exception e) { HTErrorHandler.Show(e); return false; }
            }
        }
        internal ZGraphArrow Clone()
        {
            // base.Clone copies the ArrowObj drawing state, and the subclass fields are then
            // copied by hand. The line, label and scales are shared references, while each end is
            // cloned with the new arrow as its owner. SelectedLine is set through the property,
            // which derives selectedVariable again, so the clone's name stays null if that line's
            // Tag is not a Channel.
            ArrowObj arrow = base.Clone();
            ZGraphArrow newArrow = new ZGraphArrow(arrow);
            newArrow.MeasurePointIndex = measurePointIndex;
            newArrow.SelectedLine = selectedLine;
            newArrow.IsConnected = isConnected;
            newArrow.SelectedText = SelectedText;
            newArrow.XScale = xScale;
            newArrow.YScale = yScale;
            newArrow.head = head.Clone(newArrow);
            newArrow.start = start.Clone(newArrow);
            return newArrow;
        }
        public override string ToString()
        {
            return Resources.RMain.ArrowItem;
        }
        internal void Remove(GraphPane gPane)
        {
            // The label is removed only for a connected arrow; the non-null ends and the arrow
            // itself are removed in every case.
            if(IsConnected) gPane.GraphObjList.Remove(SelectedText);
            if (start != null) gPane.GraphObjList.Remove(start);
            if (head != null) gPane.GraphObjList.Remove(head);
            gPane.GraphObjList.Remove(this);
        }
    }
}
