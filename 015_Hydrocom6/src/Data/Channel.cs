using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Text;
using System.Xml;
using ZedGraph;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

using Hydrocom6.Intern;

namespace Hydrocom6.Data
{
    [Serializable]
	public class Channel
	{
        /// <summary>
        /// The percentage is reported in the range 0 to 100 and only when it changes.
        /// </summary>
        public delegate void ProgressHandler(byte procent);
        public event ProgressHandler OnProgressChanged;


		#region Properties

		/// <summary>
		/// Get or sets the Y-Unit of the channel to don't mix up different units 
        /// </summary>
        public SolnoNex.Unit UnitMatrix
        {
            get;set;
        }

        /// <summary>
        /// Get or sets the Online Smoothing rate. If it is 1 there is no online smoothing.
        /// </summary>
        public int OnlineSmoothrate
        {
            get { return onlineSmoothrate; }
            set
            {
                // A new rate greater than 1 starts with a new empty window, so values gathered
                // under an earlier rate are not mixed in.
                if (onlineSmoothrate != value)
                {
                    onlineSmoothrate = value;
                    if (onlineSmoothrate > 1)
                    {
                        isOnlineSmoothing = true;
                        onlineSmoothValues = new PointPairList();
                        onlineSmoothSum = new PointPair();
                    }
                    else
                    {
                        isOnlineSmoothing = false;
                        if (onlineSmoothValues != null) onlineSmoothValues.Clear();
                    }
                }
            }
        }

        public Boolean IsY2Axis
        {
            get { return isY2Axis; }
            set { if (isY2Axis != value) { isY2Axis = value; } }
        }


        /// <summary>
        /// Indes in der Yachsen-Liste
        /// </summary>
        public Int32 YAxisIndex
        {
            get { return yAxisIndex; }
            set { if (yAxisIndex != value) { yAxisIndex = value; } }
        }

        /// <summary>
        /// Binärdaten des Kanals als base64 verschlüsselt
        /// </summary>
        public string BinData
        {
            get { return binData; }
            set { if (binData != value) { binData = value; } }
        }

        /// <summary>
        /// Sind die X-Werte aufsteigend sortiert ?
        /// </summary>
        public bool SortedX
        {
            get { return sortedX; }
            set { if (sortedX != value) { sortedX = value; } }
        }

        
        public int MultiChannelIndex
        {
            get { return multiChannelIndex; }
            set { multiChannelIndex = value; }
        }

        public int NoMultiChannels
        {
            get { return noMultiChannels; }
            set { noMultiChannels = value; }
        }

        public bool IsMultiChannel
        {
            get { return isMultiChannel; }
            set { isMultiChannel = value; }
        }

        /// <summary>
        /// Contaings the Z-Values for the 3D-Plot.
        /// </summary>
        public double[] ZValues
        {
            get { return zValues; }
            set { zValues = value; }
        }

        /// <summary>
        /// Provides a wrapper around the existing points
        /// </summary>
        public FilteredPointList FilteredPoints
        {
            get { return filteredPoints; }
            set { filteredPoints = value; }
        }

        public double[] YValues
        {
            get { return yValues; }
            set { yValues = value; }
        }

        public double[] XValues
        {
            get { return xValues; }
            set { xValues = value; }
        }

        public bool IsUpper
        {
            get
            {
                return isUpper;
            }

            set
            {
                isUpper = value;
            }
        }

        /// <summary>
        /// Gets or sets the sort type
        /// </summary>
        public SortType SortType
        {
            get { return sortType; }
            set { sortType = value; }
        }

        /// <summary>
        /// Gets or sets a value, what value is a Fx-Graph
        /// </summary>
        public Boolean IsFx
        {
            get { return isFx; }
            set { isFx = value; }
        }

        /// <summary>
        /// Returns or sets true, if the channel is the result of a calcultuation with other channels
        /// </summary>
        public bool IsCalculated
        {
            get { return isCalculated; }
            set { isCalculated = value; }
        }


        /// <summary>
        /// Gets or sets the formula which is the basis for this channel
        /// </summary>
        public string Formula
        {
            get { return formula; }
            set { formula = value; }
        }

        /// <summary>
        /// Gets or sets the smoothed source channel
        /// </summary>
        public Channel SmoothParent
        {
            get { return smoothParent; }
            set { smoothParent = value; }
        }

        public Smoothdefinition SmoothDef
        {
            get { return smoothDef; }
            set { smoothDef = value; }
        }



		/// <summary>
		/// Get or sets a value that indicates that the channel is the X-Axis
		/// </summary>
		public bool IsXAxis
		{
			get{ return isXAxis; }
			set{ isXAxis = value; }
		}

		/// <summary>
		/// Gets or sets a value that indicates the channel mask o the original DDS5 file
		/// </summary>
		public ulong ChannelMask
		{
			get{ return channelMask; }
			set{ channelMask = value; }
		}

        
        /// <summary>
		/// 0-Channel has own scale
        /// 1-Channel has scales from other channels
		/// </summary>
		public int DisplayMode
		{
			get{ return displayMode; }
			set{	displayMode = value; }
		}
   		

		/// <summary>
		/// Returns a value that indicates that the channel is smoothed
		/// </summary>
		public bool IsSmooth
		{
			get{ return isSmooth; }
			set{ isSmooth = value; }
		}

		/// <summary>
		/// Gets or sets the slide value, which points the beginn of the channel before calculation
		/// </summary>
		public double SlideValue
		{
			get{ return slideValue; }
			set{ slideValue = value; }
		}
	
		/// <summary>
		/// Gets or sets the duration of the measurement
		/// </summary>
		public double Duration
		{
			get{ return duration; }
			set{ duration = value; }
		}

		/// <summary>
		/// Gets or sets the maximal scaling
		/// </summary>
		public double MaxScale
		{
			get{ return maxScale;}
			set{ maxScale = value;}
		}

		/// <summary>
		/// Gets or sets the minimal Scaling
		/// </summary>
		public double MinScale
		{
			get{ return minScale;}
			set{ minScale = value;}
		}

		public int NoRecords
		{
			get{
                // The point list takes precedence over the arrays when both exist.
                if (measurepoints != null)
                    return measurepoints.Count;
                else
                    return xValues.Length;
			}
		}

		/// <summary>
		/// Gets or sets the parent measurement 
		/// </summary>
		public Measurement Parent
		{
			get{ return parent;}
			set{ parent = value;}
		}


		/// <summary>
		/// Gets or sets a value that indicates that the Channel will displayed in the data table if true
		/// </summary>
		public bool ShowInTable
		{
			get{ return showInTable;}
			set{ showInTable = value;}
		}

		/// <summary>
		/// Gest or sets a value that indicates that all values of the channel are read
		/// </summary>
		public bool EOC
		{
			get{ return eofChannel;}
			set{ eofChannel = value;}
		}

		/// <summary>
		/// Gets or sets the index of the actual displayed measurepoint.
		/// </summary>
		public int ListIndex
		{
			get{ return listindex;}
			set
			{
				listindex = value;
                if (xValues != null)
                {
                    // An index past the last array record marks the channel as fully read.
                    if (listindex > xValues.Length - 1)
                        eofChannel = true;
                    else
                        eofChannel = false;
                }
			}
		}


		/// <summary>
		/// Gets or sets the description of the channel
		/// </summary>
		public string Description
		{
			get{ return description; }
			set{ description = value; }
		}



        /// <summary>
        /// original Description from file
        /// </summary>
        public string OrgDescription
        {
            get { return orgDescription; }
            set { orgDescription = value; }
        }



		/// <summary>
		/// Gets or sets the number of the measurement in an measurementserie
		/// </summary>
		public string Number
		{
			get{ return number;}
			set{ number= value;}
		}

		/// <summary>
		/// Gets or sets the width of the line, which defines the Channel in the display
		/// </summary>
		public byte Width
		{
			get{ return width;}
			set{ width= value;}
		}

		/// <summary>
		/// Gets or sets the style of the line, which defines the Channel in the display
		/// </summary>
		public DashStyle Style
		{
			get{ return style;}
			set{ style =value;}
		}
		
		/// <summary>
		/// Gets or sets the symbol of the channel in the display
		/// </summary>
		public SymbolType Symbol
		{
			get{ return symbol;}
			set{ symbol = value; }
		}
	
