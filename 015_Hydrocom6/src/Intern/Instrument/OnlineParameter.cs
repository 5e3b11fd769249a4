/*
 * Holds the settings of an online measurement view and applies them to a Windows Forms layout.
 * Load reads Default.onl from the instrument folder with a forward-only XmlReader. It fills the
 * layout flags, a new measurement with its channels, the meter templates and the record count
 * NoRecords. SetControls then uses alignement, showDisplay, showLinediagram, lines and noControls
 * to arrange a SplitContainer and size a TableLayoutPanel grid, and stores the panel meant for the
 * line diagram in LinePanel. Load does not set noControls, so callers set it before SetControls.
 * SetMH2020Default resets a few of the loaded settings.
 */
using System;
using System.Collections.Generic;
using HTClassification;
using HTOnOffDisplay;
using System.Windows.Forms;
using MWCLibrary;
using ElroVio;
using CanCSharp;
using System.Xml;
using BarGraph;
using ZedGraph;
using System.Drawing.Drawing2D;
using SylaRix;
using NClassification = HTClassification;

namespace Hydrocom6.Intern.Instrument
{
    internal class OnlineParameter
    {
        /// <summary>
        /// Load replaces this with a new measurement named "Online" whose channels come from the
        /// file; if the file is missing, the existing value stays.
        /// </summary>
        private Hydrocom6.Data.Measurement measurement;
        /// <summary>
        /// Row count of the meter grid; SetControls divides noControls by it, so 0 makes that
        /// division throw and the grid stays in its cleared one-cell state.
        /// </summary>
        private int lines = 1;
        /// <summary>
        /// Picks which side of the split container shows the line diagram and which holds the meter
        /// grid; only Bottom, Top, Left and Right change the layout.
        /// </summary>
        private AnchorStyles alignement = AnchorStyles.Bottom;
        private bool showLinediagram = true;
        private bool showDisplay = true;
        /// <summary>
        /// When true, Load overrides the computed record count with 65535.
        /// </summary>
        private bool stopMonitoringmanual = true;
        private bool showScale = true;
        private bool onlyDisplay = false;
        /// <summary>
        /// Together with lines, sets the grid column count in SetControls.
        /// </summary>
        private int noControls = 0;
        private CHTComLib comLib = null;
        private UInt32 noRecords = 0; // Counter for data rows for switch of reading file
        private double minScanrate = 5; // s - minimum scanrate to update zedgraph or write into file
        private bool isfx = false; // is the measurement finished by nozzle
        public Instrument Device { get; set; }
        /// <summary>
        /// SetControls assigns the split panel meant for the line diagram here; it is left
        /// untouched for Top|Bottom or other alignment values.
        /// </summary>
        private SplitterPanel linePanel;
        private Digitalmeter templateDigital;
        private Analogmeter templateAnalog;
        private BarGraph.BarGraph templateBarGraph;
        /// <summary>
        /// Load creates an empty instance here rather than reading it from the file.
        /// </summary>
        private HTOnOff templateOnOff;
        private short deviceIndex;
        private int xAxisIndex = 999; // 0 is time axis or scanrate, also if not set 999

        private int smoothingValue;
        // calculate min and max only on bufferLength points
        private ulong bufferLength = 10000;

        public int SmoothingValue
        {
            get { return smoothingValue; }
            set
            {
                if (this.smoothingValue != value)
                {
                    this.smoothingValue = value;
                }
            }
        }
        public bool ShowMinMax
        {
            get { return showMinMax; }
            set
            {
                if (this.showMinMax != value)
                {
                    this.showMinMax = value;
                }
            }
        }
        private bool selectFileFirst = false;
        private int xAxisLength = 60; // only show results of the last 60 secs

        // if measurement fishished wait for the nozzle after databuffer is empty -> select another file
        public bool SelectFileFirst
        {
            get { return selectFileFirst; }
            set
            {
                if (this.selectFileFirst != value)
                {
                    this.selectFileFirst = value;
                }
            }
        }
        // XAxisLength in secs
        public int XAxisLength
        {
            get { return xAxisLength; }
            set
            {
                if (this.xAxisLength != value)
                {
                    this.xAxisLength = value;
                }
            }
        }
        private bool showMinMax = false;

