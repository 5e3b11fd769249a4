/*
 * Holds a chart's line definition: line rows (variable, formula, color, style, width, symbol,
 * unit) and axis rows (scale, format, side, channels, font). It is built from channel groups,
 * optionally with the axis layout taken from a ZedGraph pane, or loaded from a file. Load(string)
 * checks the first two bytes to choose between the XML reader Load(XmlNode) and the fixed-width
 * binary reader LoadBin for versions 40 and 50. Save always writes XML tagged version 64, with
 * attributes in the exact order Load(XmlNode) reads back by position, and Clone copies both row
 * lists element by element.
 */
using SolnoNex;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Drawing;
using Hydrocom6.Intern;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;

namespace Hydrocom6.Data
{
    class Linedefinition
    {
        #region Variables
        private bool valueChanged = false;
        private string name = "";
        private List<Linerow> lineRows = new List<Linerow>();
        private bool unitsOnY = true;
        private string filename = "";
        /// <summary>
        /// Cap on the number of channels walked by the Groups constructor; skipped channels also
        /// count toward it.
        /// </summary>
        private int maxRows = 13;
        private Groups groups;
        private List<AxisRow> axisRows = new List<AxisRow>();
        /// <summary>
        /// Format version: 40 or 50 from a binary file, the Version attribute from XML, or 64 when
        /// built from a graph pane.
        /// </summary>
        private int version;

        public bool UseUnitMatrix { get; set; }
    #endregion

        public int Version
        {
            get { return version; }
            set { if (version != value) version = value; }
        }

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public bool ValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public List<Linerow> LineRows
        {
            get { return lineRows; }
            set { lineRows = value; }
        }

        public bool UnitsOnY
        {
            get { return unitsOnY; }
            set { unitsOnY = value; }
        }

        public Groups Groups
        {
            get { return groups; }
            set { groups = value; }
        }

        public List<AxisRow> AxisRows
        {
            get { return axisRows; }
            set { if (axisRows != value) axisRows = value; }
        }

