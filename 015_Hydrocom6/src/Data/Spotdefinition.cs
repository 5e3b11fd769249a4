/*
 * Holds display settings for spot labels on a ZedGraph chart: alignment, line, font, step and
 * which text to show. Each instance is tied to an XML file in General.DefKBFFolder whose name
 * follows the eType, and the typed constructor loads that file over the defaults straight away.
 * Save writes the settings as attributes in a fixed order and Load(XmlNode) reads them back by
 * position, so the two must change together. Clone makes an independent copy without touching the
 * file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using Hydrocom6.Intern;
using ZedGraph;

namespace Hydrocom6.Data
{
    internal class Spotdefinition
    {
        #region Field

        private Color lineColor = Color.Navy;
        /// <summary>
        /// Neither xIncrement nor yIncrement is written by Save or read by Load, so each keeps its
        /// value only for the life of the object.
        /// </summary>
        private float xIncrement = 9999998f;
        private float yIncrement = 0.001f;
        private int stepValue = 1;
        private bool showSpotname = false;
        private bool showVariableOnly = true;
        private AlignV vAlign = AlignV.Top;
        private AlignH hAlign = AlignH.Left;
        private bool isAutoPosition = true;
        private int lineWidth = 1;
        /// <summary>
        /// Base file name with no folder or extension; the full path is General.DefKBFFolder +
        /// filename + ".xml".
        /// </summary>
        private string filename = "Spotdefinition";
        private eType type = eType.Spot;
        private bool showNumberOnly = false;
        /// <summary>
        /// Stays null after the parameterless constructor until Fontspec is assigned or Load runs.
        /// </summary>
        private FontSpec fontspec;
        private bool showSingleVerticalSpotline;
        private bool showAbsoluteValues;

        #endregion Field

        #region Property

        /// <summary>
        /// These setters assign only when the value differs, which gives the same result as a plain
        /// assignment.
        /// </summary>
        public bool ShowSingleVerticalSpotline { set { if (showSingleVerticalSpotline != value) showSingleVerticalSpotline = value; } get { return showSingleVerticalSpotline; } }

        public bool ShowAbsoluteValues { set { if (showAbsoluteValues != value) showAbsoluteValues = value; } get { return showAbsoluteValues; } }

        public bool ShowNumberOnly
        {
            get { return showNumberOnly; }
            set { showNumberOnly = value; }
        }

        public bool IsAutoPosition
        {
            get { return isAutoPosition; }
            set { isAutoPosition = value; }
        }

        public float YIncrement
        {
            get { return yIncrement; }
            set { yIncrement = value; }
        }

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public eType Type
        {
            get { return type; }
            set { type = value; }
        }

        public bool DefFileExists
        {
            get
            {
                if (File.Exists(General.DefKBFFolder + filename + ".xml"))
                    return true;
                return false;
            }
        }

        public AlignH HAlign
        {
            get { return hAlign; }
            set { hAlign = value; }
        }

        public int LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }

        public AlignV VAlign
        {
            get { return vAlign; }
            set { vAlign = value; }
        }

        public bool ShowVariableOnly
        {
            get { return showVariableOnly; }
            set { showVariableOnly = value; }
        }

        public bool ShowSpotname
        {
            get { return showSpotname; }
            set { showSpotname = value; }
        }

        public int StepValue
        {
            get { return stepValue; }
            set { stepValue = value; }
        }

        public float XIncrement
        {
            get { return xIncrement; }
            set { xIncrement = value; }
        }

        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }

        public FontSpec Fontspec
        {
            get { return fontspec; }
            set { fontspec = value; }
        }

        #endregion Property
        #region Construction

        /// <summary>
        /// Leaves fontspec null and reads no file; Clone uses this constructor and then sets every
        /// field itself.
        /// </summary>
        internal Spotdefinition()
        {
        }

        internal Spotdefinition(eType type)
        {
            // Default font of Courier New, 10 pt, black, which stays in use when no settings file
            // exists.
            fontspec = new FontSpec("Courier New", 10f, Color.Black, false, false, false);

            this.type = type;

            fontspec.DropShadowColor = Color.LightGray;

            // Only the file name really differs by type here; the alignments set below equal the
            // field defaults.
            switch (this.type)
            {
                case eType.Spot:
                    filename = "Spotdefinition";
                    break;

                case eType.Difference:
                    filename = "Difference";
                    vAlign = AlignV.Top;
                    hAlign = AlignH.Left;
                    break;

                case eType.Differencespot:
                    filename = "Differencespot";
                    vAlign = AlignV.Top;
                    break;
            }

            // The result is ignored. Without a file, or on a read failure, the defaults above
            // stay, apart from any fields read before the failure.
            Load();
        }

        #endregion Construction
        #region Methods

        /// <summary>
        /// File.Delete does not throw when the file is missing, so a missing file also counts as
        /// success; true means no file remains afterwards.
        /// </summary>
        internal bool DeleteDefFile()
        {
            File.Delete(General.DefKBFFolder + filename + ".xml");
            if (File.Exists(General.DefKBFFolder + filename + ".xml"))
                return false;
            return true;
        }

        internal bool Load()
        {
            string filepath = General.DefKBFFolder + filename + ".xml";

            if (!File.Exists(filepath))
                return false;

            XmlReader reader = null;

            try
            {
                reader = XmlReader.Create(filepath);
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);

                XmlNode root = doc.DocumentElement;
                Load(root);

                reader.Close();
                return true;
            }
            catch (Exception exc)
            {
                // Fields assigned before the failing attribute keep their new values; the error is
                // shown and false is returned.
                if (reader != null)
                    reader.Close();
                HTErrorHandler.Show(exc);
                return false;
            }
        }

        /// <summary>
        /// Attributes are read by position in the order Save writes them, and index 0, the Version
        /// attribute, is skipped. Enum names match case-insensitively. A missing or malformed value
        /// throws to the caller.
        /// </summary>
        internal void Load(XmlNode xNode)
        {
            hAlign = (AlignH)Enum.Parse(typeof(AlignH), xNode.Attributes[1].Value, true);
            vAlign = (AlignV)Enum.Parse(typeof(AlignV), xNode.Attributes[2].Value, true);

            lineColor = Color.FromName(xNode.Attributes[3].Value);
            lineWidth = Convert.ToInt32(xNode.Attributes[4].Value);
            showSpotname = Convert.ToBoolean(xNode.Attributes[5].Value);
            showVariableOnly = Convert.ToBoolean(xNode.Attributes[6].Value);
            stepValue = Convert.ToInt32(xNode.Attributes[7].Value);
            isAutoPosition = Convert.ToBoolean(xNode.Attributes[8].Value);

            // A file with nine attributes, indices 0 to 8, has no ShowNumberOnly, so that flag
            // keeps its current value.
            if ((xNode.Attributes.Count > 9)) //Check if exists (compatibility)
                showNumberOnly = Convert.ToBoolean(xNode.Attributes[9].Value);

            // The last two flags are read as a pair, so a file that has index 10 is expected to
            // have index 11 as well.
            if ((xNode.Attributes.Count > 10)) //Check if exists (compatibility)
            {
                ShowAbsoluteValues = Convert.ToBoolean(xNode.Attributes[10].Value);
                ShowSingleVerticalSpotline = Convert.ToBoolean(xNode.Attributes[11].Value);
            }

            // The first child must be the font element written by ZGraphFont.SaveFontSpec.
            XmlNode fNode = xNode.ChildNodes[0]; //fontSpec

            fontspec = ZGraphFont.LoadFontSpec(fNode);

            //activate border if width is greater than 0
            if (fontspec.Border.Width > 0)
                fontspec.Border.IsVisible = true;
        }

        internal bool Save()
        {
            string filepath = General.DefKBFFolder + filename + ".xml";

            if (File.Exists(filepath))
                File.Delete(filepath);

            XmlTextWriter xw = new XmlTextWriter(filepath, System.Text.Encoding.UTF32);

            // Only the success path closes the writer here; on failure Save(xw) has already closed
            // it.
            if (Save(xw))
            {
                xw.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes one element and flushes without closing the writer, so a caller can embed it in a
        /// larger document and keep writing.
        /// </summary>
        internal bool Save(XmlTextWriter xw)
        {
            try
            {
                xw.WriteStartElement("Spotdefinition");
                // Version becomes attribute 0, which Load(XmlNode) skips; the order of the writes
                // that follow fixes the indices it reads.
                xw.WriteAttributeString("Version", General.Versionnumber.ToString());

                xw.WriteAttributeString("HAlign", hAlign.ToString());
                xw.WriteAttributeString("VAlign", vAlign.ToString());
                xw.WriteAttributeString("LineColor", lineColor.Name);
                xw.WriteAttributeString("LineWidth", lineWidth.ToString());
                xw.WriteAttributeString("ShowSpotname", showSpotname.ToString());
                xw.WriteAttributeString("ShowVariableOnly", showVariableOnly.ToString());
                xw.WriteAttributeString("StepValue", stepValue.ToString());
                xw.WriteAttributeString("IsAutoPosition", isAutoPosition.ToString());
                xw.WriteAttributeString("ShowNumberOnly", showNumberOnly.ToString());
                xw.WriteAttributeString("ShowAbsoluteValues", showAbsoluteValues.ToString());
                xw.WriteAttributeString("ShowSingleVerticalSpotline", showSingleVerticalSpotline.ToString());

                // The font settings become the first child element.
                ZGraphFont.SaveFontSpec(Fontspec, xw);

                xw.WriteEndElement();
                xw.Flush();
                return true;
            }
            catch (Exception exc)
            {
                if (xw != null)
                    xw.Close();
                HTErrorHandler.Show(exc);
                return false;
            }
        }

        internal Spotdefinition Clone()
        {
            Spotdefinition spd = new Spotdefinition();
            spd.type = type;
            spd.filename = filename;
            // FontSpec's copy constructor gives the clone its own font, so editing one font leaves
            // the other alone; the remaining fields are value types, strings or Color.
            spd.Fontspec = new FontSpec(Fontspec);

            spd.lineColor = lineColor;
            spd.lineWidth = lineWidth;
            spd.vAlign = vAlign;
            spd.hAlign = hAlign;
            spd.showSpotname = showSpotname;
            spd.showVariableOnly = showVariableOnly;
            spd.stepValue = stepValue;
            spd.xIncrement = xIncrement;
            spd.isAutoPosition = isAutoPosition;
            spd.showNumberOnly = showNumberOnly;
            spd.ShowAbsoluteValues = showAbsoluteValues;
            spd.ShowSingleVerticalSpotline = ShowSingleVerticalSpotline;
            return spd;
        }

        #endregion Methods

        /// <summary>
        /// Selects the settings file name in the typed constructor: Spotdefinition, Difference or
        /// Differencespot.
        /// </summary>
        public enum eType
        {
            Spot = 0,
            Difference = 1,
            Differencespot = 2
        }
    }
}