		/// <summary>
		/// Gets the square Means of the channel
		/// </summary>
		public double SquareMeans
		{
			get{ return squareMeans; }
			set{squareMeans = value;}
		}

		/// <summary>
		/// Gets the Arithmetical Means of the channel
		/// </summary>
		public double ArithMeans
		{
			get{ return arithMeans;}
			set{arithMeans =value;}
		}

		/// <summary>
		/// Gts the standard deviation of the channel
		/// </summary>
		public	double StandardDeviation
		{
			get{ return standardDeviation;}
			set{ standardDeviation = value;}
		}

		/// <summary>
		/// Gets the minimum value of the channel
		/// </summary>
		public double Min
		{
			get{ return min;}
			set{ min = value;}
		}

		/// <summary>
		/// Gets the maximum value of the channel
		/// </summary>
		public	double Max
		{
			get{ return max;}
			set{ max =value;}
		}

		/// <summary>
		/// Get the sum of all Y-Values of the channel
		/// </summary>
		public double TotalY
		{
			get{ return totalY; }
			set{ totalY =value;}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is time channel.
		/// </summary>
		/// <value><c>true</c> if this instance is time channel; otherwise, <c>false</c>.</value>
		public bool IsTimechannel
		{
			get{ return isTimechannel; }
			set{ isTimechannel =value; }
		}


		/// <summary>
		/// Gets or sets the linearizationtable of the channel of the logger
		/// </summary>
		public string Linearisationtable
		{
			get{ return linearizationtable;}
			set{ linearizationtable= value;}
		}

		/// <summary>
		/// Gets or sets a value that indicates that the Channel is lineraized
		/// </summary>
		public bool Linearisation
		{
			get{ return linearisation;}
			set{ linearisation =value;}
		}

		/// <summary>
		/// Gets or sets the adjustment of the filter used by the logger
		/// </summary>
		public string Filteradjustement
		{
			get{ return filteradjustement;}
			set{ filteradjustement =value;}
		}
		
		/// <summary>
		/// Gets or sets the failovervalue of the logger
		/// </summary>
		public string Zerocalibration
		{
			get{ return zerocalibration;}
			set{ zerocalibration = value;}
		}

		/// <summary>
		/// Gets or sets the measuringrange of the logger
		/// </summary>
		public string Range
		{
			get{ return range;}
			set{ range =value;}
		}


		/// <summary>
		/// Gets or sets the signal-type of the logger
		/// </summary>
		public string Signal
		{
			get{ return signal;}
			set{ signal=value;}
		}


		/// <summary>
		/// Gets or sets the scanrate of the logger
		/// </summary>
		public string IndScanrate
		{
			get{ return  indScanrate;}
			set{ indScanrate =value;}
		}

		/// <summary>
		/// Gets or sets a value that indicates that the channel is measured with S-Units
		/// </summary>
		public bool Isds
		{
			get{ return isds;}
			set{ isds = value;}
		}
		
		/// <summary>
		/// Gets or sets the variable name
		/// </summary>
		public string Variable
		{
			get{ return variable;}
			set{ variable= value;}
		}

		/// <summary>
		/// Gets or sets a value that indicates that the channel is visible in the display
		/// </summary>
		public bool Visible
		{
			get{ return visible;}
			set{ visible = value;}
		}

		/// <summary>
		/// Gets or sets the line color of the channel
		/// </summary>
		public Color Color
		{
			get{ return color;}
			set{ color = value;}
		}


		/// <summary>
		/// Gets or sets the name of the Unit
		/// </summary>
		public string Unit
		{
            get{ return unit;	}
			set{ unit= value; }
		}



        /// <summary>
        /// Gets or sets the measurepoints of the measurement
        /// </summary>
        public PointPairList Measurepoints
        {
            get { return measurepoints; }
            set { measurepoints = value; }
        }


        /// <summary>
        /// Gets a title of the channel.
        /// generates from description or the variable name and standard unit
        /// </summary>
        public string Title
        {
            get
            {
                // A blank or "-" description falls back to the variable. The unit is appended in
                // parentheses unless the description already contains it, e.g. "Pressure" and
                // "bar" give "Pressure (bar)".
                if (description.Trim() == "" || description.Trim() == "-")
                {
                    if (unit == "")
                        return variable;
                    else
                    {
                        return variable + " (" + unit.Trim() + ")";
                    }
                }
                else
                {
                    if (unit == "")
                        return description.Trim();
                    else
                    {
                        string myUnit = "(" + unit.Trim() + ")";
                        if (description.Contains(myUnit))
                            return description.Trim();
                        else
                            return description.Trim() + " " + myUnit;
                    }
                }
            }
        }


		#endregion


		#region Variable
        private PointPairList onlineSmoothValues;
        private PointPair onlineSmoothSum;
        private bool isOnlineSmoothing;
        private PointPairList measurepoints;
        private FilteredPointList filteredPoints;
        private Measurement parent;
        private double[] xValues;
        private double[] yValues;
        private double[] zValues;
        private bool isUpper;
        private string binData;
        private int onlineSmoothrate;
		/// <summary>
		/// Header strings default to a single space, the same value SetHeaderNotEmpty puts in place
		/// of empty strings.
		/// </summary>
		private string variable = " ";
		private string unit= " ";
		private string description= " ";
        private string orgDescription = " ";
		private bool isds = false;
		private string indScanrate = " ";
		private string signal = " ";
		private string range = " " ;
		private string zerocalibration = " ";
		private string filteradjustement = " ";
		private bool linearisation = false;
		private string linearizationtable = " ";
		private bool isTimechannel = false;
		/// <summary>
		/// NaN marks that no value has been seen yet. SetStatistic(double) replaces it with the
		/// first value.
		/// </summary>
		private double max = double.NaN;
		private double min = double.NaN;
		private double arithMeans = 0;
		private double squareMeans = 0;
		private double standardDeviation = 0;
		private double totalY = 0;
        private double productY = 1;
        private double totalSquareY = 0;
		private Color color = Color.Black;
		private SymbolType symbol = SymbolType.None;
        private DashStyle style = DashStyle.Solid;
		private byte width = 1;
		private bool visible = true;
		private int listindex = 0;
		private bool eofChannel = false;
		private string number = " ";
		private double maxScale = 100;
		private double minScale = 0;
		private bool showInTable = false;
		private double duration = 0;
		private double slideValue = 0;
		private bool isSmooth = false;
		private int displayMode = 0;
		private ulong channelMask = 0;
		private bool isXAxis = false;
		private Smoothdefinition smoothDef = null;			//Gibt die Parameter des Smooth-kanals an									
		private Channel smoothParent = null;		//Der Smoothkanal gibt eine Rückverweis vom geglätteten zum Ursprungskanal
		private bool isCalculated = false;
		private string formula = "";
        private SortType sortType = SortType.XValues;
        private bool isFx = false;
        private bool Smoothbreak = false;
        private bool isMultiChannel = false;
        private int noMultiChannels = 0;
        private int multiChannelIndex = 0;

        private bool sortedX = true;
        /// <summary>
        /// −1 stands for no Y axis assigned yet.
        /// </summary>
        private int yAxisIndex = -1;
        private bool isY2Axis = false;
		#endregion



		#region public

        /// <summary>
        /// Konstruktor für den Kanal
        /// </summary>
		public Channel()
		{
		}

        /// <summary>
        /// Konstruktor für die horzontale Liste 
        /// </summary>
        /// <param name="noRecords"></param>
		public Channel(long noRecords)
		{
			// Array storage of fixed size, filled by AddPoint through listindex.
			xValues = new double[noRecords];
			yValues = new double[noRecords];
		}

        /// <summary>
        /// Konstruktor für die vertikale Liste
        /// </summary>
        /// <param name="withList"></param>
		public Channel(bool withList)
		{
			// List storage that grows as points are added.
			measurepoints = new PointPairList();
		}


		/// <summary>
		/// Get the XValues dependig of the datastructure
		/// </summary>
		/// <returns>The Maximal X-VAlue</returns>
		public double GetMaxXValue()
		{
			if (xValues != null)
			{
                return this.XValues.Max() ;
			}
			else
			{
				// The point list is assumed to be sorted by X, since its last point is taken as
				// the maximum.
				return measurepoints[measurepoints.Count - 1].X;
			}
		}

		///<summary>
		///Set the variable of the Channel new without EDP-Identifier and special character
		///</summary>
		public static string SetVariable(string v)
		{
			string nv = v;
			// Two-character names get "3" inserted in the middle, e.g. "AB" gives "A3B".
			if (v.Length == 2)
			{
				string s = v.Substring(0, 1);
				nv = v.Substring(0, 1) + "3" + v.Substring(1, 1);
			}

			if (v.Length == 3)
			{
				int z = 2;
				// For three characters the middle digit is incremented, e.g. "P12" gives "P22". If
				// the middle character is no digit, TryParse leaves 0 and it becomes 1. A middle 9
				// becomes 10, so the name grows to four characters.
				int.TryParse(v.Substring(1, 1), out z);
				z++;
				nv = v.Substring(0, 1) + z.ToString() + v.Substring(2, 1);
			}

			return nv;
		}


		/// <summary>
		/// Override ToString Methode, which return the variable of the Channel
		/// </summary>
		/// <returns>The variable of the Channel</returns>
		public override string ToString()
		{
			return Variable;
		}


        /// <summary>
        /// Save the settings of the Channel 
        /// </summary>
        /// <param name="withData">true, if the data are saved too.</param>
        /// <returns></returns>
		public bool Save(bool withData)
		{
            XmlTextWriter xw =null;

            // The file name is built from the variable, so channels with the same variable share
            // one layout file. isUpper selects the second layout folder.
            string fName = General.DefLayoutFolder + variable + ".xml";
            if (isUpper) fName= General.DefLayoutFolderUpper + variable + ".xml";
            // An existing file is deleted first so the new layout fully replaces it.
            if (File.Exists(fName))
                File.Delete(fName);

            xw = new XmlTextWriter(fName, Encoding.UTF32);
            if (Save(xw, withData))
            {
                xw.Close();
                return true;
            }
            else
                return false;
		}

        /// <summary>
        /// Save the settings of the Channel 
        /// </summary>
        /// <param name="xw">XmlTextwriter, who saves the data</param>
        /// <param name="withData">true, if the data are saved too.</param>
        /// <returns></returns>
		public bool Save(XmlTextWriter xw, bool withData)
		{
			try
			{
				// The order of these attributes is the contract with Load(XmlNode, bool), which
				// reads them by index. New attributes may only be appended after IsY2Axis, and
				// none may be removed or reordered.
				xw.WriteStartElement("Channel");
                xw.WriteAttributeString("Version", General.Versionnumber.ToString());
				xw.WriteAttributeString("Variable", Variable);
				xw.WriteAttributeString("Description", Description);
				xw.WriteAttributeString("Color", Color.Name);
				xw.WriteAttributeString("Width", Width.ToString());
				xw.WriteAttributeString("Style", style.ToString());
				xw.WriteAttributeString("Symbol", symbol.ToString());
				xw.WriteAttributeString("MinScale", minScale.ToString());
				xw.WriteAttributeString("MaxScale", maxScale.ToString());
				xw.WriteAttributeString("IsTimeChannel", IsTimechannel.ToString());
				xw.WriteAttributeString("SlideValue", slideValue.ToString());
				xw.WriteAttributeString("IsCalculated", isCalculated.ToString());
				xw.WriteAttributeString("Formula", formula);
				xw.WriteAttributeString("ShowInTable", showInTable.ToString());
                xw.WriteAttributeString("Visible", visible.ToString());
                xw.WriteAttributeString("DecimalSeparator", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                xw.WriteAttributeString("IsSmooth", isSmooth.ToString());
                xw.WriteAttributeString("SortedX", sortedX.ToString());
                if(withData)
                {
                    this.SetDataToBinString();
                    xw.WriteAttributeString("Data", binData);
                }
                else
                    xw.WriteAttributeString("Data", "");
                xw.WriteAttributeString("Unit", unit);
                xw.WriteAttributeString("YAxisIndex", yAxisIndex.ToString());
				xw.WriteAttributeString("isFx", isFx.ToString());
			    xw.WriteAttributeString("IsY2Axis", isY2Axis.ToString());
				xw.WriteStartElement("Smooth");
				// A smoothed channel is written as a nested Channel element inside Smooth, so Save
				// recurses once for each level of smoothing.
				if (smoothDef != null)
				{
					xw.WriteAttributeString("Level", smoothDef.Level.ToString());
					xw.WriteAttributeString("Modus", smoothDef.Modus.ToString());
					smoothDef.SmoothChannel.Save(xw, withData);
				}
				xw.WriteEndElement();
				xw.WriteEndElement();
				return true;
			}
            catch (Exception ex)
            {
                // On failure the writer is closed here and the error is shown. Callers get false
                // instead of an exception.
                if (xw != null)
                    xw.Close();
				HTErrorHandler.Show(ex);
				return false;
            }
        }
        
        /// <summary>
        /// Load the settings of the Channel 
        /// </summary>
        /// <param name="withData">true, if the data are loaded too.</param>
        /// <returns></returns>
		public bool Load(bool withData)
		{
            XmlReader xReader = null;
            string fName = General.DefLayoutFolder + variable + ".xml";
            if (isUpper) fName = General.DefLayoutFolderUpper + variable + ".xml";

			if (!File.Exists(fName))
			{
				return false;
			}

			try
			{
				xReader = XmlReader.Create(fName);
                XmlDocument doc = new XmlDocument();
                doc.Load(fName);
                // The first node read is the Channel element that Save(bool) writes at the start
                // of the file.
                XmlNode node = doc.ReadNode(xReader);
                this.Load(node, withData);
				xReader.Close();
				return true;
			}
            catch (Exception e)
            {
                if (xReader != null) xReader.Close();
				HTErrorHandler.Show(e);
				return false;
			}
		}

        /// <summary>
        /// Load the settings of the Channel 
        /// </summary>
        /// <param name="xNode">XmlNote with the settings.</param>
        /// <param name="withData">true, if the data are loaded too.</param>
        public void Load(XmlNode xNode, bool withData)
        {
            try
            {
                // Numbers were written with the separator of the culture that saved the file. They
                // are rewritten to the current separator before parsing, e.g. "1,5" saved with ","
                // and read where "." is current becomes "1.5".
                string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string esep = sep;

                // Attributes are read by position, not by name, so this list must follow the write
                // order in Save: 0 Version (not read), 1 Variable, 2 Description, 3 Color, 4
                // Width, 5 Style, 6 Symbol, 7 MinScale, 8 MaxScale, 9 IsTimeChannel, 10
                // SlideValue, 11 IsCalculated, 12 Formula, 13 ShowInTable, 14 Visible, 15
                // DecimalSeparator, 16 IsSmooth, 17 SortedX, 18 Data, 19 Unit, 20 YAxisIndex, 21
                // isFx, 22 IsY2Axis. The count checks let files with fewer attributes load, with
                // the missing fields left unchanged.
                if (xNode.Attributes.Count > 15)
                    sep = xNode.Attributes[15].Value;

                variable = xNode.Attributes[1].Value;
                description = xNode.Attributes[2].Value;
                color = Color.FromName(xNode.Attributes[3].Value);
                // Colors that are neither known names nor ARGB hex values fall back to black.
                int argb;
                if (!color.IsKnownColor && int.TryParse(xNode.Attributes[3].Value, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out argb)) color = Color.FromArgb(argb);
                else if (!color.IsKnownColor) color = Color.Black;
                Width = Convert.ToByte(xNode.Attributes[4].Value);
                style = ComboBoxTemplates.GetDashStyle(xNode.Attributes[5].Value);
                symbol = GetSymboltype(xNode.Attributes[6].Value);
                minScale = Convert.ToDouble(xNode.Attributes[7].Value.Replace(sep, esep));
                maxScale = Convert.ToDouble(xNode.Attributes[8].Value.Replace(sep, esep));
                IsTimechannel = Convert.ToBoolean(xNode.Attributes[9].Value);
                slideValue = Convert.ToDouble(xNode.Attributes[10].Value.Replace(sep, esep));
                isCalculated = Convert.ToBoolean(xNode.Attributes[11].Value);
                formula = xNode.Attributes[12].Value;
                showInTable = Convert.ToBoolean(xNode.Attributes[13].Value);
                if (xNode.Attributes.Count > 14) Visible = Convert.ToBoolean(xNode.Attributes[14].Value);

                if (xNode.Attributes.Count > 16)
                {
                    isSmooth = bool.Parse(xNode.Attributes[16].Value);
                    // SortedX must be read before the data is decoded, because
                    // GetDataFromBinString uses it to choose between the arrays and the point
                    // list.
                    sortedX = bool.Parse(xNode.Attributes[17].Value);
                    if (withData)
                    {
                        binData = xNode.Attributes[18].Value;
                        if (binData != "")
                            GetDataFromBinString();
                    }
                    if (xNode.Attributes.Count > 19)
                    {
                        unit = xNode.Attributes[19].Value;
                        yAxisIndex = int.Parse(xNode.Attributes[20].Value);
						isFx = Boolean.Parse(xNode.Attributes[21].Value);
                    }

                    if (xNode.Attributes.Count > 22)
                    {
                        isY2Axis = Boolean.Parse(xNode.Attributes[22].Value);
                    }
                }
            }
            catch (Exception e)
            {
                HTErrorHandler.Show(e);
            }
        }
        

        /// <summary>
        /// Adding a PointPair to the Channel
        /// considering online smoothing
        /// </summary>
        /// <param name="x">X-Value</param>
        /// <param name="y">Y-Value</param>
		public void AddPoint(double x, double y)
		{
            // wenn noch online geglättet wird und die Zeit voll ist
            // muss der letzte Datensatz aus der Liste gelöscht werden

            try
            {
                // Online smoothing averages a sliding window of onlineSmoothrate points. The first
                // onlineSmoothrate inputs produce no point. With a rate of 3, the 4th input drops
                // the 1st from the window and stores the mean of inputs 2 to 4, and every later
                // input moves the window on by one.
                if (isOnlineSmoothing)
                {
                    onlineSmoothValues.Add(x, y, 0);
                    if (onlineSmoothValues.Count > onlineSmoothrate)
                    {
                        onlineSmoothValues.RemoveAt(0);
                        onlineSmoothSum.X = 0;
                        onlineSmoothSum.Y = 0;
                        foreach (PointPair item in onlineSmoothValues)
                        {
                            onlineSmoothSum.X += item.X;
                            onlineSmoothSum.Y += item.Y;
                        }

                        x = onlineSmoothSum.X / onlineSmoothrate;
                        y = onlineSmoothSum.Y / onlineSmoothrate;
                    }
                    else
                        // die gewünche Samplerate der Standabweichung ist noch nicht erreicht
                        // also muss der folgende Werte ausgelassen werden
                        return;
                }
    			
                if (measurepoints != null)
                {
                    // The Z value holds the 1-based position of the point in the list.
                    double i = measurepoints.Count + 1;
                    measurepoints.Add(x, y, i);
                }
                else
                {
                    // Array storage does not grow. The arrays must have been sized beforehand, as
                    // Channel(long) does, and listindex is the next free slot.
                    xValues[listindex] = x;
                    yValues[listindex] = y;
                    listindex++;
                }
            }
            catch (Exception ex)
            {
                int count = measurepoints != null ? measurepoints.Count : listindex;
                MessageBox.Show("Error bei " + count.ToString() + " Datensätzen");
                HTErrorHandler.Show(ex);
            }
		}

        /// <summary>
        /// Creates new filtered points,
        /// only used in not smoothed channnels
        /// to get an overview
        /// </summary>
        public void NewFilteredPoints()
        {
            // Only an existing overview is rebuilt, and only from the arrays, which must hold at
            // least one record.
            if (filteredPoints != null)
            {
                int anz = this.xValues.Length;
                this.FilteredPoints = new FilteredPointList(xValues, yValues);
                this.FilteredPoints.SetBounds(xValues[0], xValues[anz - 1], General.Mainoptions.NoFilterPoints);
            }
        }

        /// <summary>
        /// Kopiert alle Eigenschaften eines anderen Kanals in diesen über
        /// </summary>
        /// <param name="ch"></param>
        public void CopyTo(Channel ch)
        {
            ch.ArithMeans = arithMeans;
            ch.Color = color;
            ch.Description = Description;
            ch.Duration = duration;
            ch.Filteradjustement = Filteradjustement;
            ch.IndScanrate = indScanrate;
            ch.Isds = isds;
            ch.IsTimechannel = isTimechannel;
            ch.Linearisation = linearisation;
            ch.Linearisationtable = linearizationtable;
            // ListIndex goes through the setter, so EOC of the target is recomputed against the
            // target's own arrays.
            ch.ListIndex = listindex;
            ch.Max = max;
            ch.MaxScale = maxScale;
            ch.Min = min;
            ch.MinScale = minScale;
            ch.Number = number;
            ch.Parent = parent;
            ch.Range = range;
            ch.ShowInTable = showInTable;
            ch.Signal = signal;
            ch.SlideValue = slideValue;
            ch.SquareMeans = squareMeans;
            ch.StandardDeviation = standardDeviation;
            ch.Style = style;
            ch.Symbol = symbol;
            ch.Unit = unit;
            ch.Variable = variable;
            ch.Width = width;
            ch.Zerocalibration = zerocalibration;
            ch.sortType = sortType;

        }

        /// <summary>
        /// Clone a channel
        /// </summary>
        /// <returns>the cloned channel</returns>
        public Channel Clone()
		{
			Channel ch = new Channel();

            if (measurepoints != null)
                ch.Measurepoints = measurepoints.Clone();
 
            if (xValues != null)
            {
                ch.xValues = new double[xValues.Length];
                xValues.CopyTo(ch.XValues, 0);
            }

            if (yValues != null)
            {
                ch.yValues = new double[yValues.Length];
                yValues.CopyTo(ch.YValues, 0);
            }


            // When both arrays exist, the copy's point list and filtered overview are rebuilt from
            // the copied arrays, replacing any list cloned above.
            if (ch.yValues != null && ch.xValues != null)
            {
                ch.FilteredPoints =  new FilteredPointList(ch.XValues, ch.YValues);
                ch.FilteredPoints.SetBounds(ch.XValues[0], ch.XValues[ch.XValues.Length - 1], General.Mainoptions.NoFilterPoints);
                ch.measurepoints = new PointPairList(ch.XValues, ch.YValues);
            }


            // Smoothing, axis, formula, calculation and online-smoothing settings are not copied
            // to the clone. Parent is shared, not cloned.
            ch.ArithMeans = arithMeans;
			ch.Color = color;
			ch.Description = Description;
			ch.Duration = duration;
			ch.Filteradjustement = Filteradjustement;
			ch.IndScanrate = indScanrate;
			ch.Isds = isds;
			ch.IsTimechannel = isTimechannel;
			ch.Linearisation = linearisation;
			ch.Linearisationtable = linearizationtable;
			ch.ListIndex = listindex;
			ch.Max = max;
			ch.MaxScale = maxScale;
			ch.Min = min;
			ch.MinScale = minScale;
			ch.Number = number;
			ch.Parent = parent;
			ch.Range = range;
			ch.ShowInTable = showInTable;
			ch.Signal = signal;
			ch.SlideValue = slideValue;
			ch.SquareMeans = squareMeans;
			ch.StandardDeviation = standardDeviation;
			ch.Style = style;
			ch.Symbol = symbol;
			ch.Unit = unit;
			ch.Variable = variable;
			ch.Width = width;
			ch.Zerocalibration = zerocalibration;
            ch.sortType = sortType;
            ch.isFx = isFx;
            ch.sortedX = sortedX;

            return ch;
		}

        /// <summary>
        /// Clone a channel
        /// </summary>
        /// <returns>the cloned channel</returns>
        public Channel Clone(bool withoutData)
        {
            // This copies settings only. The new channel has no point data.
            Channel ch = new Channel();

            ch.ArithMeans = arithMeans;
            ch.Color = color;
            ch.Description = Description;
            ch.Duration = duration;
            ch.Filteradjustement = Filteradjustement;
            ch.IndScanrate = indScanrate;
            ch.Isds = isds;
            ch.IsTimechannel = isTimechannel;
            ch.Linearisation = linearisation;
            ch.Linearisationtable = linearizationtable;
            ch.ListIndex = listindex;
            ch.Max = max;
            ch.MaxScale = maxScale;
            ch.Min = min;
            ch.MinScale = minScale;
            ch.Number = number;
            ch.Parent = parent;
            ch.Range = range;
            ch.ShowInTable = showInTable;
            ch.Signal = signal;
            ch.SlideValue = slideValue;
            ch.SquareMeans = squareMeans;
            ch.StandardDeviation = standardDeviation;
            ch.Style = style;
            ch.Symbol = symbol;
            ch.Unit = unit;
            ch.Variable = variable;
            ch.Width = width;
            ch.Zerocalibration = zerocalibration;
            ch.sortType = sortType;
            ch.isFx = isFx;
            ch.sortedX = sortedX;

            return ch;
        }



        /// <summary>
        /// sorts the the values in rising order
        /// </summary>
		public void Sort(bool sortX)
		{
			if (sortX)
			{
				// X is overwritten with each record's position before Y is sorted with X as keys'
				// companion, so afterwards X holds the original index of each sorted Y value and
				// the original X values are lost. Example: Y {5,1,3} gives Y {1,3,5} and X
				// {1,2,0}.
				for (int i = 0; i <= xValues.Length - 1; i++)
				{
					xValues[i] = i;
				}
				Array.Sort(yValues, xValues);
                sortedX = true;
			}
			else
			{
                if (measurepoints == null)
                    measurepoints = new PointPairList(xValues, yValues);
                sortedX = false;
			}
		}

        /// <summary>
        /// Sorts only the point list, which must exist.
        /// </summary>
        public void Sort(SortType st)
        {
            measurepoints.Sort(st);
        }

        /// <summary>
        /// Swap the values of the channel 
        /// </summary>
        /// <param name="target">Target channel</param>
        /// <param name="column">the source column, 0 -value is X from source, 1- value is Y from source , 2 - Measurepoint of source</param>
        /// <returns>true, if successfull</returns>
		public bool Swap(Channel target, int column)
		{
			// Both channels must have the same point count. An unknown column leaves the target
			// unchanged but still returns true.
			if (measurepoints.Count != target.measurepoints.Count ) 
				return false;

            for (int i = 0; i < Measurepoints.Count; i++)
			{
				switch (column)
				{
					case 0:
						target.measurepoints[i].X = measurepoints[i].X;
						break;

					case 1:
						target.measurepoints[i].X = measurepoints[i].Y;
						break;

					case 2:
						target.measurepoints[i].X = measurepoints[i].Z;
						break;
				}
			} 
			return true;
		}

        /// <summary>
        /// swaps the Xvalues and the Yvalues for one channel
        /// </summary>
        /// <param name="fromChannel"></param>
        /// <returns></returns>
		public bool ReplaceXValues(Channel fromChannel)
		{
            if (measurepoints != null)
            {
                // In list storage the source Y values are taken by position. The arrays are
                // cleared afterwards, so the point list becomes the only data of the channel.
                for (int i = 0; i < measurepoints.Count; i++)
                {
                    measurepoints[i].X = measurepoints[i].Y;
                    measurepoints[i].Y = fromChannel.YValues[i];
                }
                xValues = null;
                yValues = null;
            }
            else
            {
                // This branch expects X to hold original indices as left by Sort(true). The old Y
                // becomes X, and the new Y is taken from fromChannel at that original index.
                // Example: X {1,2,0}, Y {1,3,5} and source Y {10,20,30} give X {1,3,5}, Y
                // {20,30,10}.
                if (xValues.Length == fromChannel.xValues.Length)
                {
                    double[] xValuesOrg = new double[xValues.Length];
                    xValues.CopyTo(xValuesOrg, 0);

                    for (int i = 0; i < xValuesOrg.Length; i++)
                    {
                        xValues[i] = yValues[i];
                        yValues[i] = fromChannel.yValues[(int)xValuesOrg[i]];
                    }
                }
                else
                    return false;

            }
            return true;
		}

        /// <summary>
        /// Berechnet die Statistischen Werte anhand übergebener Werte
        /// </summary>
        /// <param name="y">Y-Wert</param>
		public void SetStatistic(double y)
		{
			try
			{
				double no;
				if (xValues != null)
					no = xValues.Length;
				else
					no = measurepoints.Count;

				// These are running totals, but every mean is divided by the full record count
				// rather than the values added so far. So the results are only final after all
				// values of the channel have passed through. Example: Y 1,2,3 with 3 records give
				// mean 2, square mean sqrt(14/3) ≈ 2.160 and deviation sqrt(14/3 − 4) ≈ 0.816.
				totalY = totalY + y;
                // productY starts at 1 so the first value multiplies into it unchanged.
                productY = productY * y;
				totalSquareY = totalSquareY + Math.Pow(y, 2); 
				
				if (y > max || double.IsNaN(max)) max = y;	
				if (y < min || double.IsNaN(min)) min = y;
			
				arithMeans = totalY / no;
                squareMeans = Math.Pow(totalSquareY / no, 0.5);
				double a = totalSquareY / no;
				double b = Math.Pow(arithMeans, 2);
				// Abs keeps the square root defined when rounding makes E[y²] − mean² slightly
				// negative.
				standardDeviation = Math.Pow(Math.Abs(a - b), 0.5);

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message+"\n"+ex.StackTrace, "Unbehandelte Ausnahme", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return ;
			}
		}

        /// <summary>
        /// Berechnet die Statistischen Werte anhand einer Reihe bechnet sie
        /// </summary>
		public void SetStatistic()
		{
			try
			{
				// The sentinels let any real value replace them. If no value is found, they are
				// turned back into NaN below. Only min and max are reset here. The running totals
				// keep what earlier calls added.
				min = double.MaxValue;
                max = double.MinValue;
                // The arrays take precedence over the point list when both exist.
                if ((yValues != null) && (yValues.Length > 0))
                {
                    for (int i = 0; i < yValues.Length; i++)
                    {
                        if (yValues[i] < min) min = yValues[i];
                        if (yValues[i] > max) max = yValues[i];
                        this.SetStatistic(yValues[i]);
                    }

                }
                else
                {
                    if (measurepoints.Count > 0)
                    {

                        for (int i = 0; i < measurepoints.Count; i++)
                        {
                            if (measurepoints[i].Y < min) min = measurepoints[i].Y;
                            if (measurepoints[i].Y > max) max = measurepoints[i].Y;
                            this.SetStatistic(measurepoints[i].Y);
                        }
                    }
                }

                if (max == double.MinValue)
                    max = double.NaN;
                if (min == double.MaxValue)
                    min = double.NaN;



			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message+"\n"+ex.StackTrace, "Unbehandelte Ausnahme", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return ;
			}
        }

		/// <summary>
		/// Set the Index to the first value of the channel and returns a pointD with the Value
		/// </summary>
		/// <returns></returns>
		public PointD SetFirst()
		{
            // EOC is set at once for an empty channel, so read loops started from here do not run.
            listindex = 0;
                  
            if (xValues != null)
            {
                if (xValues.Length == 0)
                    eofChannel = true;
                else
                    eofChannel = false;

                return eofChannel ? new PointD(double.NaN, double.NaN) : new PointD(xValues[listindex], yValues[listindex]);
            }
            else
            {
                if (measurepoints.Count == 0)
                    eofChannel = true;
                else
                    eofChannel = false;

                return eofChannel ? new PointD(double.NaN, double.NaN) : new PointD(measurepoints[0].X, measurepoints[0].Y);
            }
		}

		/// <summary>
		/// Set the index to the last value of the channel and returns a PointD with the Value
		/// </summary>
		/// <returns></returns>
		public PointD ReadLast()
		{
            if ((xValues != null ? xValues.Length : measurepoints.Count) == 0) return SetFirst();
            if (xValues != null)
            {
                listindex = xValues.Length - 1;
                PointD result = new PointD(xValues[listindex], yValues[listindex]);
                // Stepping past the last record sets EOC while the index stays on the last record.
                // The smoothing loops rely on this to leave the channel at its end.
                this.SetNextIndex(1);
                return result;
            }
            else
            {
                listindex = measurepoints.Count - 1;
                PointD result = new PointD(measurepoints[listindex].X, measurepoints[listindex].Y);
                this.SetNextIndex(1);
                return result;
            }
		}


		/// <summary>
		/// Read the PointD and set the index to the next PointD
		/// </summary>
		/// <returns>The PointD</returns>
		public PointD ReadNext()
		{
            PointD result;
            if (xValues != null)
			    result = new PointD(xValues[listindex], yValues[listindex]);
            else
                result = new PointD(measurepoints[listindex].X, measurepoints[listindex].Y);

			
			SetNextIndex(1);
			return result;
		}

		///<summary>
		///Read the PointD and set the index to the next PointD
		///</summary>
		///<returns>the pointPari</returns>
		public PointPair ReadNextPointPair()
		{
            PointPair result;
            if (xValues != null)
			    result = new PointPair(xValues[listindex], yValues[listindex]);
            else
                result = measurepoints[listindex];

			SetNextIndex(1);
			return result;
        }



        /// <summary>
        /// Read the actual PointD
        /// </summary>
        /// <returns></returns>
        public PointD Read()
        {
            PointD result;

            if (xValues != null)
                result = new PointD(xValues[listindex], yValues[listindex]);
            else
                result = new PointD(measurepoints[listindex].X, measurepoints[listindex].Y);

            return result;
        }

		/// <summary>
		/// Read step records and smooth them to one point
		/// </summary>
		/// <param name="mm">see Valuemean</param>
		/// <param name="step">no of records</param>
		/// <returns></returns>
		public PointD ReadNext(General.MeanvalueModus mm, int step)
		{
			PointPairList newList = new PointPairList();
			double y = 0, x = 0;
			int actIndex = listindex;
			PointPair value = new PointPair();
			for (int i = 0; i < step; i++)
			{
				if (!eofChannel)
				{
					value = this.ReadNextPointPair();
					newList.Add(value);
					x = x + value.X;
					y = y + value.Y;
				}
			}

			PointD result = new PointD(double.NaN, double.NaN);

			// In Normal mode the index moves on by step records. Floating and Median reset it to
			// one past the window start, so each call slides the window by one record. EOC keeps
			// the value from reading, so a smoothing loop ends once a window has reached the last
			// record.
			switch (mm)
			{
				case General.MeanvalueModus.Normal:
					// If EOC was already set, nothing was read and 0/0 gives NaN for both
					// coordinates. A short final window is averaged over the records it did get.
					result = new PointD(x / newList.Count, y / newList.Count);
					break;

				case General.MeanvalueModus.Floating:
					listindex = actIndex + 1;
					// Windows with fewer than two records return the NaN point.
					if (newList.Count >= 2)
					{
						result = new PointD(x / newList.Count, y / newList.Count);
					}
					break;

				case General.MeanvalueModus.Median:
					try
					{
						listindex = actIndex + 1;
						if (newList.Count >= 2)
						{
							// The median is taken over Y only. X is still the mean of the window.
							// Example: Y 5,1,3,2 sort to 1,2,3,5, giving (2+3)/2 = 2.5. Y 4,1,7
							// give 4.
							newList.Sort(SortType.YValues);

							int ind = newList.Count / 2;
							if (newList.Count % 2 == 1)
							{
								result = new PointD(x / newList.Count, newList[ind].Y);
							}
							else
							{
								double hy = (newList[ind - 1].Y + newList[ind].Y) / 2;
								result = new PointD(x / newList.Count, hy);
							}
						}
					}
					catch { }
					break;
			}
			return result;
		}

        /// <summary>
        /// Read step records and skip them
        /// </summary>
        /// <param name="step">no of records</param>
        /// <returns></returns>
        public PointD ReadNext(int step)
        {
            PointD result;

            if (xValues != null)
                result = new PointD(xValues[listindex], yValues[listindex]);
            else
                result = new PointD(measurepoints[listindex].X, measurepoints[listindex].Y);

            this.SetNextIndex(step);
            return result;
        }


		/// <summary>
		/// Smooth the channel from start to end and return a pointlist with values
		/// </summary>
		/// <param name="mm">Modus of Smoothing</param>
		/// <param name="step">no of records</param>
		/// <returns>a pointlist with the smoothed values.</returns>
		public PointPairList Smooth(General.MeanvalueModus mm, int step)
		{
			PointPairList pp = new PointPairList();
			PointD tp;
			byte procentold = 100;

			PointD value = this.SetFirst();
			while (!eofChannel)
			{
				tp = this.ReadNext(mm, step);
				if (tp.X != double.NaN)
					pp.Add(tp.X, tp.Y);
				this.SetProcent(listindex, NoRecords - step, ref procentold);
			}
			value = this.ReadLast();
			return pp;
		}


		/// <summary>
		/// Smooth the channel from start to end and fill the smoothChannel with smoothed values
		/// </summary>
		/// <param name="mm">Modus of Smoothing</param>
		/// <param name="step">no of records</param>
		/// <param name="smoothChannel">the channel receiving the smoothed values.</param>
		public void Smooth(General.MeanvalueModus mm, int step, Channel smoothChannel)
		{
            // Channels that keep only a point list are smoothed into the point list of the target
            // channel instead of its arrays.
            if (xValues == null && measurepoints != null)
            {
                SmoothByMeasurepointlist(mm, step, smoothChannel);
            }
            else
            {


                // Smoothbreak is cleared before and after a run, so a stop request only ends the
                // run in progress.
                Smoothbreak = false;


                PointD tp;
                byte procentold = 100;
                int counter = 0;
                List<double> Xvalues = new List<double>();
                List<double> Yvalues = new List<double>();
                PointD value = this.SetFirst();
                while (!eofChannel)
                {
                    tp = this.ReadNext(mm, step);
                    if (tp.X != double.NaN)
                    {
                        Xvalues.Add(tp.X);
                        Yvalues.Add(tp.Y);
                        counter++;

                        // Application.DoEvents nur alle 100 werte , um Performance zu steigern
                        if (counter % 100 == 0)
                            Application.DoEvents();

                        if (Smoothbreak)
                        {
                            break;
                        }
                    }
                    this.SetProcent(listindex, NoRecords - step, ref procentold);
                }

                Smoothbreak = false;

                // The smoothed arrays are sized to the number of points produced, and the filtered
                // overview of the target is rebuilt from them.
                smoothChannel.xValues = new double[counter];
                smoothChannel.yValues = new double[counter];
                Xvalues.CopyTo(smoothChannel.xValues);
                Yvalues.CopyTo(smoothChannel.yValues);

                smoothChannel.FilteredPoints = new FilteredPointList(smoothChannel.XValues, smoothChannel.YValues);
                smoothChannel.FilteredPoints.SetBounds(smoothChannel.XValues[0], smoothChannel.XValues[smoothChannel.XValues.Length - 1], General.Mainoptions.NoFilterPoints);

                value = this.ReadLast();
            }
		}




        /// <summary>
        /// Smooth the values and save it to the measurepointlist of the smooth channel
        /// </summary>
        /// <param name="mm"></param>
        /// <param name="step"></param>
        /// <param name="smoothChannel"></param>
        public void SmoothByMeasurepointlist(General.MeanvalueModus mm, int step, Channel smoothChannel)
        {
            PointD tp;
            byte procentold = 100;
            int counter = 0;

            this.Smoothbreak = false;
            // The target's existing points are cleared first. Its Z values count the smoothed
            // points from 0.
            smoothChannel.measurepoints.Clear();


            PointD value = this.SetFirst();
            while (!eofChannel)
            {
                tp = this.ReadNext(mm, step);
                if (tp.X != double.NaN)
                {
                    smoothChannel.measurepoints.Add(tp.X, tp.Y, counter);
                    counter++;

                    // Application.DoEvents nur alle 100 werte , um Performance zu steigern
                    if (counter % 100 == 0)
                        Application.DoEvents();

                }

                if (Smoothbreak)
                {
                    break;
                }

                this.SetProcent(listindex, NoRecords - step, ref procentold);
            }

            Smoothbreak = false;

          
            value = this.ReadLast();
        }


		public void StopSmoothing()
		{
			// This only sets a flag. The running smoothing loop checks it after its next point.
			Smoothbreak = true;
		}

		/// <summary>
		/// Get the symboltype from a string 
		/// </summary>
		/// <param name="name">name of the symboltype</param>
		/// <returns></returns>
		public static SymbolType GetSymboltype(string name)
		{
			SymbolType symbol = SymbolType.None;

			switch (name)
			{
				case "None":
					symbol = SymbolType.None;
					break;
				case "Circle":
					symbol = SymbolType.Circle;
					break;
				case "Diamond":
					symbol = SymbolType.Diamond;
					break;
				case "HDash":
					symbol = SymbolType.HDash;
					break;
				case "Plus":
					symbol = SymbolType.Plus;
					break;
				case "Square":
					symbol = SymbolType.Square;
					break;
				case "Star":
					symbol = SymbolType.Star;
					break;
				case "Triangle":
					symbol = SymbolType.Triangle;
					break;
				case "TriangleDown":
					symbol = SymbolType.TriangleDown;
					break;
				case "VDash":
					symbol = SymbolType.VDash;
					break;
				case "XCross":
					symbol = SymbolType.XCross;
					break;
			}
			return symbol;
		}


		/// <summary>
		/// Get the symboltype as a string 
		/// </summary>
		/// <param name="symbol">symbol type </param>
		/// <returns></returns>
		public static String GetSymbolname(SymbolType symbol)
		{
			switch (symbol)
			{
				case SymbolType.None:
					return "None";
				case SymbolType.Circle:
					return "Circle";
				case SymbolType.Diamond:
					return "Diamond";
				case SymbolType.HDash:
					return "HDash";
				case SymbolType.Plus:
					return "Plus";
				case SymbolType.Square:
					return "Square";
				case SymbolType.Star:
					return "Star";
				case SymbolType.Triangle:
					return "Triangle";
				case SymbolType.TriangleDown:
					return "TriangleDown";
				case SymbolType.VDash:
					return "VDash";
				case SymbolType.XCross:
					return "XCross";
				default:
					return "None";
			}
		}

        public void AddX(double value)
        {
            if (xValues != null)
			{
                for (int i = 0; i < this.NoRecords; i++)
				{
					// Only the difference between the new and the previous slide value is applied,
					// so repeated calls do not add up. Example: slide 0 then AddX(5) shifts by 5,
					// and a later AddX(2) shifts by −3, leaving a net shift of 2.
					xValues[i] = xValues[i] + value - slideValue;
				}
			}
			else
			{
                if (measurepoints != null)
                    for (int i = 0; i < this.NoRecords; i++)
                        measurepoints[i].X = measurepoints[i].X + value - slideValue;
			}
			slideValue = value;
		}

        /// <summary>
        /// Smooth the Value of the actual position 
        /// skips the X-Value
        /// </summary>
        internal void SmoothMesurepoint()
        {
            try
            {
                if (measurepoints != null)
                {
                    if (listindex > 0 && listindex < measurepoints.Count - 1)
                    {
                        // Only inner records are replaced, by the mean of their two neighbours.
                        // The first and last records are left as they are. The parent measurement
                        // is then marked as no longer original.
                        this.measurepoints[listindex].Y = (this.measurepoints[listindex - 1].Y + this.measurepoints[listindex + 1].Y) / 2;
                        parent.IsOriginal = false;
                    }
                }
                else
                {
                    if (listindex > 0 && listindex < yValues.Length - 1)
                    {
                        yValues[listindex] = (yValues[listindex - 1] + yValues[listindex + 1]) / 2;
                        parent.IsOriginal = false;

                    }
                }
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }

        }


        /// <summary>
        /// Finds the nearest point.
        /// </summary>
        /// <param name="xValue">The X-Value we are looking for</param>
        /// <returns>a Pointpair with the x and y values, if the y-value couldn't be found, then it contains 2 double.NUlls</returns>
        public PointPair FindNearestPoint(double xValue)
        {
            PointPair value = new PointPair(double.NaN, double.NaN);
            if (xValues == null)
                return value;

            try
            {
                //Do we have a measurement without smoothing
                if (!IsFx && !isSmooth && slideValue == 0)  
                {
                    // ReadLast and SetFirst move listindex. It ends at the found record, or at 0
                    // when the index falls outside the channel.
                    double ptl = this.ReadLast().X;
                    double pth = this.SetFirst().X;

                    double r = ptl - pth;
                    double a = xValue - pth;

                    // The fast path assumes equally spaced X values and computes the index from
                    // the position of xValue in the X range. With first X 0, last X 10, 101
                    // records and xValue 2.34, the index is round(100 × 2.34 / 10) = 23.
                    int s = (int)((NoRecords - 1) * a / r);
                    // Als Korrektur wird noch getrundet 
                    s = (int)Math.Round(((NoRecords - 1) * a / r), 0);




                    if (s < NoRecords && s >= 0)
                    {
                        value.X = xValues[s];
                        value.Y = yValues[s];

                        this.listindex = s;
                    }

                    return value;
                }

                if (xValue > xValues[xValues.Length - 1])       //Is the X-Value higher than the end of the channel
                    return value;

                if (xValue < xValues[0])                        //Is the X-Value lower than the start of the channel
                    return value;

                int min = xValues.Length - 1;
                int max = min / 2;
                int mid = 0;
                // With fewer than three records the search is skipped and record 0 is used.
                // Passing true picks the nearer of the two records around xValue.
                if(max > 0)
                mid = this.SearchRecursive(0, max, min, xValue, true);

                this.listindex = mid;
                value = new PointPair(xValues[mid], yValues[mid]);


                return value;
            }
            catch
            {
                return value;
            }
        }

        /// <summary>
        /// Finds the exact xValue with its yValue at the point of xValue
        /// </summary>
        /// <param name="xValue">The X-Value we are looking for</param>
        /// <returns>a Pointpair with the x and y values, if the y-value couldn't be found, then it contains 2 double.NUlls</returns>
        public PointPair Find(double xValue)
        {
            PointPair value = new PointPair(double.NaN, double.NaN);
            if (xValues == null)
                return value;


            //Do we have a measurement without smoothing, 
            //wit the same scanrate
            if (!IsFx && !isSmooth && slideValue == 0 && parent.Scanrate != 0) 
            {
                double ptl = this.ReadLast().X;
                double pth = this.SetFirst().X;

                double r = ptl - pth;
                double a = xValue - pth;

                int i = (int)((NoRecords - 1) * a / r);
                // Als Korrektur wird noch getrundet 
                i = (int)Math.Round(((NoRecords - 1) * a / r), 0);


                if (i < NoRecords && i >= 0)
                {
                    PointPair lower = new PointPair(xValues[i], yValues[i]);
                    this.listindex = i;
                    if (xValue == xValues[i])
                        return lower;
                    else if (xValue > xValues[i])
                    {
                        // Beyond the first or last record the requested X is returned with Y left
                        // NaN.
                        if (i == NoRecords - 1)
                        {
                            value.X = xValue;
                        }
                        else
                        {

                            PointPair higher = new PointPair(xValues[i + 1], yValues[i + 1]);
                            double mB = (higher.Y - lower.Y) / (higher.X - lower.X);
                            value.X = xValue;
                            value.Y = (xValue - lower.X) * mB + lower.Y;
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            value.X = xValue;
                        }
                        else
                        {
                            PointPair higher = new PointPair(xValues[i - 1], yValues[i -1]);
                            double mB = (higher.Y - lower.Y) / (higher.X - lower.X);

                            value.X = xValue;
                            value.Y = (xValue - lower.X) * mB + lower.Y;
                        }
                    }
                }

                return value;
            }

            if (xValue > xValues[xValues.Length - 1])       //Is the X-Value higher than the end of the channel
                return value;
           
            if (xValue < xValues[0])                        //Is the X-Value lower than the start of the channel
                return value;

            int min = xValues.Length - 1;
            int max = min / 2;
            int mid = 0;
            if(max > 0)
            mid = this.SearchRecursive(0, max, min, xValue, false);

            this.listindex=mid;
            PointPair lower2 = new PointPair(xValues[mid], yValues[mid]);
            // The slow path interpolates between the record at or below xValue and the next one.
            // If that record is the last, both coordinates stay NaN.
            if (mid + 1 < NoRecords)
            {

                PointPair higher = new PointPair(xValues[mid + 1], yValues[mid + 1], mid);

                double mB = (higher.Y - lower2.Y) / (higher.X - lower2.X);
                value.X = xValue;
                value.Y = (xValue - lower2.X) * mB + lower2.Y;
            }
            return value;
        }

        /// <summary>
        /// Searchs the exact X-Value of a channel, which exists in a Meausepoint-List
        /// </summary>
        /// <param name="min">First data</param>
        /// <param name="middle">Half</param>
        /// <param name="max">Last data</param>
        /// <param name="list">The Measurepoint-List</param>
        /// <param name="xValue">Th xValue to search for</param>
        /// <returns></returns>
        private int SearchRecursive(int min, int middle, int max, PointPairList list, double xValue)
        {
            // This list-based search stops at index 0 or 1 and otherwise returns the record at or
            // below xValue. It needs the list sorted by X.
            if (middle == 1 || middle == 0)
                return middle;

            if (list[middle].X == xValue)
                return middle;

            if (list[middle].X > xValue)
            {
                if (list[middle - 1].X <= xValue)
                {
                    return middle - 1;
                }
                else
                {
                    max = middle;
                    middle = (min + middle) / 2;
                    return SearchRecursive(min, middle, max, list, xValue);
                }
            }
            else 
            {
                if (xValue < list[middle + 1].X)
                {
                    return middle;
                }
                else
                {
                    min = middle;
                    middle = (middle + max) / 2;
                    return SearchRecursive(min, middle, max, list, xValue);
                }


            }
        }

        /// <summary>
        /// This bisection needs xValues in ascending order. It returns the record at or below
        /// xValue, or, with skipToMeasurepoint, the nearer of the two records around it. Example:
        /// neighbours 2.0 and 3.0 with xValue 2.6 lie past the midpoint 2.5, so the upper one is
        /// taken.
        /// </summary>
        private int SearchRecursive(int min, int middle, int max, double xValue, bool skipToMeasurepoint)
        {
            if (middle==0)
                return middle;

            if (xValues[middle] == xValue)
                return middle;

            if (xValues[middle] > xValue)
            {
                if (xValues[middle - 1] <= xValue)
                {
                    if(skipToMeasurepoint)
                    {
                        double lzt = (xValues[middle] + xValues[middle - 1]) / 2;
                        if (xValue > lzt)
                            return middle;
                        else
                            return middle - 1;
                    }
                    else
                        return middle - 1;
                }
                else
                {
                    max = middle;
                    middle = (min + middle) / 2;
                    return SearchRecursive(min, middle, max, xValue, skipToMeasurepoint);
                }
            }
            else
            {
                if (xValue < xValues[middle + 1])
                {
                    if(skipToMeasurepoint)
                    {
                        double lzt = (xValues[middle] + xValues[middle + 1]) / 2;
                        if (xValue > lzt)
                            return middle + 1;
                        else
                            return middle;
                    }
                    else
                        return middle;
                }
                else
                {
                    min = middle;
                    middle = (middle + max + 1) / 2;
                    return SearchRecursive(min, middle, max, xValue, skipToMeasurepoint);
                }


            }
        }

        /// <summary>
        /// Takes the channel values and set it to the binary string
        /// </summary>
        private void SetDataToBinString()
        {
            // Each point takes 8 bytes: X then Y, each narrowed to a 4-byte float in machine byte
            // order, so precision beyond float is lost. For example, 1000 points become 8000 bytes
            // and 10668 base64 characters.
            byte[] abyte;
            byte[] bindata = null;
            // The arrays are written only while sortedX is set. Otherwise the point list is used.
            // An empty list gives an empty string.
            if (xValues!=null && sortedX)
            {
                bindata = new byte[xValues.Length * 2 * 4];
                int ind = 0;
                for (int i = 0; i < xValues.Length; i++)
                {
                    abyte = BitConverter.GetBytes((float)xValues[i]);
                    abyte.CopyTo(bindata , ind);
                    ind += 4;

                    abyte = BitConverter.GetBytes((float)yValues[i]);
                    abyte.CopyTo(bindata, ind);
                    ind += 4;
                }

            }
            else
            {
                if (measurepoints.Count > 0)
                {
                    bindata = new byte[measurepoints.Count * 2 * 4];
                    int ind = 0;
                    for (int i = 0; i < measurepoints.Count; i++)
                    {
                        abyte = BitConverter.GetBytes((float)measurepoints[i].X);
                        abyte.CopyTo(bindata, ind);
                        ind += 4;

                        abyte = BitConverter.GetBytes((float)measurepoints[i].Y);
                        abyte.CopyTo(bindata, ind);
                        ind += 4;
                    }


                }
            }

            if (bindata != null)
                binData  = Convert.ToBase64String(bindata);
            else
                binData = "";
        }



        /// <summary>
        /// Read binary string from the channel
        /// </summary>
        public void GetDataFromBinString()
        {
            if (binData == "")
                return;
            
            byte[] bindata = Convert.FromBase64String(binData);
            float value;
            // The point count is the byte length divided by 8, e.g. 8000 bytes give 1000 points.
            // With sortedX set the data goes to the arrays and the filtered overview is rebuilt.
            // Otherwise it goes to a new point list.
            if(sortedX)
            {
                    xValues = new double[bindata.Length / 8];
                    yValues = new double[bindata.Length / 8];
                for (int i = 0; i < xValues.Length; i++)
                {
                        value = BitConverter.ToSingle(bindata, i * 8);
                        xValues[i] = value;
                        value = BitConverter.ToSingle(bindata, i * 8 + 4);
                        yValues[i] = value;
                    
                }
                this.filteredPoints = new FilteredPointList(xValues, yValues);
                filteredPoints.SetBounds(xValues[0], xValues[xValues.Length-1], General.Mainoptions.NoFilterPoints);
            }
            else
            {
                measurepoints = new PointPairList();
                float value2;
                int i = 0;
                while (i < bindata.Length)
                {
                    value = BitConverter.ToSingle(bindata, i);
                    i+=4;
                    value2 = BitConverter.ToSingle(bindata, i);
                    i+=4;


                    measurepoints.Add(value, value2);
                }
            }

        }


        /// <summary>
        /// Sets the headervalues to at least " "
        /// </summary>
        public void SetHeaderNotEmpty()
        {
            // Every empty header field is replaced by a single space. Fields that already hold
            // text are left unchanged.
            if (variable == "")
                variable = " ";
            if (unit == "")
                unit = " ";
            if (description == "")
                description=" ";
            if (indScanrate == "")
                indScanrate = " ";
            if (signal == "")
                signal = " ";
            if (range == "")
                range = " ";
            if (zerocalibration == "")
                zerocalibration = " ";
            if (filteradjustement == "")
                filteradjustement = " ";
            if (linearizationtable == "")
                linearizationtable = " ";
        }
        
        #endregion

        #region Private methods

        private void SetNextIndex(int step)
		{
			// The index is clamped to the last record and EOC is set instead of running past the
			// end. Reads after EOC return the last record again.
			listindex = listindex + step;
            if (xValues != null)
			{
				if (listindex > xValues.Length - 1)
				{
					listindex = xValues.Length - 1;
					eofChannel = true;
				}
				else
					eofChannel = false;
			}
			else
			{
                if (listindex > measurepoints.Count - 1)
				{
                    listindex = measurepoints.Count - 1;
					eofChannel = true;
				}
				else
					eofChannel = false;
			}
		}


        private void SetProcent(double value, double max, ref byte procentOld)
		{
			if (OnProgressChanged != null)
			{
				// Example: position 450 of 900 gives 450 × (100 / 900) = 50. The event fires only
				// when the percentage changes, and values above 100 are ignored. Starting
				// procentOld at 100 makes the first report of 0 always fire.
				byte newProcent = (byte)((value * (100 / max)));
				if (newProcent <= 100)
					if (procentOld != newProcent)
					{
						OnProgressChanged(newProcent);
						procentOld = newProcent;
					}
			}
		}



		#endregion
	}
}