        public Linedefinition()
        {
            UseUnitMatrix = true;
        }
        public Linedefinition(Groups groups)
            : this()
        {
            // A Full license caps the rows at 13 and any other license type at 25, overriding the
            // field's initial 13.
            if (General.Licenstype == HTLicense.VersionType.Full)
                maxRows = 13;
            else
                maxRows = 25;
            // Without channels a single default row is created, with variable x plotted against
            // formula t.
            if (groups.NoChannels <= 0)
            {
                Linerow row = new Linerow();
                row.Axistitle = "x";
                row.Formula = "t";
                row.Variable = "x";
                row.LineColor = Color.Black.Name;
                LineRows.Add(row);
            }
            else
            {
                // The index counts channels across all groups, not within one group, so only the
                // very first channel overall becomes the x row.
                int index = 0;
                foreach (GroupItem gr in groups.GroupItems)
                {
                    foreach (Channel channel in gr.Channels)
                    {
                        Linerow lRow = new Linerow();

                        // The first channel is renamed to the variable x whatever its own variable
                        // is; later channels keep their own variable names.
                        if (index == 0)
                            lRow.Variable = "x";
                        else
                            lRow.Variable = channel.Variable;
                        // The formula defaults to the channel's variable and is replaced by the
                        // channel's own formula only when that is non-empty.
                        lRow.Formula = channel.Variable;
                        if (channel.Description.Trim() == "")
                            lRow.Axistitle = channel.Variable;
                        else
                            lRow.Axistitle = channel.Description;
                        if (channel.Formula != "")
                            lRow.Formula = channel.Formula;
                        lRow.LineColor = channel.Color.Name;

                        // Unit, legend title, symbol, width and style are copied only for y rows;
                        // the x row gets just title, formula and color.
                        if (index > 0)
                        {
                            lRow.LineUnit = channel.Unit;
                            lRow.LegendTitle = channel.Title;
                            lRow.LineSymbol = channel.Symbol.ToString();
                            lRow.LineWidth = channel.Width.ToString();
                            lRow.LineStyle = channel.Style.ToString();
                            lRow.LineColor = channel.Color.Name;
                        }
                        // A channel named t after the first one adds no row, but it still advances
                        // the index. With a cap of 13 and one such channel, only 12 rows are
                        // added.
                        if (index > 0 && channel.Variable == "t")
                        {
                        }
                        else
                        {
                            lineRows.Add(lRow);
                        }
                        index++;
                        if (index >= maxRows)
                            break;
                    }
                    if (index >= maxRows)
                        break;
                }
            }
        }
        /// <summary>
        /// Builds the rows from the groups first, then replaces the axis rows with the axes
        /// currently shown in the pane and marks the definition as version 64.
        /// </summary>
        public Linedefinition(Groups groups, ZedGraph.GraphPane gp)
            : this(groups)
        {
             axisRows.Clear();
            ZedGraph.XAxis xAxis = gp.XAxis;
            version = 64;
            AxisRow r = new AxisRow();
            r.AxisMajorStep = xAxis.Scale.MajorStep;
            r.AxisMinorStep = xAxis.Scale.MinorStep;
            r.AxisScaleMax = xAxis.Scale.Max;
            r.AxisScaleMin = xAxis.Scale.Min;
            r.AxisFormat = xAxis.Scale.Format;
            r.Description = xAxis.Title.Text;
            r.FontSpec = xAxis.Title.FontSpec;
            r.AxisColor = xAxis.Color;
            r.Variable = "x";
            axisRows.Add(r);
            // Axis numbering continues across both lists. Two left axes and one right axis give
            // A1, A2 and a3, with the capital letter marking a left axis.
            int index = 1;
            foreach (ZedGraph.YAxis axis in gp.YAxisList)
            {
                // The exact type is compared, so only axes created as ZGraphYAxis (not plain YAxis
                // or subclasses) are captured, since only they carry a channel list.
                if (axis.GetType() == typeof(ZGraphYAxis))
                {
                    ZGraphYAxis yAxis = (ZGraphYAxis)axis;
                    AxisRow row = new AxisRow();
                    row.AxisMajorStep = yAxis.Scale.MajorStep;
                    row.AxisMinorStep = yAxis.Scale.MinorStep;
                    row.AxisScaleMax = yAxis.Scale.Max;
                    row.AxisScaleMin = yAxis.Scale.Min;
                    row.AxisFormat = yAxis.Scale.Format;
                    row.Description = yAxis.Title.Text;
                    row.FontSpec = yAxis.Title.FontSpec;
                    row.AxisRight = false;
                    row.AxisColor = yAxis.Color;

                    foreach (Channel ch in yAxis.Channels)
                    {
                        // The channels are kept as a space-separated string with a trailing space
                        // and as a list. Load(XmlNode) rebuilds the list by splitting the string
                        // on spaces and dropping empty parts.
                        row.AxisChannels = row.AxisChannels + ch.Variable + " ";
                        row.AxisChannelsList.Add(ch.Variable);
                    }
                    row.Variable = "A" + index.ToString();
                    axisRows.Add(row);
                    index++;
                }
            }
            foreach (ZedGraph.Y2Axis axis1 in gp.Y2AxisList)
            {
                if (axis1.GetType() == typeof(ZGraphY2Axis))
                {
                    ZGraphY2Axis yAxis1 = (ZGraphY2Axis)axis1;
                    AxisRow row = new AxisRow();
                    row.AxisMajorStep = yAxis1.Scale.MajorStep;
                    row.AxisMinorStep = yAxis1.Scale.MinorStep;
                    row.AxisScaleMax = yAxis1.Scale.Max;
                    row.AxisScaleMin = yAxis1.Scale.Min;
                    row.AxisFormat = yAxis1.Scale.Format;
                    row.Description = yAxis1.Title.Text;
                    row.FontSpec = yAxis1.Title.FontSpec;
                    row.AxisRight = true;
                    row.AxisColor = yAxis1.Color;

                    foreach (Channel ch in yAxis1.Channels)
                    {
                        row.AxisChannels = row.AxisChannels + ch.Variable + " ";
                        row.AxisChannelsList.Add(ch.Variable);
                    }
                    row.Variable = "a" + index.ToString();
                    axisRows.Add(row);
                    index++;
                }
            }
        }