        public ulong BufferLength
        {
            get { return bufferLength; }
            set
            {
                if (this.bufferLength != value)
                {
                    this.bufferLength = value;
                }
            }
        }
        public HTOnOff TemplateOnOff
        {
            get { return templateOnOff; }
            set
            {
                if (this.templateOnOff != value)
                {
                    this.templateOnOff = value;
                }
            }
        }
        public int XAxisIndex
        {
            get { return xAxisIndex; }
            set { xAxisIndex = value; }
        }
        public bool Isfx
        {
            get { return isfx; }
            set { isfx = value; }
        }
        public double MinScanrate
        {
            get { return minScanrate; }
            set { minScanrate = value; }
        }
        public UInt32 NoRecords
        {
            get { return noRecords; }
            set { noRecords = value; }
        }
        public CHTComLib ComLib
        {
            get { return comLib; }
            set { comLib = value; }
        }
        public short DeviceIndex
        {
            get { return deviceIndex; }
            set { deviceIndex = value; }
        }
        /// <summary>
        /// number of contols
        /// </summary>
        public int NoControls
        {
            get { return noControls; }
            set { noControls = value; }
        }

        public Hydrocom6.Data.Measurement Measurement
        {
            get { return measurement; }
            set { measurement = value; }
        }
        /// <summary>
        /// Number of lines of meter template
        /// </summary>
        public int Lines
        {
            get { return lines; }
            set { lines = value; }
        }
        /// <summary>
        /// Alignement bottom or right
        /// </summary>
        public AnchorStyles Alignement
        {
            get { return alignement; }
            set { alignement = value; }
        }
        /// <summary>
        /// show a line diagram for all selected variables
        /// </summary>
        public bool ShowLinediagram
        {
            get { return showLinediagram; }
            set { showLinediagram = value; }
        }
        public bool ShowDisplay
        {
            get { return showDisplay; }
            set { showDisplay = value; }
        }
        public bool StopMonitoringmanual
        {
            get { return stopMonitoringmanual; }
            set { stopMonitoringmanual = value; }
        }
        public bool ShowScale
        {
            get { return showScale; }
            set { showScale = value; }
        }
        public bool OnlyDisplay
        {
            get { return onlyDisplay; }
            set
            {
                onlyDisplay = value;
            }
        }
        public SplitterPanel LinePanel
        {
            get { return linePanel; }
            set { linePanel = value; }
        }
        /// <summary>
        /// Template for digital meter for all selected variables
        /// </summary>
        public Digitalmeter TemplateDigital
        {
            get { return templateDigital; }
            set { templateDigital = value; }
        }
        /// <summary>
        /// template for analog meter for all selected variables
        /// </summary>
        public Analogmeter TemplateAnalog
        {
            get { return templateAnalog; }
            set { templateAnalog = value; }
        }
        /// <summary>
        /// template for barggraph for all selected variables
        /// </summary>
        public BarGraph.BarGraph TemplateBarGraph
        {
            get { return templateBarGraph; }
            set { templateBarGraph = value; }
        }

