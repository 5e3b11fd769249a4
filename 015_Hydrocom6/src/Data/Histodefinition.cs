/*
 * Keeps the settings of a histogram chart (number of sections, where counts are shown, Y range,
 * orientation) together with one HistoBar per channel, stores them as XML and fills in each bar's
 * per-section counts. Save writes a Histodefinition element holding a General element and a List
 * of bar elements. Load(XmlNode) reads them back by attribute position, so the two must keep the
 * same order. Disperse uses each bar's Channel and range: it either bins the channel's Y values
 * between the bar's ScaleMin and ScaleMax or, when FromMWC is set, sums class columns of the
 * MWCReader matrix into sections. Errors in loading and saving are shown through HTErrorHandler
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;
using System.IO;


namespace Hydrocom6.Data
{

    [Serializable()]
    class Histodefinition
    {
        #region Enum
        internal enum ShowFrequencyType { None, Center, Up }
        #endregion

        #region Attributes
        ShowFrequencyType showFrequency = ShowFrequencyType.Center;
        /// <summary>
        /// Defines whether frequency is shown above the bar, in the center or hidden
        /// </summary>
        public ShowFrequencyType ShowFrequency
        {
            get { return showFrequency; }
            set { showFrequency = value; }
        }

        /// <summary>
        /// Stored as a byte, so at most 255 sections; 0 makes Disperse do nothing.
        /// </summary>
        byte noSections = 5;
        /// <summary>
        /// Defines into how many sections the whole value-range should be divided
        /// </summary>
        public byte NoSections
        {
            get { return noSections; }
            set { noSections = value; }
        }

        bool yScaleAutomatic = true;
        public bool YScaleAutomatic
        {
            get { return yScaleAutomatic; }
            set { yScaleAutomatic = value; }
        }

        int yMin = 0;
        public int YMin
        {
            get { return yMin; }
            set { yMin = value; }
        }

        int yMax = 200;
        public int YMax
        {
            get { return yMax; }
            set { yMax = value; }
        }

        List<HistoBar> bars = new List<HistoBar>();
        /// <summary>
        /// Collection of bars with each having a color
        /// Shows the ranges of the appropriate result to acquire
        /// </summary>
        public List<HistoBar> Bars
        {
            get { return bars; }
            set { bars = value; }
        }

        bool valuesOnXaxis = true;
        /// <summary>
        /// TRUE, if value definitions should be on X-axis
        /// FALSE, if picture should be turned around by 90 degrees
        /// </summary>
        public bool ValuesOnXaxis
        {
            get { return valuesOnXaxis; }
            set { valuesOnXaxis = value; }
        }

        bool originalMinMax = true;
        public bool OriginalMinMax
        {
            get { return originalMinMax; }
            set { originalMinMax = value; }
        }

        bool fromMWC = false;
        public bool FromMWC
        {
            get { return fromMWC; }
            set { fromMWC = value; }
        }

        /// <summary>
        /// Source of the class matrix that Disperse reads when FromMWC is true.
        /// </summary>
        MWCReader mwcReader = null;
        public MWCReader MWCReader
        {
            get { return mwcReader; }
            set { mwcReader = value; }
        }

        private string name = "Histodefinition";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private bool showNoRecords = false; 

        public bool ShowNoRecords
        {
            get { return showNoRecords; }
            set { showNoRecords = value; }
        }
        #endregion
        public Histodefinition()
        {

        }

        /// <summary>
        /// Bars are cloned one by one, so the copy's counts and ranges can change without touching
        /// this definition; every other field is copied directly, so both definitions share the
        /// same MWCReader object.
        /// </summary>
        public Histodefinition Clone()
        {
            Histodefinition newDefinition = new Histodefinition();

            foreach (HistoBar bar in bars)
            {
                newDefinition.bars.Add(bar.Clone());
            }

            newDefinition.fromMWC = this.fromMWC;
            newDefinition.mwcReader = this.mwcReader;
            newDefinition.name = this.name;
            newDefinition.noSections = this.noSections;
            newDefinition.originalMinMax = this.originalMinMax;
            newDefinition.showFrequency = this.showFrequency;
            newDefinition.valuesOnXaxis = this.valuesOnXaxis;
            newDefinition.yMax = this.yMax;
            newDefinition.yMin = this.yMin;
            newDefinition.yScaleAutomatic = this.yScaleAutomatic;
            newDefinition.showNoRecords = this.showNoRecords;

            return newDefinition;
        }

        #region Functions
        #region Save/Load
        /// <summary>
        /// Loads Histodefinition from filename in xml,
        /// </summary>
        /// <param name="filename"></param>
        public void Load(string filename)
        {
            // A missing file leaves the definition unchanged, with no error message.
            if (!File.Exists(filename)) return;
            XmlReader xmlRead = null;
            try
            {
                xmlRead = XmlReader.Create(filename);
                XmlDocument doc = new XmlDocument();
                doc.Load(filename);
                // The node read from the reader is what the XmlNode overload parses; it expects
                // the Histodefinition element with its General and List children.
                XmlNode xch = doc.ReadNode(xmlRead);
                xmlRead.Close();
                Load(xch);
            }
            catch (Exception ex)
            {
                // Errors opening or parsing the file are shown and not rethrown; Load(XmlNode)
                // handles its own errors the same way.
                if (xmlRead != null) xmlRead.Close();
                Intern.HTErrorHandler.Show(ex);
            }
        }

        #region Save

        public void Save(string filename)
        {
            // The file is replaced, not merged: an existing one is deleted before writing starts.
            if (File.Exists(filename)) File.Delete(filename);
            XmlTextWriter xw = null;
            try
            {
                // Written as UTF-16 (Encoding.Unicode); Save(XmlTextWriter) catches its own
                // errors, so the catch here sees only failures to create or close the file.
                xw = new XmlTextWriter(filename, Encoding.Unicode);
                Save(xw);
                xw.Close();
            }
            catch (Exception ex)
            {
                if (xw != null) xw.Close();
                Intern.HTErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Writes into a writer owned by the caller and on success flushes it without closing it,
        /// so the element can be part of a larger document; on an error it closes the writer.
        /// </summary>
        public void Save(XmlTextWriter xw)
        {
            try
            {
                xw.WriteStartElement("Histodefinition");
                xw.WriteAttributeString("Version", Intern.General.Versionnumber.ToString());
                // To be able to change the settings file across computers with different cultures
                xw.WriteAttributeString("DecimalSeparator", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                #region General Settings
                xw.WriteStartElement("General");
                // This attribute order is the order in which Load reads them, by index 0 to 7;
                // ShowNoRecords must stay last because Load treats it as optional.
                xw.WriteAttributeString("NoSections", noSections.ToString());
                xw.WriteAttributeString("ShowFrequency", showFrequency.ToString());
                xw.WriteAttributeString("YMax", yMax.ToString());
                xw.WriteAttributeString("Ymin", yMin.ToString());
                xw.WriteAttributeString("YScaleAutomatic", yScaleAutomatic.ToString());
                xw.WriteAttributeString("ValuesOnXAxis", valuesOnXaxis.ToString());
                xw.WriteAttributeString("OriginalMinMax", originalMinMax.ToString());
                xw.WriteAttributeString("ShowNoRecords", showNoRecords.ToString());
                xw.WriteFullEndElement();
                #endregion

                xw.WriteStartElement("List");
                foreach (HistoBar bar in bars)
                {
                    // Each bar becomes an element named after its channel's Variable, which Load
                    // passes to the HistoBar constructor to find the channel again.
                    xw.WriteStartElement(bar.Channel.Variable);
                    xw.WriteAttributeString("Color", bar.BarColor.Name);
                    // Min and max are written in the current culture; the DecimalSeparator
                    // attribute lets Load convert them under another culture.
                    xw.WriteAttributeString("Max", bar.ScaleMax.ToString());
                    xw.WriteAttributeString("Min", bar.ScaleMin.ToString());
                    xw.WriteAttributeString("Show", bar.Show.ToString());
                    xw.WriteEndElement();
                }
                xw.WriteFullEndElement();


                xw.WriteFullEndElement();
                xw.Flush();
            }
            catch (Exception ex)
            {
                if (xw != null) xw.Close();
                Intern.HTErrorHandler.Show(ex);
            }
        }
        #endregion
        #region Load
        /// <summary>
        /// Loads Histodefinition from XmlNode to the class
        /// </summary>
        /// <param name="xNode"></param>
        public void Load(XmlNode xNode)
        {
            try
            {
                string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string originalSeparator = separator;

                // Attribute 1 is the DecimalSeparator written by Save, after Version at 0; with
                // only one attribute the local separator is kept and the Replace calls below
                // change nothing.
                if (xNode.Attributes.Count > 1)
                    separator = xNode.Attributes[1].Value;

                // General
                XmlNode xGeneral = xNode.FirstChild;
                // General attributes are read by position, not by name, in the order Save writes
                // them.
                NoSections = Convert.ToByte(xGeneral.Attributes[0].Value);
                showFrequency = (ShowFrequencyType)Enum.Parse(typeof(ShowFrequencyType), xGeneral.Attributes[1].Value);
                yMax = Convert.ToInt32(xGeneral.Attributes[2].Value);
                yMin = Convert.ToInt32(xGeneral.Attributes[3].Value);
                yScaleAutomatic = Convert.ToBoolean(xGeneral.Attributes[4].Value);
                valuesOnXaxis = Convert.ToBoolean(xGeneral.Attributes[5].Value);
                originalMinMax = Convert.ToBoolean(xGeneral.Attributes[6].Value);
                // ShowNoRecords is optional: if only seven attributes are present it keeps its
                // current value.
                if (xGeneral.Attributes.Count > 7)
                    showNoRecords = Convert.ToBoolean(xGeneral.Attributes[7].Value);

                //List of Bar
                XmlNode xBars = xNode.ChildNodes[1];
                // Bars are appended to the existing list, which Load does not clear, so loading
                // into a definition that already has bars adds to them.
                foreach (XmlNode xBar in xBars.ChildNodes)
                {
                    //Since Channels not known at this stage, select specific Channel by Variable!
                    HistoBar bar = new HistoBar(xBar.Name);

                    bar.BarColor = Color.FromName(xBar.Attributes[0].Value);
                    bar.ScaleMax = Convert.ToDouble(xBar.Attributes[1].Value.Replace(separator, originalSeparator));
                    bar.ScaleMin = Convert.ToDouble(xBar.Attributes[2].Value.Replace(separator, originalSeparator));
                    bar.Show = Convert.ToBoolean(xBar.Attributes[3].Value);
                    bars.Add(bar);
                }
            }
            catch (Exception ex)
            {
                // Anything parsed before the error stays set, including bars already added.
                Intern.HTErrorHandler.Show(ex);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Fills RangesCount for every bar; new arrays are made on each call, so the counts start
        /// from zero every time.
        /// </summary>
        public void Disperse()
        {

            // With zero sections both branches below would divide by zero.
            if (noSections == 0) return;
            if (!fromMWC)
            {
                foreach (HistoBar bar in bars)
                {
                    double min = Double.MaxValue;
                    double max = Double.MinValue;

                    bar.RangesCount = new int[noSections];
                    bar.RangesEndValue = new double[noSections];
                    bar.RangesStartValue = new double[noSections];

                    if (bar.Channel.Min < min) min = bar.Channel.Min;
                    if (bar.Channel.Max > max) max = bar.Channel.Max;
                    // The section bounds come from the bar's own ScaleMin and ScaleMax.
                    min = bar.ScaleMin;
                    max = bar.ScaleMax;
                    // Example: ScaleMin 0, ScaleMax 100 and 5 sections give a width of 20 and
                    // sections starting at 0, 20, 40, 60 and 80.
                    bar.RangeValue = (max - min) / noSections;

                    for (int i = 0; i < noSections; i++)
                    {
                        // Start and end use the same formula, so the end of one section equals the
                        // start of the next exactly and no value falls into a gap.
                        bar.RangesStartValue[i] = min + (i * bar.RangeValue);
                        bar.RangesEndValue[i] = min + ((i + 1) * bar.RangeValue);
                    }

                    // Each Y value is tested against every section: all but the last are half-open
                    // and the last includes its end. With 0 to 100 in 5 sections, 20 counts in the
                    // second section, 100 in the fifth, and values below 0 or above 100 in none.
                    for (int j = 0; j < bar.Channel.NoRecords; j++)
                    {
                        for (int i = 0; i < noSections; i++)
                        {
                            if (i < noSections - 1) //contains all values except the open right
                            {
                                if (bar.Channel.YValues[j] >= bar.RangesStartValue[i] && bar.Channel.YValues[j] < bar.RangesEndValue[i])
                                    bar.RangesCount[i]++;
                            }

                            else //contains all values from rangestart up to maximum
                                if (bar.Channel.YValues[j] >= bar.RangesStartValue[i] && bar.Channel.YValues[j] <= bar.RangesEndValue[i])
                                    bar.RangesCount[i]++;
                        }
                    }
                }
            }
            else
            {
                foreach (HistoBar bar in Bars)
                {
                    // In this branch the start and end arrays are only allocated and stay at zero;
                    // only the counts are filled.
                    bar.RangesCount = new int[NoSections];
                    bar.RangesEndValue = new double[NoSections];
                    bar.RangesStartValue = new double[NoSections];
                }


                // Integer division splits the matrix classes into equal groups per section.
                // Example: 23 classes and 5 sections give 4 classes each, section 2 sums classes 8
                // to 11, and classes 20 to 22 are not counted.
                int parts = this.MWCReader.MaxXClasses / NoSections;
                for (int part = 0; part < NoSections; part++)
                    for (int subpart = 0; subpart < parts; subpart++)
                    {
                        int next = subpart + (parts * part); //shows index of actual part
                        // The bar index doubles as the matrix row, so the bar order must match the
                        // reader's rows; each cell is truncated to int before it is added.
                        for (int barref = 0; barref < Bars.Count; barref++)
                            Bars[barref].RangesCount[part] += (int)this.MWCReader.Matrix[barref, next];
                    }
                
            }
        }
        #endregion


    }

   
}
