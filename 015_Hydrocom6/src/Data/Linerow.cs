/*
 * Holds the settings for one plotted line: its variable, formula, axis and legend titles, unit,
 * and the color, dash style, width and symbol it is drawn with. Drawing styles are kept as text,
 * with defaults of Black, Solid, "1" and "None". Each instance owns a SolnoNex.Unit built in the
 * constructor. Clone copies every setting into a new instance, but hands it the same UnitMatrix
 * object. ToString returns the formula.
 */
using System;
using System.Drawing;
using SolnoNex;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Hydrocom6.Data
{
    /// <summary>
    /// Represents one line in a graph.
    /// </summary>
    public class Linerow
    {
        /// <summary>
        /// Defaults to "y"; Clone copies this field directly.
        /// </summary>
        private string variable = "y";
        /// <summary>
        /// A new instance gets its own Unit from the constructor, but a clone holds the same
        /// reference as its source.
        /// </summary>
        public SolnoNex.Unit UnitMatrix
        {
            get; set;
        }


        /// <summary>
        /// Represents a function variable y in order to create new title/description in infgraph
        /// Currently only y axis is alloweds
        /// </summary>
        public string Variable
        {
            get { return variable; }
            set { variable = value; }
        }

        string legendTitle = "";
        public string LegendTitle
        {
            get
            {
                return legendTitle;
            }
            set
            {
                // Assigning only on change gives the same result as a plain assignment, since
                // equal strings leave the field as it was.
                if (legendTitle != value)
                {
                    legendTitle = value;
                }
            }
        }
        /// <summary>
        /// Defaults to a single space rather than an empty string, like formula below.
        /// </summary>
        string axisTitle = " ";
        public string Axistitle
        {
            get { return axisTitle; }
            set { axisTitle = value; }
        }
        string formula = " ";
        public string Formula
        {
            get { return formula; }
            set { formula = value; }
        }
        /// <summary>
        /// Represents the line color - like Color.Black or "Black". Fastest way is using the literal directly
        /// </summary>
        string lineColor = System.Drawing.Color.Black.Name;
        public string LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }

        /// <summary>
        /// Stored as the enum name text, so the default is "Solid".
        /// </summary>
        string lineStyle = DashStyle.Solid.ToString();
        public string LineStyle
        {
            get { return lineStyle; }
            set { lineStyle = value; }
        }

        /// <summary>
        /// The width is kept as text, not as a number.
        /// </summary>
        string lineWidth = "1";
        public string LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }


        string lineSymbol = "None";
        public string LineSymbol
        {
            get { return lineSymbol; }
            set { lineSymbol = value; }
        }

        private string lineUnit = "";
        public string LineUnit
        {
            get
            {
                return lineUnit;
            }
            set
            {
                if (lineUnit != value)
                {
                    lineUnit = value;

                }
            }
        }

        public Linerow()
        {
            UnitMatrix = new SolnoNex.Unit();
        }


        public enum eAxisFormat
        {
            Scientific,
            FixedPoint
        }
        public enum eTimeFormat
        {
            DateTime,
            OnlyTime,
            Minutes


        }
        /// <summary>
        /// a copy of the line settings; the unit matrix is shared with the original
        /// </summary>
        public Linerow Clone()
        {
            // The constructor builds a fresh Unit here, which the UnitMatrix assignment below then
            // replaces.
            Linerow newLine = new Linerow();

            newLine.axisTitle = axisTitle;
            newLine.formula = formula;
            newLine.lineColor = lineColor;
            newLine.lineStyle = lineStyle;
            newLine.lineSymbol = lineSymbol;
            newLine.lineWidth = lineWidth;
            newLine.variable = variable;
            // These two go through the property setters, which only write when the value differs
            // from the new instance's empty default.
            newLine.LineUnit = LineUnit;
            newLine.LegendTitle = legendTitle;
            // Both lines now share one Unit object, so a change made through either line is seen
            // by the other.
            newLine.UnitMatrix = UnitMatrix;




            return newLine;
        }

        public override string ToString()
        {
            // With default settings this returns a single space.
            return formula;
        }
    }
}
