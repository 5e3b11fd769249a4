/*
 * Holds the settings of one classification: method, class counts and value ranges for the x, y and
 * z axes, units and labels, the class-count matrices, and the look of bars, panels and axes. Save
 * and Load write and read the settings as XML through XmlSerializer. The filename constructor and
 * SaveAsMWC go through MWCReader instead, for class-count files. The matrices and per-channel
 * arrays are marked XmlIgnore, so they stay out of that XML; SaveMatrixXML and SetMatrixByXML
 * carry the matrix list separately. Copy moves settings between instances by reference, and Clone
 * then gives the copy its own bar, panel and axis objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using HTClassification;
using System.Drawing;

namespace Hydrocom6.Data
{
    /// <summary>
    /// Klasseninformationen für die HTClassification
    /// </summary>
    [Serializable]
    public class Classifications
    {
        private string name = " ";
        private bool isDemo = false;
        private bool disableRefresh = false;

        private HTClassification.HTClassification.MVS_CALC mvsCalculation = HTClassification.HTClassification.MVS_CALC.Value;
        private HTClassification.HTClassification.CLASSMETHOD method = HTClassification.HTClassification.CLASSMETHOD.Histogramm3D;
        private HTClassification.HTClassification.CLASSWIDTH classWidth = HTClassification.HTClassification.CLASSWIDTH.SQRT;
        private HTClassification.HTClassification.CLASSSCALE classScale = HTClassification.HTClassification.CLASSSCALE.Arithmetic;
        private string methodName = Hydrocom6.Resources.RMeasurement.Histogram3D;
        private bool standardisation = false;
        private int xNumberClass = 5;
        /// <summary>
        /// Per-channel variable names, kept beside xStartvalues, xEndvalues and xUnits. Search
        /// reads indexes 0 to NoChannels-1 of this array and of xUnits, so both need at least
        /// NoChannels entries.
        /// </summary>
        private string[] xVariables=new string[]{" "};
        private float[] xStartvalues=new float[1];
        private float[] xEndvalues=new float[]{100};
        private string[] xUnits=new string[]{" "};
        private float xStartvalue = 0;
        private float xEndvalue = 100;
        private string xUnit = " ";
        private string xVariable = " ";

        /// <summary>
        /// Number of channels. It sizes the first dimension of each matrix built by SetMatrixByXML
        /// and bounds the loops in Search and SaveMatrixXML.
        /// </summary>
        private int noChannels = 1;
        private string channelsDescr = " ";
        /// <summary>
        /// Selects which row of each class-count matrix CreateControlmatrix takes for the control
        /// matrix.
        /// </summary>
        private int channelIndex = 0;
        private string date = " ";

        private int yNumberClass = 5;
        private float yStartvalue = 0;
        private float yEndvalue = 100;
        private string yUnit = " ";
        private string yVariable = " ";
        

        private int zNumberClass = 5;
        private HTClassification.HTClassification.Z_VALUE_TYPE zValueType = HTClassification.HTClassification.Z_VALUE_TYPE.Count;
        private float zStartvalue = 0;
        private float zEndvalue = 100;
        private bool zScaleAuto = true;
        private string zUnit = " ";
        
        private string title = " ";
        private string propertieFile = " ";

        private bool isMWF = false;
        /// <summary>
        /// List of class-count matrices indexed [channel, class]. CreateControlmatrix reads one
        /// entry per Y class.
        /// </summary>
        private List<double[,]> mwcMatrixe = new List<double[,]>();
        private double[,] controlMatrix;

        private string instrument = " ";
        private string serialNumber = " ";
        private string mwcFile = " ";
        private BarMatrix.MatrixStyles barStyles = BarMatrix.MatrixStyles.Standard;
        /// <summary>
        /// Appearance objects. Copy shares these between instances, while Clone replaces them with
        /// copies of their own.
        /// </summary>
        private HTClassificationBars bar = new HTClassificationBars();

        private HTClassificationPanels rearPanel = new HTClassificationPanels();
        private HTClassificationPanels bottomPanel = new HTClassificationPanels();
        private HTClassificationPanels leftPanel = new HTClassificationPanels();
  
        private HTClassificationAxis xAxis = new HTClassificationAxis();
        private HTClassificationAxis yAxis = new HTClassificationAxis();
        private HTClassificationAxis zAxis = new HTClassificationAxis();
        private HTClassificationAxis tAxis = new HTClassificationAxis();

        /// <summary>
        /// Sets the default look: the bottom panel background stored as a colour name, axis title
        /// sizes, and a grid value of 5 for the X, Y and Z axes. Clone builds on this constructor,
        /// so fields that Copy leaves out keep these defaults in a clone.
        /// </summary>
        internal Classifications()
        {
           
            bottomPanel.BackColor = Color.WhiteSmoke.Name;
            zAxis.TitleSize = 14;
            xAxis.TitleSize = 12;
            yAxis.TitleSize = 14;
            zAxis.TitleSize = 14;
            tAxis.TitleSize = 14;
            this.XAxis.Grid = this.YAxis.Grid = this.ZAxis.Grid = 5;
        }


        /// <summary>
        /// Fills the instance from a class-count file read by MWCReader, copying its Definition
        /// field by field. When the file does not exist, nothing is read and only the field
        /// initializers apply. This constructor does not run the parameterless one, so the default
        /// look set there is absent.
        /// </summary>
        internal Classifications(string filename)
        {

            if (File.Exists(filename))
            {
                MWCReader reader = new MWCReader(filename, false);
                Copy(reader.Definition, this);
                this.controlMatrix = reader.Definition.ControlMatrix;
                this.mwcMatrixe = reader.Definition.MWCMatrixe;

            }
        }

        

        /// <summary>
        /// Collects a "label : value" line for each field whose text contains key, using the
        /// localised labels from RMeasurement. Matching is case-sensitive substring matching, so an
        /// empty key matches every field. The channel count is matched on its decimal text: with
        /// NoChannels 12, the key "2" yields the channel-number line. Each channel adds a line for
        /// its variable and for its unit when they match.
        /// </summary>
        internal ArrayList Search(string key)
        {
            ArrayList results = new ArrayList();

            if (instrument.Contains(key)) results.Add(Hydrocom6.Resources.RMeasurement.Instrument + " : " + instrument);
            if (serialNumber.Contains(key)) results.Add(Hydrocom6.Resources.RMeasurement.Serial_No + " : " + serialNumber);
            if (this.name.Contains(key)) results.Add(Hydrocom6.Resources.RMeasurement.Name_Measurement + " : " + name);
            if (this.mwcFile.Contains(key)) results.Add(Hydrocom6.Resources.RMeasurement.Name + " : " + mwcFile);
            if (Date.Contains(key)) results.Add(Hydrocom6.Resources.RMeasurement.Date + " : " + this.Date);

            if (this.NoChannels.ToString().Contains(key)) results.Add(Hydrocom6.Resources.RMeasurement.Channel_No + " : " + this.NoChannels.ToString());
            if (this.channelsDescr.Contains(key)) results.Add(Hydrocom6.Resources.RMeasurement.Channels + " : " + this.channelsDescr);
            if (this.methodName.Contains(key)) results.Add(Hydrocom6.Resources.RMeasurement.Method + " : " + this.methodName);
            // Throws IndexOutOfRangeException when XVariables or XUnits hold fewer than NoChannels
            // entries, for example after NoChannels is raised without resizing them.
            for (int i = 0; i < this.NoChannels; i++)
            {
                if (this.xVariables[i].Contains(key)) results.Add(Hydrocom6.Resources.RMeasurement.Variable + " : " + this.xVariables[i]);

                if (this.xUnits[i].Contains(key)) results.Add(Hydrocom6.Resources.RMeasurement.Unit + " : " + this.xUnits[i].ToString());
            }
            


            return results;
        }
        /// <summary>
        /// Hands this instance to MWCReader as its Definition and returns whether MWCReader saved
        /// it.
        /// </summary>
        internal bool SaveAsMWC(string filename)
        {
            MWCReader readerMwc = new MWCReader();
            readerMwc.Definition = this;
            return readerMwc.Save(filename);
        }
        /// <summary>
        /// Writes the settings as UTF-16 XML to filename, deleting any existing file first. If the
        /// writer cannot be created, the error is shown and false is returned.
        /// </summary>
        internal bool Save(string filename)
        {

            if (File.Exists(filename)) File.Delete(filename);
            XmlTextWriter xw = null;
            try
            {
                xw = new XmlTextWriter(filename, Encoding.Unicode);
                return this.Save(xw, true);
                
            }
            catch (Exception ex)
            {
                if (xw != null) xw.Close();
                Hydrocom6.Intern.HTErrorHandler.Show(ex);
                return false;
            }
        }
        /// <summary>
        /// Serializes every public read/write property not marked XmlIgnore into xw. With doClose
        /// false the writer stays open so the caller can keep writing. On an exception the writer
        /// is closed whatever doClose says, the error is shown and false is returned.
        /// </summary>
        public bool Save(XmlTextWriter xw, bool doClose)
        {
            try
            {

                XmlSerializer ser = new XmlSerializer(typeof(Classifications));
                ser.Serialize(xw, this);
                if(doClose)xw.Close();
                return true;
            }
            catch (Exception ex)
            {
                Hydrocom6.Intern.HTErrorHandler.Show(ex);
                xw.Close();
                return false;
            }
        }

        /// <summary>
        /// Returns false without a message when the file is missing. After a successful read,
        /// PropertieFile is set to filename, replacing the value stored in the file, so it names
        /// the path the settings were loaded from.
        /// </summary>
        internal bool Load(string filename)
        {
            
            if (!File.Exists(filename))
                return false;
             
            XmlReader r = null;
            r = XmlReader.Create(filename);
            
            // Load(XmlReader) closes the reader on both success and failure, so it is not closed
            // here.
            bool ret = Load(r);
            if (ret)
            {
                this.PropertieFile = filename;
            }

            return ret;
        }
        /// <summary>
        /// Writes the matrix list as a Matrix element holding one XClasses child per matrix. Each
        /// XClasses holds one ChannelN element per channel, carrying attributes Value0 to
        /// Value(YNumberClass-1). With two matrices, 2 channels and 3 Y classes, this gives two
        /// XClasses, each with Channel0 and Channel1 holding three values. Each matrix must be at
        /// least NoChannels by YNumberClass, and values use the current culture's number format.
        /// </summary>
        internal void SaveMatrixXML(XmlWriter xw)
        {
            xw.WriteStartElement("Matrix");
            foreach (double[,] matrix in this.mwcMatrixe)
            {
                xw.WriteStartElement("XClasses");
                for (int i = 0; i < noChannels; i++)
                {
                    xw.WriteStartElement("Channel" + i.ToString());
                    for (int j = 0; j < this.yNumberClass; j++)
                        xw.WriteAttributeString("Value" + j.ToString(), matrix[i, j].ToString());
                    // WriteFullEndElement writes an explicit closing tag even when an element has
                    // no attributes or children, keeping the nesting that SetMatrixByXML walks.
                    xw.WriteFullEndElement();
                }
                xw.WriteFullEndElement();
            }
            xw.WriteFullEndElement();
        }
        /// <summary>
        /// Rebuilds the matrix list from an element written by SaveMatrixXML, making one matrix per
        /// child node. NoChannels and YNumberClass must already hold their saved values, because
        /// they fix each matrix's size. Extra channel nodes or attributes throw, while missing ones
        /// leave zeros. Attributes are taken by position rather than by name and are parsed in the
        /// current culture, which must match the culture used when writing.
        /// </summary>
        internal void SetMatrixByXML(XmlNode xNode)
        {
            this.mwcMatrixe = new List<double[,]>();
            foreach (XmlNode node in xNode.ChildNodes)
            {
                double[,] matrix=new double[noChannels, yNumberClass];
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    for (int j = 0; j < node.ChildNodes[i].Attributes.Count; j++)
                        matrix[i, j] = double.Parse(node.ChildNodes[i].Attributes[j].Value);

                }
                this.mwcMatrixe.Add(matrix);
            }
        }
        /// <summary>
        /// Deserializes a full instance from xr and copies it into this one, taking over its bar,
        /// panel, axis and matrix objects by reference. The reader is closed in every case. If
        /// deserialization fails, the error is shown, false is returned and this instance is left
        /// unchanged.
        /// </summary>
        internal bool Load(XmlReader xr)
        {
            try
            {
                
                XmlSerializer ser = new XmlSerializer(typeof(Classifications));
                Classifications tmp = new Classifications();
                tmp =(Classifications) ser.Deserialize(xr);
               
                Copy(tmp, this);

                this.PropertieFile = tmp.propertieFile;
                xr.Close();
                return true;
            }
            catch (Exception ex)
            {
                Hydrocom6.Intern.HTErrorHandler.Show(ex);
                xr.Close();
                return false;
            }
        }
        /// <summary>
        /// Builds ControlMatrix with one row per Y class and one column per X class. Row i is row
        /// ChannelIndex of MWCMatrixe[i], limited to its first XNumberClass values. For example,
        /// with YNumberClass 3, XNumberClass 4 and ChannelIndex 1, entry [2,3] comes from
        /// MWCMatrixe[2][1,3]. MWCMatrixe needs at least YNumberClass entries, each with more than
        /// ChannelIndex rows and at least XNumberClass columns, or an exception is thrown.
        /// </summary>
        internal void CreateControlmatrix()
        {
            double[,] conMatrix = new double[this.YNumberClass, this.XNumberClass];
            
            for(int i=0;i<this.YNumberClass;i++)
            {
           
                double[,] mwcMatrix = this.MWCMatrixe[i];
                for (int j = 0; j < this.XNumberClass; j++)
                {
                    conMatrix[i, j] = mwcMatrix[this.channelIndex,j];
                }
            }
            this.ControlMatrix = conMatrix;
           
        }
        internal bool LoadHeader(string filename)
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns an instance whose bar, panels and axes are independent copies, so changing the
        /// look of one does not affect the other. Matrices and per-channel arrays stay shared with
        /// this instance.
        /// </summary>
        internal Classifications Clone()
        {
            Classifications clone = new Classifications();
            Copy(this, clone);

            clone.Bar = this.Bar.Clone();
            clone.bottomPanel = this.bottomPanel.Clone();
            clone.rearPanel = this.rearPanel.Clone();
            clone.leftPanel = this.leftPanel.Clone();

            clone.xAxis = this.xAxis.Clone();
            clone.yAxis = this.yAxis.Clone();
            clone.zAxis = this.zAxis.Clone();
            clone.tAxis = this.tAxis.Clone();
            return clone;
            
            
        }
       
        /// <summary>
        /// Copies settings from one instance to another by plain assignment, so reference members
        /// such as matrices, arrays, bar, panels and axes end up shared. Method goes through its
        /// setter, which also sets the method name. Instrument, serial number, the Y and Z units
        /// and the demo and refresh flags are not copied and keep the target's values.
        /// </summary>
        private void Copy(Classifications from, Classifications to)
        {
            to.Method = from.Method;
            to.mvsCalculation = from.MVSCalculation;
            to.classWidth = from.ClassWidth;
            to.classScale = from.ClassScale;
            to.Standardisation = from.Standardisation;
            to.xNumberClass = from.XNumberClass;
            to.xEndvalue = from.XEndvalue;
            to.XEndvalues = from.XEndvalues;
            to.xStartvalue = from.XStartvalue;
            to.xStartvalues = from.XStartvalues;
            to.xVariable = from.xVariable;
            to.xVariables = from.XVariables;
            to.xUnits = from.XUnits;
            to.xUnit = from.xUnit;
            to.yEndvalue = from.YEndvalue;
            to.yNumberClass = from.YNumberClass;
            to.yStartvalue = from.YStartvalue;
            to.yVariable = from.YVariable;
            to.zEndvalue = from.ZEndvalue;
            to.zNumberClass = from.ZNumberClass;
            to.zStartvalue = from.ZStartvalue;
            to.zValueType = from.ZValueType;
            to.zScaleAuto = from.ZScaleAuto;
            to.title=from.Title;

            to.controlMatrix = from.ControlMatrix;
            to.mwcMatrixe = from.MWCMatrixe;
            to.date = from.Date;
            to.channelsDescr = from.ChannelsDescr;
            to.name = from.Name;
            to.isMWF = from.IsMWF;
            to.noChannels = from.NoChannels;
            to.channelIndex = from.ChannelIndex;
            to.mwcFile = from.MWCFile;
            to.propertieFile = from.PropertieFile;
            to.barStyles = from.BarStyles;
            to.bar = from.Bar;
            to.leftPanel=from.leftPanel;
            to.rearPanel = from.rearPanel;
            to.bottomPanel = from.bottomPanel;
            to.tAxis=from.tAxis;
            to.xAxis=from.xAxis;
            to.yAxis=from.yAxis;
            to.zAxis=from.zAxis;
           
        }
        
        
        public HTClassificationAxis TAxis
        {
            get
            {
                return tAxis;
            }
            set
            {
                tAxis = value;
            }
        }
        public HTClassificationAxis ZAxis
        {
            get
            {
                return zAxis;
            }
            set
            {
                zAxis = value;
            }
        }
        public HTClassificationAxis YAxis
        {
            get
            {
                return yAxis;
            }
            set
            {
                yAxis = value;
            }
        }
        public HTClassificationAxis XAxis
        {
            get
            {
                return xAxis;
            }
            set
            {
                xAxis = value;
            }
        }

        public HTClassificationPanels LeftPanel
        {
            get
            {
                return leftPanel;
            }
            set
            {
                leftPanel = value;
            }
        }
        public HTClassificationPanels BottomPanel
        {
            get
            {
                return bottomPanel;
            }
            set
            {
                bottomPanel = value;
            }
        }
        public HTClassificationPanels RearPanel
        {
            get
            {
                return rearPanel;
            }
            set
            {
                rearPanel = value;
            }
        }
        public HTClassificationBars Bar
        {
            get
            {
                return bar;
            }
            set
            {
                bar = value;
            }
        }
        public BarMatrix.MatrixStyles BarStyles
        {
            get
            {
                return barStyles;
            }
            set
            {
                barStyles = value;
            }
        }
        public string MWCFile
        {
            get
            {
                return mwcFile;
            }
            set
            {
                mwcFile = value;
            }
        }
        public string YVariable
        {
            get
            {
                return yVariable;
            }
            set
            {
                yVariable = value;
            }
        }
        public string XVariable
        {
            get
            {
                return xVariable;
            }
            set
            {
                xVariable = value;
            }
        }
        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
            }
        }
        public string Instrument
        {
            get
            {
                return instrument;
            }
            set
            {
                instrument = value;
            }
        }

        public string MethodName 
        {
            get 
            { 
                return methodName; 
            }
            set
            {
                methodName = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string ChannelsDescr
        {
            get
            {
                return channelsDescr;
            }
            set
            {
                channelsDescr = value;
            }
        }

        public string Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }
        /// <summary>
        /// Changing this does not resize XVariables, XUnits or the matrices, yet Search and the
        /// matrix XML methods rely on those sizes matching it.
        /// </summary>
        public int NoChannels
        {
            get
            {
                return noChannels;
            }
            set
            {
                noChannels = value;
            }
        }
        /// <summary>
        /// Left out of XmlSerializer output; SaveMatrixXML and SetMatrixByXML persist this list
        /// instead.
        /// </summary>
        [XmlIgnore]
        public List<double[,]> MWCMatrixe
        {
            get
            {
                return mwcMatrixe;
            }
            set
            {
                mwcMatrixe = value;
            }
        }
        /// <summary>
        /// Not serialized. It starts as null and is filled by the MWC path or by
        /// CreateControlmatrix.
        /// </summary>
        [XmlIgnore]
        public double[,] ControlMatrix
        {
            get
            {
                return controlMatrix;
            }
            set
            {
                controlMatrix = value;
            }
        }

        public bool IsMWF
        {
            get
            {
                return isMWF;
            }
            set
            {
                isMWF = value;
            }
        }
        /// <summary>
        /// Serialized with the other settings, but Load(string) overwrites it with the path
        /// actually read.
        /// </summary>
        public string PropertieFile
        {
            get
            {
                return propertieFile;
            }
            set
            {
                propertieFile = value;
            }
        }
        public bool ZScaleAuto
        {
            get
            {
                return zScaleAuto;
            }
            set
            {
                zScaleAuto = value;
            }
        }
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }
        public float ZEndvalue
        {
            get
            {
                return zEndvalue;
            }
            set
            {
                zEndvalue = value;
            }
        }
        public float ZStartvalue
        {
            get
            {
                return zStartvalue;
            }
            set
            {
                zStartvalue = value;
            }
        }
        public float YEndvalue
        {
            get
            {
                return yEndvalue;
            }
            set
            {
                yEndvalue = value;
            }
        }
        public float YStartvalue
        {
            get
            {
                return yStartvalue;
            }
            set
            {
                yStartvalue = value;
            }
        }
        /// <summary>
        /// The per-channel arrays are XmlIgnore, so only the single values XEndvalue, XStartvalue,
        /// XVariable and XUnit reach the XML.
        /// </summary>
        [XmlIgnore]
        public float[] XEndvalues
        {
            get
            {
                return xEndvalues;
            }
            set
            {
                xEndvalues = value;
            }
        }
        public float XEndvalue
        {
            get
            {
                return xEndvalue;
            }
            set
            {                
                xEndvalue = value;
            }
        }
        [XmlIgnore]
        public float[] XStartvalues
        {
            get
            {
                return xStartvalues;
            }
            set
            {

                xStartvalues = value;
            }
        }
        public float XStartvalue
        {
            get
            {
                return xStartvalue;
            }
            set
            {
                xStartvalue = value;
            }
        }
        [XmlIgnore]
        public string[] XVariables
        {
            get
            {
                return xVariables;
            }
            set
            {
                xVariables = value;
            }
        }
        [XmlIgnore]
        public string[] XUnits
        {
            get
            {
                return xUnits;
            }
            set
            {
                xUnits = value;
            }
        }

        /// <summary>
        /// The setter removes every degree sign, so "°C" is stored as "C". This also happens when
        /// XmlSerializer sets the value during loading, and a null value throws
        /// NullReferenceException.
        /// </summary>
        public string XUnit
        {
            get
            {
                return xUnit;
            }
            set
            {
                xUnit = value;
                xUnit = xUnit.Replace("°", "");
            }
        }
        /// <summary>
        /// Strips degree signs in the same way as XUnit.
        /// </summary>
        public string ZUnit
        {
            get
            {
                return zUnit;
            }
            set
            {
                zUnit = value;
                zUnit = zUnit.Replace("°", "");
            }
        }
        public int ChannelIndex
        {
            get
            {
                return channelIndex;
            }
            set
            {
                channelIndex = value;
            }
        }
        public HTClassification.HTClassification.Z_VALUE_TYPE ZValueType
        {
            get
            {
                return zValueType;
            }
            set
            {
                zValueType = value;
            }
        }
        public int ZNumberClass
        {
            get
            {
                return zNumberClass;
            }
            set
            {
                zNumberClass = value;
            }
        }
        public int YNumberClass
        {
            get
            {
                return yNumberClass;
            }
            set
            {
                yNumberClass = value;
            }
        }
        /// <summary>
        /// Strips degree signs in the same way as XUnit, including during deserialization.
        /// </summary>
        public string YUnit
        {
            get
            {
                return yUnit;
            }
            set
            {
                yUnit = value;
                yUnit = yUnit.Replace("°", "");
            }
        }
        public int XNumberClass
        {
            get
            {
                return xNumberClass;
            }
            set
            {
                xNumberClass = value;
            }
        }
        public bool Standardisation
        {
            get
            {
                return standardisation;
            }
            set
            {
                standardisation = value;
            }
        }
        /// <summary>
        /// The setter also sets MethodName to the localised label for FromTo, Histogramm3D and
        /// MeanValueSpread. Any other value leaves MethodName as it was.
        /// </summary>
        public HTClassification.HTClassification.CLASSMETHOD Method
        {
            get
            {
                return method;
            }
            set
            {
                method = value;
                switch (method)
                {
                    case HTClassification.HTClassification.CLASSMETHOD.FromTo:
                        methodName = Hydrocom6.Resources.RMeasurement.FromTo;
                        break;
                    case HTClassification.HTClassification.CLASSMETHOD.Histogramm3D:
                        methodName = Hydrocom6.Resources.RMeasurement.Histogram3D;
                        break;
                    case HTClassification.HTClassification.CLASSMETHOD.MeanValueSpread:
                        methodName = Hydrocom6.Resources.RMeasurement.MeanValueSpread;
                        break;
                }
                                   
            }
        }

        public HTClassification.HTClassification.MVS_CALC MVSCalculation
        {
            get
            {
                return mvsCalculation;
            }
            set
            {
                mvsCalculation = value;
            }
        }

        /// <summary>
        /// Class-width rule and class scale of a class-count (.MWC) file, kept for MWCReader.
        /// </summary>
        public HTClassification.HTClassification.CLASSWIDTH ClassWidth
        {
            get
            {
                return classWidth;
            }
            set
            {
                classWidth = value;
            }
        }

        public HTClassification.HTClassification.CLASSSCALE ClassScale
        {
            get
            {
                return classScale;
            }
            set
            {
                classScale = value;
            }
        }

        /// <summary>
        /// Neither this flag nor IsDemo is copied by Copy. As a result, Clone gives both the value
        /// false, and Load keeps the instance's own values even though both flags are serialized.
        /// </summary>
        public bool DisableRefresh
        {
            get
            {
                return disableRefresh;
            }
            set
            {
                disableRefresh = value;
            }
        }

        public bool IsDemo
        {
            get
            {
                return isDemo;
            }
            set
            {
                isDemo = value;
            }
        }
    }
}