        /// <summary>
        /// Reads only the first two bytes to detect the format, closes the file again, and then
        /// hands off to the XML or the binary loader, which reopen the file themselves.
        /// </summary>
        public bool Load(string filename)
        {
            FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            BinaryReader br;
                br = new System.IO.BinaryReader(fs, System.Text.Encoding.Unicode);
                byte fst = br.ReadByte();
                Char fc = Convert.ToChar(fst);
                byte scn = br.ReadByte();
                // The version is the high nibble of the second byte times ten. For example, 0x52
                // gives 82 / 16 = 5, so 50. Any byte from 0x40 to 0x4F gives 40.
                int n = (int)(Convert.ToUInt32(scn) / Convert.ToUInt32(16)) * 10;

                br.Close();
                fs.Close();
                // The XML branch accepts a first byte of 255 and a second byte from 240 to 255,
                // which covers the UTF-16 byte-order mark written by the Unicode writer in Save.
                if (fc == 255 && n == 150)
                {
                    XmlReader xw = XmlReader.Create(filename);
                    XmlDocument d = new XmlDocument();
                    d.Load(filename);
                    XmlNode nd = d.ReadNode(xw);
                    // The filename is remembered only if the XML node loads successfully; on
                    // failure false is returned.
                    if (Load(nd))
                    {
                        this.filename = filename;
                        xw.Close();
                        return true;
                    }
                    else
                        return false;
                }

                // Any other file must start with W and carry version 40 or 50, or it is rejected
                // without touching the current rows. The version field is set before that check.
                if (fc != 'W')
                    return false;

                version = n;
                if (n != 40 && n != 50)
                    return false;
                return LoadBin(filename, n);
        }

