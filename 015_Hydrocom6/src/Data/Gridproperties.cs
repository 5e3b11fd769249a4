/*
 * Holds the look of a chart grid (colour, dash offset, pen width and whether minor and major lines
 * show) and moves it to and from XML. Save writes one Grid element with five attributes in a fixed
 * order. Both Load overloads read them back by position rather than by name, so the order in Save
 * and in the loaders must stay in step. Clone gives a separate copy that a caller can change
 * without touching this instance.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Xml;
using Hydrocom6.Intern;

namespace Hydrocom6.Data
{
    public class Gridproperties
    {
        /// <summary>
        /// Defaults for the parameterless constructor: black, major lines shown, minor lines
        /// hidden.
        /// </summary>
        private Color gridColor = Color.Black;
        private float dashOff = 5.0f;
        private float penWidth = 1;
        private bool minorVisible = false;
        private bool majorVisible = true;
        public Gridproperties()
        { 
        }
        public Gridproperties(Color gridColor, float dashOff, float penWidth,
            bool minorVisible, bool majorVisible)
        {
            this.gridColor = gridColor;
            this.dashOff = dashOff;
            this.penWidth = penWidth;
            this.minorVisible = minorVisible;
            this.majorVisible = majorVisible;
        }
        public  Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; }
        }
        public  float DashOff
        {
            get { return dashOff; }
            set { dashOff = value; }
        }
        public float PenWidth
        {
            get { return penWidth; }
            set { penWidth = value; }
        }
        public bool MinorVisible
        {
            get { return minorVisible; }
            set { minorVisible = value; }
        }
        public bool MajorVisible
        {
            get { return majorVisible; }
            set { majorVisible = value; }
        }
        public void Save(XmlWriter xw)
        {
            xw.WriteStartElement("Grid");
            // Color.Name gives the known name for named colours and a hex ARGB string for the
            // rest, and ParseColor accepts both forms.
            xw.WriteAttributeString("Color", gridColor.Name);
            xw.WriteAttributeString("Dashoff", dashOff.ToString());
            xw.WriteAttributeString("PenWidth", penWidth.ToString());
            xw.WriteAttributeString("MinorVisible", minorVisible.ToString());
            xw.WriteAttributeString("MajorVisible", majorVisible.ToString());
            xw.WriteFullEndElement();
        }
        internal void Load(XmlReader xr)
        {
            // Reads the attributes by position in the order Save wrote them: colour, dash offset,
            // pen width, minor, major. The reader must be positioned on the Grid element. Numbers
            // are parsed with the current culture, the same culture Save used to format them.
            xr.MoveToFirstAttribute();
            xr.ReadAttributeValue();
            gridColor = ParseColor(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            DashOff = Convert.ToSingle(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            penWidth = Convert.ToSingle(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            minorVisible = Convert.ToBoolean(xr.Value);
            xr.MoveToNextAttribute();
            xr.ReadAttributeValue();
            majorVisible = Convert.ToBoolean(xr.Value);
        }
        private static Color ParseColor(string name)
        {
            // A name that is not a known colour gives an unknown colour, so the string is then
            // tried as hex ARGB: "ff0000ff" becomes 0xFF0000FF, opaque blue. A string that is
            // neither form keeps the FromName result.
            Color c = Color.FromName(name);
            int argb;
            if (!c.IsKnownColor && int.TryParse(name, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                return Color.FromArgb(argb);
            return c;
        }
        public void Load(XmlNode xNode)
        {
            // Uses the same positional order as the reader overload, taken from the node's
            // attribute collection.
            gridColor = ParseColor(xNode.Attributes[0].Value);
            DashOff = Convert.ToSingle(xNode.Attributes[1].Value);
            penWidth = Convert.ToSingle(xNode.Attributes[2].Value);
            minorVisible = Convert.ToBoolean(xNode.Attributes[3].Value);
            majorVisible = Convert.ToBoolean(xNode.Attributes[4].Value);
        }
        internal Gridproperties Clone()
        {
            // Copies all five values, and since Color is a struct the copy shares no state with
            // this instance.
            Gridproperties tt = new Gridproperties();
            tt.DashOff = dashOff;
            tt.GridColor = gridColor;
            tt.PenWidth = penWidth;
            tt.MajorVisible = majorVisible;
            tt.minorVisible = minorVisible;
            return tt;
        }
    }
}
