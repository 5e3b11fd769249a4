/*
 * Keeps a text label pinned to a corner or edge of the graph pane, in pane-fraction coordinates
 * where X 0 is left, X 1 is right, Y 0 is top and Y 1 is bottom. The alignment properties move the
 * text and set matching anchors. Save and Load store the text and both alignments as one XML
 * element.
 */
using System.Drawing;
using System.Xml;

using ZedGraph;

namespace Hydrocom6.Data
{
    public class ZGraphProtectedText : TextObj
    {
        private AlignH boxAlignH = AlignH.Left;
        /// <summary>
        /// Left, Center and Right put X at 0, 0.5 and 1 with the same anchor; any other value is
        /// stored without moving the text.
        /// </summary>
        public AlignH BoxAlignH
        {
            get { return this.boxAlignH; }
            set
            {
                boxAlignH = value;
                switch (boxAlignH)
                {
                    case AlignH.Left:
                        Location.X = 0;
                        Location.AlignH = AlignH.Left;
                        break;
                    case AlignH.Right:
                        Location.X = 1;
                        Location.AlignH = AlignH.Right;
                        break;
                    case AlignH.Center:
                        Location.X = 0.5;
                        Location.AlignH = AlignH.Center;
                        break;
                }
            }
        }

        private AlignV boxAlignV = AlignV.Bottom;

        public AlignV BoxAlignV
        {
            get { return this.boxAlignV; }
            set
            {
                boxAlignV = value;
                // Only Bottom (Y 1) and Top (Y 0) move the text; other values are stored and the
                // location stays as it was.
                switch (boxAlignV)
                {
                    case AlignV.Bottom:
                        Location.Y = 1; 
                        Location.AlignV = AlignV.Bottom; 
                        break;
                    case AlignV.Top:
                        Location.Y = 0; 
                        Location.AlignV = AlignV.Top; 
                        break;
                }
            }
        }

        /// <summary>
        /// Starts at the pane's bottom-left corner in 7-point text, with no border and a
        /// transparent fill.
        /// </summary>
        public ZGraphProtectedText(string text)
        {
            this.FontSpec.Size = 7F;
            this.Location.CoordinateFrame = CoordType.PaneFraction;
            this.Location.Y = 1;
            this.Location.AlignV = AlignV.Bottom;
            this.Location.X = 0;
            this.Location.AlignH = AlignH.Left; 
            this.FontSpec.Border.IsVisible = false;
            this.FontSpec.Fill.Color = Color.Transparent;
            this.Text = text;
        }

        public void Save(XmlWriter xw)
        {
            xw.WriteStartElement("ProtectedText");
            xw.WriteAttributeString("Text", base.Text);
            xw.WriteAttributeString("LocationH", boxAlignH.ToString());
            xw.WriteAttributeString("LocationV", boxAlignV.ToString());
            xw.WriteFullEndElement();
        }

        public void Load(XmlNode xNode)
        {
            // Attributes are read by position, so they must come in Save's order: Text, LocationH,
            // LocationV. The setters reposition the text, and Enum.Parse throws on an unknown
            // name.
            base.Text = xNode.Attributes[0].Value;
            this.BoxAlignH = (AlignH)System.Enum.Parse(typeof(AlignH), xNode.Attributes[1].Value);
            this.BoxAlignV = (AlignV)System.Enum.Parse(typeof(AlignV), xNode.Attributes[2].Value);
        }
    }
}