        public void Save(string filename)
        {
            // Any existing file is removed first, so a failed write leaves no old definition
            // behind.
            File.Delete(filename);

                XmlTextWriter xw = new XmlTextWriter(filename, System.Text.Encoding.Unicode);
                Save(xw);
                xw.Close();
                this.filename = filename;
        }
        /// <summary>
        /// Every attribute is written in a fixed order because Load(XmlNode) reads attributes and
        /// child elements by index, not by name. Inserting or reordering an attribute here shifts
        /// all later indices on load. The Version attribute is always 64, whatever the version
        /// field holds.
        /// </summary>
        public void Save(XmlTextWriter xw)
        {
            try
            {
                xw.WriteStartElement("Linedefinition");
            xw.WriteAttributeString("Version", "64");
            xw.WriteAttributeString("Name", Name);
            xw.WriteAttributeString("UnitsOnYAxis", unitsOnY.ToString());
            xw.WriteAttributeString("UseUnitMatrix", UseUnitMatrix.ToString());
            xw.WriteStartElement("LineRows");
            foreach (Linerow lr in lineRows)
            {
                // The element name carries the row's position from IndexOf. Load ignores these
                // names and just walks the child nodes in order.
                xw.WriteStartElement("TableRow" + lineRows.IndexOf(lr).ToString());
                xw.WriteAttributeString("Variable", lr.Variable);
                xw.WriteAttributeString("Axistitle", lr.Axistitle);
                xw.WriteAttributeString("Formula", lr.Formula);
                xw.WriteAttributeString("Color", lr.LineColor);
                xw.WriteAttributeString("Style", lr.LineStyle);
                xw.WriteAttributeString("Width", lr.LineWidth);
                xw.WriteAttributeString("Symbol", lr.LineSymbol);
                xw.WriteAttributeString("Unit",lr.LineUnit);
                xw.WriteAttributeString("LegendTitle",lr.LegendTitle);
                // The unit matrix is stored as a JSON string in the tenth attribute. Load restores
                // it only when a row has exactly ten attributes.
                xw.WriteAttributeString("UnitMatrix", JsonConvert.SerializeObject(lr.UnitMatrix));
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteStartElement("AxisRows");
            foreach (AxisRow ar in axisRows)
            {
                xw.WriteStartElement("AxisRow" + axisRows.IndexOf(ar).ToString());
                xw.WriteAttributeString("Description", ar.Description);
                xw.WriteAttributeString("ScaleMin", ar.AxisScaleMin.ToString());
                xw.WriteAttributeString("ScaleMax", ar.AxisScaleMax.ToString());
                xw.WriteAttributeString("MajorStep", ar.AxisMajorStep.ToString());
                xw.WriteAttributeString("MinorStep", ar.AxisMinorStep.ToString());
                xw.WriteAttributeString("AxisFormat", ar.AxisFormat);
                xw.WriteAttributeString("TimeFormat", ar.TimeFormat.ToString());
                xw.WriteAttributeString("AxisRight", ar.AxisRight.ToString());
                xw.WriteAttributeString("NoDecimals", ar.NoDecimals.ToString());
                xw.WriteAttributeString("AxisChannels", ar.AxisChannels);
                xw.WriteAttributeString("Variable", ar.Variable);
                xw.WriteAttributeString("Color", ar.AxisColor.Name);
                xw.WriteAttributeString("AutoScale", ar.AxisAutoScale.ToString());
                // The font spec is written as the first child element of the axis row. Load reads
                // it from ChildNodes[0].
                ZGraphFont.SaveFontSpec(ar.FontSpec, xw);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.Flush();
            } catch(Exception e)
            {
                if (xw != null)
                    xw.Close();
                HTErrorHandler.Show(e);

            }
        }
        /// <summary>
        /// Parses the legacy fixed-width layout. The header is a marker byte, a version byte, a
        /// units-on-Y byte, three skipped bytes and a 51-char name, followed by the x row and 12 y
        /// rows. Version 50 reads characters as UTF-16 and version 40 as ASCII, so each char field
        /// spans twice as many bytes in version 50. Rows are appended to the current lists.
        /// </summary>
        bool LoadBin(string filename, int version)
        {
            BinaryReader br = null;
            try
            {
                FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                if (version == 50)
                    br = new System.IO.BinaryReader(fs, System.Text.Encoding.Unicode);
                else
                    br = new System.IO.BinaryReader(fs, System.Text.Encoding.ASCII);
                // The two header bytes already checked by Load(string) are read again only to
                // advance past them.
                byte fst = br.ReadByte();
                Char fc = Convert.ToChar(fst);
                byte scn = br.ReadByte();
                int n = (int)(Convert.ToUInt32(scn) / Convert.ToUInt32(16)) * 10;

                byte sUos = br.ReadByte();
                int uos = (int)Convert.ToUInt32(sUos);
                // Only a byte value of exactly 1 turns units-on-Y on; any other value turns it
                // off.
                if (uos == 1)
                    unitsOnY = true;
                else
                    unitsOnY = false;
                byte[] rBytes = new byte[3];
                rBytes = br.ReadBytes(3);
                char[] chars = new char[51];
                chars = br.ReadChars(51);
                name = Utils.GetStringFromChar(chars);
                // The x row is a 51-char axis title and a 65-char formula, with no color, style or
                // width.
                Linerow lr = new Linerow();
                lr.Variable = "x";
                char[] cname = new char[51];
                cname = br.ReadChars(51);
                lr.Axistitle = Utils.GetStringFromChar(cname);
                char[] form = new char[65];
                form = br.ReadChars(65);
                lr.Formula = Utils.GetStringFromChar(form);
                LineRows.Add(lr);
                // Version 40 has three more padding bytes after the x row.
                if (version == 40)
                    rBytes = br.ReadBytes(3);
                // There are always 12 y slots, named y1 to y12 by their slot number, so a gap in
                // the file leaves a gap in the numbering.
                for (int i = 1; i <= 12; i++)
                {
                    lr = new Linerow();
                    lr.Variable = "y" + i.ToString();
                    cname = new char[51];
                    cname = br.ReadChars(51);
                    lr.Axistitle = Utils.GetStringFromChar(cname);
                    form = new char[65];
                    form = br.ReadChars(65);
                    lr.Formula = Utils.GetStringFromChar(form);
                    // The color takes two chars. Version 50 uses the high byte of the first one,
                    // so 0x0400 gives 1024 / 16 / 16 = 4, which is Red. Version 40 uses the second
                    // char's value directly.
                    char cColor = br.ReadChar();

                    char cColor1 = br.ReadChar();
                    int color = 0;
                    if (version == 50)
                        color = Convert.ToInt32(cColor) / 16 / 16;
                    else
                        color = Convert.ToInt32(cColor1);
                    // Only codes 0 to 14 are mapped; any other code leaves LineColor unset by this
                    // method.
                    switch (color)
                    {
                        case (0):
                            lr.LineColor = Color.Black.Name;
                            break;
                        case (1):
                            lr.LineColor = Color.DarkBlue.Name;
                            break;
                        case (2):
                            lr.LineColor = Color.Green.Name;
                            break;
                        case (3):
                            lr.LineColor = Color.CadetBlue.Name;
                            break;
                        case (4):
                            lr.LineColor = Color.Red.Name;
                            break;
                        case (5):
                            lr.LineColor = Color.DarkMagenta.Name;
                            break;
                        case (6):
                            lr.LineColor = Color.Brown.Name;
                            break;
                        case (7):
                            lr.LineColor = Color.LightGray.Name;
                            break;
                        case (8):
                            lr.LineColor = Color.DarkGray.Name;
                            break;
                        case (9):
                            lr.LineColor = Color.Blue.Name;
                            break;
                        case (10):
                            lr.LineColor = Color.GreenYellow.Name;
                            break;
                        case (11):
                            lr.LineColor = Color.Turquoise.Name;
                           break;
                        case (12):
                            lr.LineColor = Color.DarkRed.Name;
                            break;
                        case (13):
                            lr.LineColor = Color.HotPink.Name;
                            break;
                        case (14):
                            lr.LineColor = Color.Khaki.Name;
                            break;
                    }
                    // Version 40 has two further chars between the color and the style.
                    if (version == 40)
                    {
                        char[] chCs = br.ReadChars(2);
                    }
                    // Style codes 0 to 4 map to GDI+ dash styles; other values leave LineStyle
                    // unset. The width is stored as a 32-bit integer and kept as text.
                    int style = br.ReadInt32();
                    switch (style)
                    {
                        case (0):
                            lr.LineStyle = DashStyle.Solid.ToString(); 
                            break;
                        case (1):
                            lr.LineStyle = DashStyle.Dash.ToString();
                            break;
                        case (2):
                            lr.LineStyle = DashStyle.Dot.ToString();
                            break;
                        case (3):
                            lr.LineStyle = DashStyle.DashDot.ToString();
                            break;
                        case (4):
                            lr.LineStyle = DashStyle.DashDotDot.ToString();
                            break;
                    }
                    int width = br.ReadInt32();
                    lr.LineWidth = width.ToString();
                    // Slots with a blank title are read to keep the position in the stream but are
                    // dropped. Each kept y row also gets an axis row titled the same.
                    if (lr.Axistitle.Trim() != "")
                    {
                        lineRows.Add(lr);
                        AxisRow ar = new AxisRow(lr.Axistitle);
                        axisRows.Add(ar);
                    }
                }
                br.Close();
                this.filename = filename;
                return true;
            }
            catch (Exception e)
            {
                // On any read error, such as a truncated file, the reader is closed, the error is
                // shown and false is returned. Rows added before the failure stay in the lists.
                if (br != null)
                    br.Close();
                HTErrorHandler.Show(e);
                return false;
            }

        }

        /// <summary>
        /// Clears both lists and rebuilds them from a Linedefinition element written by
        /// Save(XmlTextWriter). Every value is taken by attribute or child position: Version, Name,
        /// UnitsOnYAxis, then an optional UseUnitMatrix, with line rows in the first child and axis
        /// rows in the second.
        /// </summary>
        public bool Load(XmlNode xNode)
        {
            lineRows.Clear();
            axisRows.Clear();

            try
            {

                version = Convert.ToInt32(xNode.Attributes[0].Value);
                name = xNode.Attributes[1].Value;
                unitsOnY = Convert.ToBoolean(xNode.Attributes[2].Value);
          // From version 64 on, units-on-Y is always off, whatever the attribute says.
          if(version >= 64)
                 unitsOnY = false;
                if(xNode.Attributes.Count > 3)
                UseUnitMatrix = Convert.ToBoolean(xNode.Attributes[3].Value);
                XmlNode rNode = xNode.ChildNodes[0];
                int index = 0;
                foreach (XmlNode tn in rNode.ChildNodes)
                {
                    Linerow lr = new Linerow();
                    lr.Variable = tn.Attributes[0].Value;
                    lr.Axistitle = tn.Attributes[1].Value;
                    lr.Formula = tn.Attributes[2].Value;
                    lr.LineColor = tn.Attributes[3].Value;
                    lr.LineStyle = tn.Attributes[4].Value;
                    lr.LineWidth = tn.Attributes[5].Value;
                    lr.LineSymbol = tn.Attributes[6].Value;
                    // Older files have fewer row attributes. Unit needs at least 8, legend title
                    // at least 9, and the unit matrix exactly 10.
                    if(tn.Attributes.Count >= 8)
                        lr.LineUnit = tn.Attributes[7].Value;
                    if (tn.Attributes.Count >= 9)
                        lr.LegendTitle = tn.Attributes[8].Value;
                    if (tn.Attributes.Count == 10)
                        lr.UnitMatrix = JsonConvert.DeserializeObject<Unit >(tn.Attributes[9].Value);
                    // Files before version 64 have no axis section, so one axis row is made per
                    // line row. For rows x, y1 and y2 this gives axis rows x, a1 with channel y1,
                    // and a2 with channel y2, each taking its row's color. The legend title is
                    // overwritten with the axis title.
                    if (version < 64)
                    {
                        lr.LegendTitle = lr.Axistitle;
                        AxisRow ar = new AxisRow();
                        ar.Description = lr.Axistitle;
                        if(index == 0)
                            ar.Variable = "x";
                        else
                        {
                            ar.Variable = "a" + index.ToString();
                            ar.AxisChannels = lr.Variable;
                            ar.AxisColor = Color.FromName(lr.LineColor);
                        }
                        axisRows.Add(ar);
                    }
                    lineRows.Add(lr);
                    index++;

                }
                // The axis section is read only for version 64 and later, with the 13 attributes
                // in the order Save writes them.
                if (version >= 64)
                {
                    rNode = xNode.ChildNodes[1];
                    foreach (XmlNode an in rNode.ChildNodes)
                    {
                        AxisRow ar = new AxisRow();
                        ar.Description = an.Attributes[0].Value;
                        ar.AxisScaleMin = (double)Convert.ToDouble(an.Attributes[1].Value);
                        ar.AxisScaleMax = (double)Convert.ToDouble(an.Attributes[2].Value);
                        ar.AxisMajorStep = (double)Convert.ToDouble(an.Attributes[3].Value);
                        ar.AxisMinorStep = (double)Convert.ToDouble(an.Attributes[4].Value);
                        ar.AxisFormat = an.Attributes[5].Value;
                        ar.TimeFormat = Convert.ToInt32(an.Attributes[6].Value);
                        ar.AxisRight = Convert.ToBoolean(an.Attributes[7].Value);
                        ar.NoDecimals = Convert.ToInt32(an.Attributes[8].Value);
                        ar.AxisChannels = an.Attributes[9].Value;
                        ar.Variable = an.Attributes[10].Value;
                        ar.AxisColor = Color.FromName(an.Attributes[11].Value);
                        ar.AxisAutoScale = Convert.ToBoolean(an.Attributes[12].Value);
                        ar.AxisChannelsList = new List<string>();
                        string[] chs = ar.AxisChannels.Split(' ');
                        foreach(string ac in chs)
                        {
                            if (ac != "")
                                ar.AxisChannelsList.Add(ac);
                        }
                        // A missing font child or any malformed value throws, which is caught
                        // below. The lists then keep whatever was read up to that point.
                        XmlNode fNode = an.ChildNodes[0];
                        ar.FontSpec = ZGraphFont.LoadFontSpec(fNode);
                        axisRows.Add(ar);
                    }
                }
                return true;
            }
            catch(Exception e)
            {
                HTErrorHandler.Show(e);
                return false;
            }
        }
        /// <summary>
        /// The parameterless constructor is used so no default row is added before copying. Line
        /// and axis rows are copied through their own Clone, while the groups reference is shared
        /// with the original.
        /// </summary>
        public Linedefinition Clone()
        {
            Linedefinition ld = new Linedefinition();
            ld.filename = this.filename;
            ld.groups = this.groups;
            foreach (Linerow lr in LineRows)
            {
                ld.LineRows.Add(lr.Clone());
            }
            foreach (AxisRow ar in AxisRows)
            {
                ld.AxisRows.Add(ar.Clone());
            }
            ld.maxRows = this.maxRows;
            ld.name = this.name;
            ld.unitsOnY = this.unitsOnY;
            ld.valueChanged = this.valueChanged;
            ld.UseUnitMatrix = this.UseUnitMatrix;
            ld.version = this.version;
            return ld;
        }
    }
}
