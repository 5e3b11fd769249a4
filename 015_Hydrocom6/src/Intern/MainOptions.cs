/*
 * Holds the application's display, table, print and connection settings in private fields with
 * initial defaults, and persists them to Options.xml in General.DefFolder. The constructor applies
 * one default and then calls Load, so each new instance starts from the saved file when one
 * exists. Save writes the settings as child elements of one Mainoptions root in a fixed order.
 * Load reads them back purely by child position and never checks element names, so the two methods
 * must keep the same order. The static helpers map English color names to resource strings and
 * build numeric format patterns such as "0.000".
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using Hydrocom6.Resources;

namespace Hydrocom6.Intern
{
    /// <summary>
    /// Settings object whose public properties mostly pass straight through to their fields; only
    /// the TableFormat setter derives other fields (decimals and decimalsFormat) from the value it
    /// receives.
    /// </summary>
    [System.Serializable]
    public class MainOptions
    {
        /// <summary>
        /// File name appended directly to General.DefFolder in both Save and Load, so that folder
        /// string has to end with a path separator for the file to land inside it.
        /// </summary>
        private const string saveAs = "Options.xml";

        /// <summary>
        /// Default list of 42 known color names such as "Black". Load overwrites its entries by
        /// position from the saved HTColors element, so the array's length bounds how many saved
        /// colors Load can take.
        /// </summary>
        private string[] htColors = new string[] {
                                    System.Drawing.Color.Black.Name,
                                    System.Drawing.Color.Red.Name,
                                    System.Drawing.Color.Blue.Name,
                                    System.Drawing.Color.Green.Name,
                                    System.Drawing.Color.Brown.Name,
                                    System.Drawing.Color.Cyan.Name,
                                    System.Drawing.Color.Orange.Name,
                                    System.Drawing.Color.Olive.Name,
                                    System.Drawing.Color.Navy.Name,
                                    System.Drawing.Color.Coral.Name,
                                    System.Drawing.Color.BlueViolet.Name,
                                    System.Drawing.Color.Khaki.Name,
                                    System.Drawing.Color.Pink.Name,
                                    System.Drawing.Color.SpringGreen.Name,
                                    System.Drawing.Color.Yellow.Name,
                                    System.Drawing.Color.Violet.Name,
                                    System.Drawing.Color.MintCream.Name,
                                    System.Drawing.Color.Silver.Name,
                                    System.Drawing.Color.Gold.Name,
                                    System.Drawing.Color.Goldenrod.Name,
                                    System.Drawing.Color.Fuchsia.Name,
                                    System.Drawing.Color.DeepPink.Name,
                                    System.Drawing.Color.DarkRed.Name,
                                    System.Drawing.Color.Azure.Name,
                                    System.Drawing.Color.AliceBlue.Name,
                                    System.Drawing.Color.AntiqueWhite.Name,
                                    System.Drawing.Color.Aqua.Name,
                                    System.Drawing.Color.Aquamarine.Name,
                                    System.Drawing.Color.Beige.Name,
                                    System.Drawing.Color.Bisque.Name,
                                    System.Drawing.Color.BlanchedAlmond.Name,
                                    System.Drawing.Color.BurlyWood.Name,
                                    System.Drawing.Color.CadetBlue.Name,
                                    System.Drawing.Color.Chartreuse.Name,
                                    System.Drawing.Color.Chocolate.Name,
                                    System.Drawing.Color.CornflowerBlue.Name,
                                    System.Drawing.Color.Cornsilk.Name,
                                    System.Drawing.Color.Crimson.Name,
                                    System.Drawing.Color.DarkBlue.Name,
                                    System.Drawing.Color.DarkCyan.Name,
                                    System.Drawing.Color.DarkGray.Name,
                                    System.Drawing.Color.DarkMagenta.Name 
                };

        /// <summary>
        /// Has no initializer, so it starts as the C# default of false; Load sets it only when the
        /// file has more than 42 children (index 42).
        /// </summary>
        private bool unitOnAxis;//False
        /// <summary>
        /// The constructor overrides this initializer with true before calling Load, so only a
        /// saved value at index 41 changes it again.
        /// </summary>
        private bool scrollableXAxis = false;//False

        /// <summary>
        /// Standard numeric format string whose second character the TableFormat setter reads as
        /// the decimal count, for example "N3" gives 3 decimals.
        /// </summary>
        private string tableFormat = "N3";
        private string tableColor = System.Drawing.Color.Ivory.Name;
        /// <summary>
        /// Not saved by Save; after Load it comes from the saved TableFormat through that
        /// property's setter.
        /// </summary>
        private int decimals = 3;
        private bool printerUsePreview = true;
        private int spotSize = 12;
        private bool hywAsFolder = true;
        private string decimalsFormat = "0.00";
        private bool equalUnitsYScale = false;
        private bool showColorName = false;
        private bool equalUnitsYaxis = false;
        private bool lineAxisColor = true;
        private bool allAxisSameFont = true;
        /// <summary>
        /// Saved by member name as the xFormat element at index 25 and parsed back with Enum.Parse.
        /// </summary>
        private Utils.TimeFormattyp timeFormat = Utils.TimeFormattyp.NoFormat;
        private int noFilterPoints = 25000;
        private bool useFilter = false;
        private bool showNetworkDevices = true;
        private bool showFullChannelDescription = false;
        private bool showFilenameAbove = false;
        private bool useEventprotocol = false;
        private bool scaleManualUseChannelvalues = false;
        private bool printAllTableColumns = true;
        private int axisFontSize = 8;
        /// <summary>
        /// Saved as the enum member name, for example "BottomLeft", at index 36, together with the
        /// logo height at index 37.
        /// </summary>
        private System.Drawing.ContentAlignment printLogoAlign = System.Drawing.ContentAlignment.BottomLeft;
        private int printLogoHeight = 20;
        private bool xAxisWithoutHeadSpace = true;
        private bool invertedAxisOrder = false;
        private bool allowInternetConnection = true;
        /// <summary>
        /// Base address of the licence request server (FrmLicense's online request).
        /// </summary>
        private string licenseServer = "https://customer.quarovan.example/";

        public bool UnitOnAxis
        {
            get { return this.unitOnAxis; }
            set
            {
                // As in the other setters with a != check, assigning an equal value leaves the
                // field unchanged; the effect is the same as a plain assignment.
                if (this.unitOnAxis != value)
                {
                    this.unitOnAxis = value;
                }
            }
        }

        public bool ScrollableXAxis
        {
            get { return this.scrollableXAxis; }
            set
            {
                if (this.scrollableXAxis != value)
                {
                    this.scrollableXAxis = value;
                }
            }
        }

        /// <summary>
        /// Saved last (index 43) as plain text; Load takes it only when the file has more than 43
        /// child elements and applies no conversion.
        /// </summary>
        public string LicenseServer
        {
            get { return this.licenseServer; }
            set { this.licenseServer = value; }
        }

        public bool AllowInternetConnection
        {
            get { return this.allowInternetConnection; }
            set
            {
                if (this.allowInternetConnection != value)
                {
                    this.allowInternetConnection = value;
                }
            }
        }

        public bool InvertedAxisOrder
        {
            get { return this.invertedAxisOrder; }
            set
            {
                if (this.invertedAxisOrder != value)
                {
                    this.invertedAxisOrder = value;
                }
            }
        }

        public bool XAxisWithoutHeadSpace
        {
            get { return this.xAxisWithoutHeadSpace; }
            set
            {
                if (this.xAxisWithoutHeadSpace != value)
                {
                    this.xAxisWithoutHeadSpace = value;                 
                }
            }
        }

        public int PrintLogoHeight
        {
            get { return this.printLogoHeight; }
            set
            {
                if (this.printLogoHeight != value)
                {
                    this.printLogoHeight = value;
                }
            }
        }

        /// <summary>
        /// Alignment of logo at the daten print
        /// Default = BottomLeft
        /// </summary>
        public System.Drawing.ContentAlignment PrintLogoAlign
        {
            get { return this.printLogoAlign; }
            set
            {
                if (this.printLogoAlign != value)
                {
                    this.printLogoAlign = value;
                }
            }
        }

        public int AxisFontSize
        {
            get { return this.axisFontSize; }
            set
            {
                this.axisFontSize = value;
            }
        }

        /// <summary>
        /// Ziel: Zeilen der Tabelle drucken egal ob sichtbar oder nicht
        /// </summary>
        public bool PrintAllTableColumns
        {
            get { return printAllTableColumns; }
            set { printAllTableColumns = value; }
        }

        public bool ScaleManualUseChannelvalues
        {
            get { return scaleManualUseChannelvalues; }
            set { scaleManualUseChannelvalues = value; }
        }

        public bool UseEventprotocol
        {
            get { return useEventprotocol; }
            set { useEventprotocol = value; }
        }

        /// <summary>
        /// Ziel: Dateiname vor Datenpfad anzeigen
        /// </summary>
        public bool ShowFilenameAbove
        {
            get { return showFilenameAbove; }
            set { showFilenameAbove = value; }
        }

        public bool ShowFullChannelDescription
        {
            get { return showFullChannelDescription; }
            set { showFullChannelDescription = value; }
        }

        public bool ShowNetworkDevices
        {
            get { return showNetworkDevices; }
            set { showNetworkDevices = value; }
        }

        public bool UseFilter
        {
            get { return this.useFilter; }
            set { this.useFilter = value; }
        }

        public int NoFilterPoints
        {
            get { return noFilterPoints; }
            set { noFilterPoints = value; }
        }

        public bool AllAxisSameFont
        {
            get { return allAxisSameFont; }
            set { allAxisSameFont = value; }
        }

        public Utils.TimeFormattyp TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; }
        }

        /// <summary>
        /// if True: the Line Color for axis and scale is active
        /// </summary>
        public bool LineAxisColor
        {
            get { return lineAxisColor; }
            set { lineAxisColor = value; }
        }

        /// <summary>
        /// if True: Y-Axis is drawn only once for identical channel's unit
        /// </summary>
        public bool EqualUnitsYAxis
        {
            get { return equalUnitsYaxis; }
            set { equalUnitsYaxis = value; }
        }

        public bool ShowColorName
        {
            get { return showColorName; }
            set { showColorName = value; }
        }

        /// <summary>
        /// if True: Y-Scale is drawn only once for identical channel's unit
        /// </summary>
        public bool EqualUnitsYScale
        {
            get { return equalUnitsYScale; }
            set { equalUnitsYScale = value; }
        }

        /// <summary>
        /// Format for table and other print outputs
        /// </summary>
        public string DecimalsFormat
        {
            // Derived by the TableFormat setter but also settable on its own, and Save does not
            // write it; after Load it reflects the saved TableFormat.
            get { return decimalsFormat; }
            set { decimalsFormat = value; }
        }

        public bool HYWAsFolder
        {
            get { return hywAsFolder; }
            set { hywAsFolder = value; }
        }

        public int SpotSize
        {
            get { return spotSize; }
            set { spotSize = value; }
        }

        public bool PrinterUsePreview
        {
            get { return printerUsePreview; }
            set { printerUsePreview = value; }
        }

        /// <summary>
        /// Number of Decimals after decimal dot when some table outputs
        /// </summary>
        public int Decimals
        {
            // Setting this directly changes only decimals; decimalsFormat and tableFormat keep
            // their values, while GetDecimalformat follows the new count.
            get { return this.decimals; }
            set { this.decimals = value; }
        }

        // Color of table's background
        public string TableColor
        {
            // A color name string, saved and loaded unchanged at index 3.
            get { return this.tableColor; }
            set { this.tableColor = value; }
        }

        /// <summary>
        /// Decimal-format for exporting to table
        /// </summary>
        public string TableFormat
        {
            get { return this.tableFormat; }
            set
            {
                // Assigning through this setter recomputes decimals and decimalsFormat, so both
                // follow the last TableFormat set here; Load uses this setter, not the field, at
                // index 2.
                this.tableFormat = value;
                // Takes the single character after the format letter as the decimal count: "N3"
                // gives 3 and "F0" gives 0. A non-digit there makes Convert.ToInt32 throw, and a
                // string shorter than two characters makes Substring throw; in both cases
                // tableFormat has already been assigned.
                this.decimals = Convert.ToInt32(this.tableFormat.Substring(1, 1));
                // Reset before the rebuild because the loop below appends to it.
                this.decimalsFormat = "";
                if (this.decimals == 0)
                {
                    this.decimalsFormat = "0";
                }
                else
                {
                    // Builds the fraction digits first and then prefixes "0.": with decimals 3 the
                    // loop yields "000", which becomes "0.000".
                    for (int i = 0; i < this.decimals; i++) this.decimalsFormat += "0";
                    this.decimalsFormat = "0." + this.decimalsFormat;
                }
            }
        }

        private bool fxSort = true;
        public bool FxSort
        {
            get
            {
                return this.fxSort;
            }
            set
            {
                this.fxSort = value;
            }
        }

        private bool showFiledate = false;
        public bool ShowFiledate
        {
            get
            {
                return this.showFiledate;
            }
            set
            {
                this.showFiledate = value;
            }
        }

        private bool showFilename = true;
        public bool ShowFilename
        {
            get
            {
                return this.showFilename;
            }
            set
            {
                this.showFilename = value;
            }
        }

        private int scaleTics = 2;
        public int ScaleTics
        {
            get
            {
                return this.scaleTics;
            }
            set
            {
                this.scaleTics = value;
            }
        }

        private bool scaleManual = false;
        public bool ScaleManual
        {
            get
            {
                return this.scaleManual;
            }
            set
            {
                this.scaleManual = value;
            }
        }

        private bool zerolineShow = false;
        public bool ZerolineShow
        {
            get
            {
                return this.zerolineShow;
            }
            set
            {
                this.zerolineShow = value;
            }
        }

        private bool legendAsFootnote = false;
        public bool LegendAsFootnote
        {
            get 
            {
                return this.legendAsFootnote; 
            }
            set 
            {
                this.legendAsFootnote = value;
            }
        }

        private bool legendAsLegend = false;
        public bool LegendAsLegend
        {
            get
            {
                return this.legendAsLegend;
            }
            set
            {
                this.legendAsLegend = value;
            }
        }

        private bool legendNotShow = false;
        public bool LegendNotShow
        {
            get
            {
                return this.legendNotShow;
            }
            set
            {
                this.legendNotShow = value;
            }
        }

        private bool legendXYaxis = true;
        public bool LegendXYaxis
        {
            get
            {
                return this.legendXYaxis;
            }
            set
            {
                this.legendXYaxis = value;
            }
        }

        /// <summary>
        /// Linien-Stärke bei Plot
        /// </summary>
        private int printerLinethickness = 1;
        public int PrinterLinethickness
        {
            get 
            { 
                return this.printerLinethickness; 
            }
            set 
            { 
                this.printerLinethickness = value; 
            }
        }

        /// <summary>
        /// Wenn true: Logo mit auf den Ausdruck packen
        /// </summary>
        private bool printerLogo = false;
        public bool PrinterLogo
        {
            get 
            { 
                return this.printerLogo;
            }
            set 
            { 
                this.printerLogo = value; 
            }
        }

        private bool printerUseColors = true;
        public bool PrinterUseColors
        {
            get 
            { 
                return this.printerUseColors;
            }
            set 
            {
                this.printerUseColors = value;
            }
        }

        /// <summary>
        /// Both separator characters are persisted as integer character codes rather than as text;
        /// see Save and Load.
        /// </summary>
        private char tableDecimalpoint = '.';
        public char TableDecimalpoint
        {
            get
            { 
                return this.tableDecimalpoint;
            }
            set
            { 
                this.tableDecimalpoint = value;
            }
        }

        private char tableFieldFormatter = '\t';
        public char TableFieldFormatter
        {
            get
            {
                return this.tableFieldFormatter;
            }
            set
            {
                this.tableFieldFormatter = value;
            }
        }

        /// <summary>
        /// Returns and replaces the array reference itself. Callers that change elements therefore
        /// change what Save writes, and Save writes whatever length the array has at that moment.
        /// </summary>
        public string[] HTColors
        {
            get
            {
                return this.htColors;
            }
            set
            {
                this.htColors = value;
            }
        }

        /// <summary>
        /// Sets scrollableXAxis to true before Load, so an instance starts scrollable unless the
        /// file holds a ScrollableXAxis value. When no file exists, Load returns without changing
        /// anything.
        /// </summary>
        public MainOptions()
        {
            
            this.scrollableXAxis = true;
            // Read and parse errors in the file are caught inside Load, so a bad options file does
            // not make construction throw from those steps.
            this.Load();
        }

        /// <summary>
        /// Writes every setting as a child element of a single Mainoptions root and replaces the
        /// options file. The element order is the contract with Load, which reads by index. A new
        /// setting has to be appended after the last element and read in Load under a new count
        /// guard.
        /// </summary>
        public void Save()
        {
            XmlTextWriter xtw = null;
            try
            {
                // Writes UTF-16 text through Encoding.Unicode. No XML declaration and no
                // indentation are written, so the file starts with the root element and holds no
                // whitespace nodes between the setting elements.
                xtw = new XmlTextWriter(General.DefFolder + MainOptions.saveAs, System.Text.Encoding.Unicode);

                xtw.WriteStartElement("Mainoptions");
                // The Version attribute is written to the file, but Load does not read it.
                xtw.WriteAttributeString("Version", General.Versionnumber.ToString());
                // Booleans are written through ToString as "True" or "False", which
                // Convert.ToBoolean and bool.Parse accept on read.
                xtw.WriteElementString("ShowFilename", this.showFilename.ToString());
                xtw.WriteElementString("ShowFiledate", this.showFiledate.ToString());
                // Written as the raw format string; Load feeds it back through the TableFormat
                // setter, which rebuilds the decimal settings.
                xtw.WriteElementString("TableFormat", this.tableFormat);
                xtw.WriteElementString("TableColor", this.tableColor);
                xtw.WriteElementString("ScaleTics", this.scaleTics.ToString());
                xtw.WriteElementString("ScaleManual", this.scaleManual.ToString());
                xtw.WriteElementString("ZerolineShow", this.zerolineShow.ToString());

                xtw.WriteElementString("LegendXYaxis", this.legendXYaxis.ToString());
                xtw.WriteElementString("LegendAsFootnote", this.legendAsFootnote.ToString());
                xtw.WriteElementString("LegendAsLegend", this.legendAsLegend.ToString());
                xtw.WriteElementString("LegendNotShow", this.legendNotShow.ToString());
                
                xtw.WriteElementString("PrinterLinethickness", this.PrinterLinethickness.ToString());
                xtw.WriteElementString("PrinterLogo", this.printerLogo.ToString());
                xtw.WriteElementString("PrinterUseColors", this.printerUseColors.ToString());
                xtw.WriteElementString("PrinterUsePreview", this.printerUsePreview.ToString());
                // Characters are written as integer codes: '.' is saved as 46 and the default tab
                // separator as 9. This stores a whitespace separator as digits rather than as bare
                // whitespace text.
                int c = (int)this.tableDecimalpoint;
                xtw.WriteElementString("TableDecimalpoint", c.ToString());
                c = (int)this.tableFieldFormatter;
                xtw.WriteElementString("TableFieldFormatter", c.ToString());

                xtw.WriteElementString("FxSort", this.fxSort.ToString());

                // Nested element at position 18 holding Color0, Color1 and so on in array order.
                // Load walks its children in document order, so only their order matters, not the
                // numeric suffix.
                xtw.WriteStartElement("HTColors");
                for (int i = 0; i < this.HTColors.Length; i++)
                {
                    xtw.WriteElementString("Color" + i.ToString().Trim(), this.HTColors[i]);
                }
                xtw.WriteEndElement();

                xtw.WriteElementString("SpotSize", this.spotSize.ToString());
                xtw.WriteElementString("HYWAsFolder", this.HYWAsFolder.ToString());

                xtw.WriteElementString("ScaleEqualsUnits", this.equalUnitsYScale.ToString());

                xtw.WriteElementString("ShowColorname", this.showColorName.ToString());

                xtw.WriteElementString("SameAxisByUnit", this.equalUnitsYaxis.ToString());

                xtw.WriteElementString("LineAxisColor", this.lineAxisColor.ToString());

                // Enum written by member name, which Load turns back into a value with Enum.Parse.
                xtw.WriteElementString("xFormat", TimeFormat.ToString());

                xtw.WriteElementString("SameFontForYAxis", this.allAxisSameFont.ToString());

                xtw.WriteElementString("NoFilterPoints", this.noFilterPoints.ToString());
                xtw.WriteElementString("UseFilter", this.useFilter.ToString());

                xtw.WriteElementString("ShowNetWork", this.showNetworkDevices.ToString());
                xtw.WriteElementString("ShowFullChanneldescription", this.showFullChannelDescription.ToString());

                xtw.WriteElementString("ShowFilenameAbove", this.showFilenameAbove.ToString());

                xtw.WriteElementString("UseEventProtocol", this.useEventprotocol.ToString());

                xtw.WriteElementString("ScaleManualUseChannelvalues", this.scaleManualUseChannelvalues.ToString());

                xtw.WriteElementString("PrintAllTableColumns", this.printAllTableColumns.ToString());

                xtw.WriteElementString("AxisFontSize", this.axisFontSize.ToString());

                xtw.WriteElementString("PrintLogoAlign", this.printLogoAlign.ToString());
                xtw.WriteElementString("PrintLogoHeight", this.printLogoHeight.ToString());

                xtw.WriteElementString("XScaleWithoutHeadSpace", this.XAxisWithoutHeadSpace.ToString());
                xtw.WriteElementString("InvertedAxisOrder", this.invertedAxisOrder.ToString());

                xtw.WriteElementString("AllowInternetConnection", this.allowInternetConnection.ToString());
                xtw.WriteElementString("ScrollableXAxis", this.scrollableXAxis.ToString());
                xtw.WriteElementString("UnitOnAxis", this.unitOnAxis.ToString());
                // Last element, at index 43; new settings go after it so existing positions stay
                // unchanged.
                xtw.WriteElementString("LicenseServer", this.licenseServer);

                xtw.WriteEndElement();
                // Close flushes the writer and releases the file; on the normal path nothing else
                // closes it.
                xtw.Close();
            }
            catch (Exception ex)
            {
                // Also closed on failure so the file is released. The exception is only logged
                // through HTErrorHandler.Writeln and not rethrown, so callers of Save see no
                // failure.
                if (xtw != null)
                {
                    xtw.Close();
                }
                HTErrorHandler.Writeln(ex);
            }
        }

        /// <summary>
        /// Reads the options file back into the fields by child position, mirroring Save's order.
        /// Settings not present in the file keep their current values, which for a fresh instance
        /// are the defaults.
        /// </summary>
        public void Load()
        {
            // With no file, returns at once and leaves every field as it is.
            if (!File.Exists(General.DefFolder + saveAs)) return;
            XmlTextReader xtr = null;
            try
            {
                String s;
                xtr = new XmlTextReader(General.DefFolder + saveAs);
                // Setting XmlResolver to null on the reader and the document stops them from
                // resolving external resources such as DTDs or entities.
                xtr.XmlResolver = null;
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(General.DefFolder + saveAs);
                // The settings come from the child nodes of the node ReadNode returns, indexed by
                // position only.
                XmlNode xml_mainOptions = xdoc.ReadNode(xtr);
                // The reader is closed as soon as the node is built, before any value is
                // converted; if a later step throws, the catch closes it again.
                xtr.Close();
                // Positions 0 to 18 are read without a count check, in order. A file with fewer
                // children fails at the first missing position and ends in the catch, with the
                // fields read before that already updated.
                this.showFilename = Convert.ToBoolean(xml_mainOptions.ChildNodes[0].InnerText);
                this.showFiledate = Convert.ToBoolean(xml_mainOptions.ChildNodes[1].InnerText);
                // Goes through the TableFormat property, so decimals and decimalsFormat are
                // recomputed; a saved "N2" yields 2 and "0.00".
                this.TableFormat = xml_mainOptions.ChildNodes[2].InnerText;
                this.tableColor = xml_mainOptions.ChildNodes[3].InnerText;
                // Integer settings are parsed with Convert.ToInt32; a non-numeric value throws
                // into the catch.
                this.scaleTics = Convert.ToInt32(xml_mainOptions.ChildNodes[4].InnerText);
                this.scaleManual = Convert.ToBoolean(xml_mainOptions.ChildNodes[5].InnerText);
                this.zerolineShow = Convert.ToBoolean(xml_mainOptions.ChildNodes[6].InnerText);
                this.legendXYaxis = Convert.ToBoolean(xml_mainOptions.ChildNodes[7].InnerText);
                this.LegendAsFootnote = Convert.ToBoolean(xml_mainOptions.ChildNodes[8].InnerText);
                this.legendAsLegend = Convert.ToBoolean(xml_mainOptions.ChildNodes[9].InnerText);
                this.legendNotShow = Convert.ToBoolean(xml_mainOptions.ChildNodes[10].InnerText);
                this.PrinterLinethickness = Convert.ToInt32(xml_mainOptions.ChildNodes[11].InnerText);
                this.printerLogo = Convert.ToBoolean(xml_mainOptions.ChildNodes[12].InnerText);
                this.printerUseColors = Convert.ToBoolean(xml_mainOptions.ChildNodes[13].InnerText);
                this.printerUsePreview = Convert.ToBoolean(xml_mainOptions.ChildNodes[14].InnerText);
                // The stored integer code is cast back to a char: 46 gives '.' and 9 gives a tab.
                int i = Convert.ToInt32(xml_mainOptions.ChildNodes[15].InnerText);
                this.tableDecimalpoint = (char)i;
                i = Convert.ToInt32(xml_mainOptions.ChildNodes[16].InnerText);
                this.tableFieldFormatter = (char)i;
                this.fxSort = Convert.ToBoolean(xml_mainOptions.ChildNodes[17].InnerText);
                //Farben
                int j = 0;
                // Copies saved colors into the existing array in document order, starting at entry
                // 0. Entries beyond the saved count keep their current values, and more saved
                // colors than the array's length (42 by default) raise an exception that the catch
                // handles.
                foreach (XmlNode xcolors in xml_mainOptions.ChildNodes[18])
                {
                    this.htColors[j] = xcolors.InnerText;
                    j++;
                }
                // From here on each read is guarded by ChildNodes.Count, so shorter files load and
                // leave the later settings unchanged. Positions that Save writes as a group are
                // read under one guard: 19 and 20, 27 to 29, 30 to 32, and 36 and 37.
                if (xml_mainOptions.ChildNodes.Count > 19)
                {
                    this.SpotSize = Convert.ToInt32(xml_mainOptions.ChildNodes[19].InnerText);
                    this.HYWAsFolder = Convert.ToBoolean(xml_mainOptions.ChildNodes[20].InnerText);
                }
                if (xml_mainOptions.ChildNodes.Count > 21) this.equalUnitsYScale = Convert.ToBoolean(xml_mainOptions.ChildNodes[21].InnerText);

                if (xml_mainOptions.ChildNodes.Count > 22) this.showColorName = Convert.ToBoolean(xml_mainOptions.ChildNodes[22].InnerText);

                if (xml_mainOptions.ChildNodes.Count > 23) this.equalUnitsYaxis = Convert.ToBoolean(xml_mainOptions.ChildNodes[23].InnerText);

                if (xml_mainOptions.ChildNodes.Count > 24) this.lineAxisColor = Convert.ToBoolean(xml_mainOptions.ChildNodes[24].InnerText);

                if (xml_mainOptions.ChildNodes.Count > 25)
                {
                    s = xml_mainOptions.ChildNodes[25].InnerText;
                    // Enum.Parse expects the member name Save wrote; an unknown name throws into
                    // the catch.
                    this.TimeFormat = (Utils.TimeFormattyp)Enum.Parse(typeof(Utils.TimeFormattyp), s);
                }
                if (xml_mainOptions.ChildNodes.Count > 26)
                {
                    s = xml_mainOptions.ChildNodes[26].InnerText;
                    this.allAxisSameFont = Convert.ToBoolean(s);
                }
                if (xml_mainOptions.ChildNodes.Count > 27)
                {
                    s = xml_mainOptions.ChildNodes[27].InnerText;
                    this.noFilterPoints = Convert.ToInt32(s);

                    s = xml_mainOptions.ChildNodes[28].InnerText;
                    this.useFilter = Convert.ToBoolean(s);

                    s = xml_mainOptions.ChildNodes[29].InnerText;
                    this.showNetworkDevices = Convert.ToBoolean(s);
                }
                if (xml_mainOptions.ChildNodes.Count > 30)
                {
                    s = xml_mainOptions.ChildNodes[30].InnerText;
                    this.showFullChannelDescription = Convert.ToBoolean(s);

                    s = xml_mainOptions.ChildNodes[31].InnerText;
                    this.showFilenameAbove = Convert.ToBoolean(s);

                    s = xml_mainOptions.ChildNodes[32].InnerText;
                    this.useEventprotocol = Convert.ToBoolean(s);
                }
                if (xml_mainOptions.ChildNodes.Count > 33)
                {
                    s = xml_mainOptions.ChildNodes[33].InnerText;
                    this.scaleManualUseChannelvalues = Convert.ToBoolean(s);
                }
                if (xml_mainOptions.ChildNodes.Count > 34)
                {
                    s = xml_mainOptions.ChildNodes[34].InnerText;
                    this.printAllTableColumns = Convert.ToBoolean(s);
                }
                if (xml_mainOptions.ChildNodes.Count > 35)
                {
                    s = xml_mainOptions.ChildNodes[35].InnerText;
                    this.axisFontSize = Convert.ToInt32(s);
                }
                if (xml_mainOptions.ChildNodes.Count > 36)
                {
                    s = xml_mainOptions.ChildNodes[36].InnerText;
                    // Parses the ContentAlignment member name Save wrote, for example
                    // "BottomLeft".
                    this.printLogoAlign = (System.Drawing.ContentAlignment)Enum.Parse(typeof(System.Drawing.ContentAlignment), s);
                    s = xml_mainOptions.ChildNodes[37].InnerText;
                    this.printLogoHeight = Convert.ToInt32(s);
                }
                if (xml_mainOptions.ChildNodes.Count > 38)
                {
                    s = xml_mainOptions.ChildNodes[38].InnerText;
                    // bool.Parse accepts the "True" or "False" text Save writes, ignoring case.
                    this.XAxisWithoutHeadSpace = bool.Parse(s);
                }
                if (xml_mainOptions.ChildNodes.Count > 39)
                {
                    s = xml_mainOptions.ChildNodes[39].InnerText;
                    this.invertedAxisOrder = bool.Parse(s);
                }
                if (xml_mainOptions.ChildNodes.Count > 40)
                {
                    s = xml_mainOptions.ChildNodes[40].InnerText;
                    this.allowInternetConnection = bool.Parse(s);
                }
                if (xml_mainOptions.ChildNodes.Count > 41)
                {
                    s = xml_mainOptions.ChildNodes[41].InnerText;
                    this.scrollableXAxis = bool.Parse(s);
                }
                if(xml_mainOptions.ChildNodes.Count > 42)
                {
                    s = xml_mainOptions.ChildNodes[42].InnerText;
                    this.unitOnAxis = bool.Parse(s);
                }
                // Taken as raw text with no conversion.
                if (xml_mainOptions.ChildNodes.Count > 43)
                    this.licenseServer = xml_mainOptions.ChildNodes[43].InnerText;
                
            }
            catch (Exception ex)
            {
                // Closes the reader if the failure came before its own Close; calling Close on an
                // already closed reader does nothing further.
                if (xtr != null)
                {
                    xtr.Close();
                }
                // Any load failure turns useEventprotocol on, even over a value already read from
                // the file, before the exception is logged; Load does not rethrow.
                this.useEventprotocol = true;
                HTErrorHandler.Writeln(ex);
            }
        }

        /// <summary>
        /// Ermöglicht HTColors nach deren Englischen benennung zurückzugeben
        /// </summary>
        /// <param name="colorname">String: Farbname Englisch</param>
        public static string GetColorname(string colorname)
        {
            // Upper-casing makes the match case-insensitive, so "darkBlue", "DarkBlue" and
            // "DARKBLUE" all reach the same case. A null argument throws at this call.
            string cn = colorname.ToUpper();
            // Each of the 42 default HTColors names has a case here that returns a resource string
            // from RMainOptions.
            switch (cn)
            {
                case "BLACK":
                    return RMainOptions.Black;
                case "RED":
                    return RMainOptions.Red;
                case "BLUE":
                    return RMainOptions.Blue;
                case "GREEN":
                    return RMainOptions.Green;
                case "BROWN":
                    return RMainOptions.Brown;
                case "CYAN":
                    return RMainOptions.Cyan;
                case "ORANGE":
                    return RMainOptions.Orange;
                case "OLIVE":
                    return RMainOptions.Olive;
                case "NAVY":
                    return RMainOptions.Navy;
                case "CORAL":
                    return RMainOptions.Coral;
                case "BLUEVIOLET":
                    return RMainOptions.Blueviolet;
                case "KHAKI":
                    return RMainOptions.Khaki;
                case "PINK":
                    return RMainOptions.Pink;
                case "SPRINGGREEN":
                    return RMainOptions.Springgreen;
                case "YELLOW":
                    return RMainOptions.Yellow;
                case "VIOLET":
                    return RMainOptions.Violet;
                case "MINTCREAM":
                    return RMainOptions.Mintcream;
                case "SILVER":
                    return RMainOptions.Silver;
                case "GOLD":
                    return RMainOptions.Gold;
                case "GOLDENROD":
                    return RMainOptions.Goldenred;
                case "FUCHSIA":
                    return RMainOptions.Fuchsia;
                case "DEEPPINK":
                    return RMainOptions.Deeppink;
                case "DARKRED":
                    return RMainOptions.Darkred;
                case "AZURE":
                    return RMainOptions.Azure;
                case "ALICEBLUE":
                    return RMainOptions.Aliceblue;
                case "ANTIQUEWHITE":
                    return RMainOptions.Antiquewhite;
                case "AQUA":
                    return RMainOptions.Aqua;
                case "AQUAMARINE":
                    return RMainOptions.Aquamarine;
                case "BEIGE":
                    return RMainOptions.Beige;
                case "BLANCHEDALMOND":
                    return RMainOptions.Blanchedalmond;
                case "BURLYWOOD":
                    return RMainOptions.Burlywood;
                case "CADETBLUE":
                    return RMainOptions.Cadetblue;
                case "CHARTREUSE":
                    return RMainOptions.Chartreuse;
                case "CHOCOLATE":
                    return RMainOptions.Chocolate;
                case "CORNFLOWERBLUE":
                    return RMainOptions.Cornflowerblue;
                case "CORNSILK":
                    return RMainOptions.Cornsilk;
                case "CRIMSON":
                    return RMainOptions.Crimson;
                case "DARKBLUE":
                    return RMainOptions.Darkblue;
                case "DARKCYAN":
                    return RMainOptions.Darkyan;
                case "DARKGRAY":
                    return RMainOptions.Darkgray;
                case "DARKMAGENTA":
                    return RMainOptions.Darkmagenta;
                case "BISQUE":
                    return RMainOptions.Bisque;
                // Any other name, such as a color outside the default list, comes back upper-cased
                // rather than unchanged: "Ivory" returns "IVORY".
                default:
                    return cn;
            }
        }

        /// <summary>
        /// Returns a decimals format based on number of decimals in field decimals of the class
        /// </summary>
        public string GetDecimalformat()
        {
            // Uses the decimals field, which the TableFormat setter and the Decimals property
            // change. For the same count it yields the pattern the TableFormat setter stores: 3
            // gives "0.000" and 0 gives "0".
            string format = "0";
            if (this.decimals == 0) format = "0";
            else
            {
                format = "0.";
                // A negative count skips the loop and leaves "0.".
                for (int i = 0; i < this.decimals; i++)
                    format += "0";
            }
            return format;
        }

        /// <summary>
        /// Returns a decimals format based on number of decimals which is a parameter
        /// </summary>
        public static string GetDecimalFormat(int decimals)
        {
            // Static form of GetDecimalformat that takes any count without an instance, with the
            // same rules: GetDecimalFormat(2) returns "0.00" and GetDecimalFormat(0) returns "0".
            string format = "0";
            if (decimals == 0) format = "0";
            else
            {
                format = "0.";
                for (int i = 0; i < decimals; i++)
                    format += "0";
            }
            return format;
        }
    }
}