        public void SetControls(SplitContainer split, TableLayoutPanel tlp)
        {
            try
            {
                // Clearing resets the grid to one row and one column with no styles, so the styles
                // added below are the only ones present.
                ClearTableLayoutPanel(tlp);
                split.Panel1.Controls.Clear();
                split.Panel2.Controls.Clear();
                // With both parts hidden the panels stay empty and the grid keeps its one-cell
                // state.
                if (!(showDisplay || showLinediagram))
                    return;
                // Bottom and Right put the grid in Panel1 and the diagram in Panel2, while Top and
                // Left swap them. Horizontal orientation stacks the panels and vertical places
                // them side by side. The panel of a hidden part is collapsed.
                switch (alignement)
                {
                    case AnchorStyles.Bottom:
                        split.Orientation = Orientation.Horizontal;
                        split.Panel1.Controls.Add(tlp);
                        linePanel = split.Panel2;
                        split.Panel2Collapsed = !showLinediagram;
                        split.Panel1Collapsed = !showDisplay;
                        break;
                    case AnchorStyles.Left:
                        split.Orientation = Orientation.Vertical;
                        split.Panel2.Controls.Add(tlp);
                        linePanel = split.Panel1;
                        split.Panel1Collapsed = !showLinediagram;
                        split.Panel2Collapsed = !showDisplay;
                        break;
                    case AnchorStyles.Right:
                        split.Orientation = Orientation.Vertical;
                        split.Panel1.Controls.Add(tlp);
                        linePanel = split.Panel2;
                        split.Panel2Collapsed = !showLinediagram;
                        split.Panel1Collapsed = !showDisplay;
                        break;
                    case AnchorStyles.Top:
                        split.Orientation = Orientation.Horizontal;
                        split.Panel2.Controls.Add(tlp);
                        linePanel = split.Panel1;
                        split.Panel1Collapsed = !showLinediagram;
                        split.Panel2Collapsed = !showDisplay;
                        break;
                    // For these values the orientation stays as it was, the grid is added to
                    // neither panel and linePanel keeps its previous value, yet the grid is still
                    // sized below.
                    case AnchorStyles.Top | AnchorStyles.Bottom:
                        break;
                    default:
                        break;
                }
                // Decimal division followed by ceiling gives enough cells for all controls: 7
                // controls on 3 lines give 2.33, rounded up to 3 columns; 0 controls give 0,
                // raised to 1.
                Decimal columns = (decimal) noControls / (decimal) lines;
                columns = Decimal.Ceiling(columns);
                if (columns < 1)
                    columns = 1;
                tlp.RowCount = this.lines;
                tlp.ColumnCount = (int)columns;

                // 100 is divided by the count in integer arithmetic before becoming float, so 3
                // rows give 33 percent each; percent styles share the space in proportion, so
                // equal values still give equal sizes.
                float rowHeight = 100 / tlp.RowCount;
                float columnsWidth = 100 / tlp.ColumnCount;
                for (int i = 0; i < tlp.RowCount; i++)
                    tlp.RowStyles.Add(new RowStyle(SizeType.Percent, rowHeight));
                for (int i = 0; i < tlp.ColumnCount; i++)
                    tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, columnsWidth));
            }
            catch (Exception ex)
            {
                // Any layout exception is logged and the method ends with whatever state was
                // reached.
                HTErrorHandler.Writeln(ex);
            }
        }
        public void ClearTableLayoutPanel(TableLayoutPanel tlp)
        {
            tlp.Controls.Clear();
            tlp.ColumnStyles.Clear();
            tlp.RowStyles.Clear();
            tlp.ColumnCount = 1;
            tlp.RowCount = 1;
        }
        /// <summary>
        /// Load Default file
        /// </summary>
        public void Load()
        {
            // The folder value is joined to the file name with no separator added, so it has to
            // end with one.
            string Filename = General.InstrumentFolder + "Default.onl";
            // A missing file returns silently and keeps the current settings, measurement and
            // templates.
            if (!System.IO.File.Exists(Filename))
                return;
            this.measurement = new Data.Measurement();
            measurement.Name = "Online";
            // The reader is positioned by a fixed sequence of Read calls and attribute moves, and
            // attribute names are never checked, so the file must keep exactly this element and
            // attribute order.
            XmlReader XMLReader = XmlReader.Create(Filename);

            try
            {
                // Two reads reach the first element, whose attributes in order are the manual stop
                // flag, the measuremnt value, the update time, the scale flag and the display-only
                // flag.
                XMLReader.Read();
                XMLReader.Read();
                XMLReader.MoveToFirstAttribute();
                stopMonitoringmanual = System.Convert.ToBoolean(XMLReader.ReadContentAsString());
                XMLReader.MoveToNextAttribute();
                decimal measuremnt = System.Convert.ToDecimal(XMLReader.ReadContentAsString());
                XMLReader.MoveToNextAttribute();
                decimal updateTime = System.Convert.ToDecimal(XMLReader.ReadContentAsString());
                XMLReader.MoveToNextAttribute();
                showScale = System.Convert.ToBoolean(XMLReader.ReadContentAsString());
                XMLReader.MoveToNextAttribute();
                onlyDisplay = System.Convert.ToBoolean(XMLReader.ReadContentAsString());
                // Two more reads reach the next element. On an element node MoveToNextAttribute
                // goes to its first attribute, which yields lines, showDisplay, showLinediagram
                // and the alignment as an integer.
                XMLReader.Read();
                XMLReader.Read();
                XMLReader.MoveToNextAttribute();
                lines = System.Convert.ToInt32(XMLReader.ReadContentAsString());
                XMLReader.MoveToNextAttribute();
                showDisplay = System.Convert.ToBoolean(XMLReader.ReadContentAsString());
                XMLReader.MoveToNextAttribute();
                showLinediagram = System.Convert.ToBoolean(XMLReader.ReadContentAsString());
                XMLReader.MoveToNextAttribute();
                // The integer is cast to AnchorStyles without a range check; any value other than
                // the four single sides falls to the branches in SetControls that change no
                // layout.
                Alignement = (AnchorStyles)System.Convert.ToInt32(XMLReader.ReadContentAsString());
                XMLReader.Read();
                XMLReader.Read();
                // Three reads reach the first channel element. Each element's name is taken as the
                // variable name, and its attributes are read in order as flag, min scale, max
                // scale, x-axis flag and display mode.
                XMLReader.Read();
                // The loop ends at the first node read whose name is List.
                while (XMLReader.Name != "List")
                {
                    string name = XMLReader.Name;
                    XMLReader.MoveToFirstAttribute();
                    Boolean showButton = System.Convert.ToBoolean(XMLReader.ReadContentAsString());
                    XMLReader.MoveToNextAttribute();
                    int minScale = System.Convert.ToInt32(XMLReader.ReadContentAsString());
                    XMLReader.MoveToNextAttribute();
                    int maxScale = System.Convert.ToInt32(XMLReader.ReadContentAsString());
                    XMLReader.MoveToNextAttribute();
                    Boolean isXAxis = System.Convert.ToBoolean(XMLReader.ReadContentAsString());
                    XMLReader.MoveToNextAttribute();
                    int displayMode = System.Convert.ToInt32(XMLReader.ReadContentAsString());
                    Data.Channel channel = new Data.Channel();
                    channel.Variable = name;
                    channel.MinScale = minScale;
                    channel.MaxScale = maxScale;
                    channel.IsXAxis = isXAxis;
                    channel.DisplayMode = displayMode;
                    measurement.Channels.Add(channel);


                    XMLReader.Read();
                }
                // The three templates read from the same reader in turn, each continuing where the
                // previous one stopped, so the file must hold them in this order: digital, analog,
                // bar graph.
                templateDigital = new Digitalmeter();
                templateDigital.LoadFromXmlReader(XMLReader);

                templateAnalog = new Analogmeter();
                templateAnalog.LoadFromXmlReader(XMLReader);
                templateBarGraph = new BarGraph.BarGraph();
                templateBarGraph.LoadFromXmlReader(XMLReader);
                templateOnOff = new HTOnOff();

                XMLReader.Close();
                // The record count is measuremnt times 1000 divided by the update time, plus one:
                // 10 and 500 give 20, then 21. The cast drops any fraction, so 10 and 300 give
                // 33.33, then 33, then 34. An update time of 0 throws and lands in the catch.
                NoRecords = (UInt32)((decimal) measuremnt * 1000 / (decimal) updateTime);

                NoRecords += 1;

                if (stopMonitoringmanual)
                {
                    // UInt16.MaxValue is stored in the UInt32 field, giving 65535.
                    NoRecords = UInt16.MaxValue;
                }
            }
            catch (Exception ex)
            {
                // On failure, fields already read keep their new values and measurement may hold
                // only some channels; the error goes to HTErrorHandler.Show, whereas SetControls
                // uses Writeln.
                if (XMLReader != null)
                    XMLReader.Close();
                HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        ///  Work around because MH20 Basic does not work properly
        /// </summary>
        public void SetMH2020Default()
        {
            // Only these three fields are reset; every other loaded setting stays as it was.
            isfx = false;         // is the measurement finished by nozzle
            lines = 1;
            onlyDisplay = false;
        }




    }
}
