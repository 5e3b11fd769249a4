/*
 * Shows one measurement file as a tree node whose children are ChannelNode entries, one per
 * channel plus a leading time channel. The node can be filled in three ways: xLoad parses an .XMWF
 * XML file, Load reads a binary MWF file through an MWFWrapper, and Refresh rebuilds the children
 * from a Measurement that LoadMeasurement creates on demand. Each path first stores the date, scan
 * rate, record count, channel list and duration in private fields, then calls SetToolTip, which
 * builds the tooltip from those fields plus the file size and creation time. Read failures are
 * logged instead of thrown, and the node is flagged IsCorrupt with the error text as its tooltip.
 */
using System;
using System.IO;
using System.Windows.Forms;

using System.Xml;

using HTClassification;
using ElroVio;
using Hydrocom6.Intern;
using Hydrocom6.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace Hydrocom6.Data
{
    internal class MeasurementNode : CustomNode
    {
        private Measurement measurement = null;
        /// <summary>
        /// True when the node was built from a file whose extension is .XMWF in any letter case.
        /// </summary>
        private bool isxMWF                = false;
        /// <summary>
        /// Selects the tooltip layout: single-value measurements show no scan rate and take their
        /// storage time from duration.
        /// </summary>
        private bool isSingleValue         = false;
        /// <summary>
        /// Only the name-and-index constructor creates this wrapper; Load uses it, while xLoad and
        /// Refresh do not.
        /// </summary>
        private ElroVio.MWFWrapper wrapper;
        /// <summary>
        /// The date, scan rate, record count, channel list, name, channel count and duration are
        /// filled by xLoad, Load or Refresh before SetToolTip reads the ones it shows.
        /// </summary>
        private string date                = null;
        private string channelDescription  = null;
        private long   scanrate            = 0;
        private long   recordCount         = 0;
        private string measurementName     = null;
        private int    channelsCount       = 0;
        private string duration            = null;

        //Properties
        public Measurement Measurement
        {
            get { return measurement; }
            set { measurement = value; }
        }

        public bool IsxMWF
        {
            get { return isxMWF; }
            set { isxMWF = value; }
        }

        /// <summary>
        /// Only .MWF and .XMWF files, in any letter case, get the file-only tooltip here; channel
        /// data is not read until xLoad or Load is called.
        /// </summary>
        public MeasurementNode(FileInfo fi, int index) : base(fi.Name, index)
        {
            if (fi.Extension.ToUpper() == ".MWF")
            {
                SetToolTip(fi, true);
            }

            if (fi.Extension.ToUpper() == ".XMWF")
            {
                isxMWF = true;
                SetToolTip(fi, true);
            }
        }

        public MeasurementNode(string name, int index) : base(name, index) {
            wrapper = new MWFWrapper();
        }

        #region MWF-Files
        /// <summary>
        /// Reads the XML file: the document's second top-level node holds a measurement element
        /// first and then one element per channel. A missing attribute or a malformed value raises
        /// an exception that marks the node corrupt instead of propagating, and the reader is
        /// closed in every case.
        /// </summary>
        public void xLoad(FileInfo fi)
        {
            XmlReader xreader = null;
            try
            {

                xreader = XmlReader.Create(fi.FullName);
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(fi.FullName);
                XmlNode xNode = xDoc.ReadNode(xreader);
                xNode = xDoc.ChildNodes[1];

                XmlNode xMeasurement = xNode.ChildNodes[0];
                date = Utils.XMLToText(xMeasurement.Attributes["Date"].Value);
                // Counts are converted with Convert.ToInt32 and the flag with Convert.ToBoolean,
                // so non-numeric or non-boolean text ends in the catch block.
                scanrate = Convert.ToInt32(xMeasurement.Attributes["Scanrate"].Value);
                recordCount = Convert.ToInt32(xMeasurement.Attributes["NumberOfRecords"].Value);
                channelsCount = Convert.ToInt32(xMeasurement.Attributes["NumberOfChannels"].Value);
                duration = xMeasurement.Attributes["Duration"].Value;
                isSingleValue = Convert.ToBoolean(xMeasurement.Attributes["IsSingleValue"].Value);
                // This call comes after the measurement fields are set, because SetToolTip with
                // false reads them.
                SetToolTip(fi, false);
                ChannelNode cNode = null;
                string variable, description;
                for (int i = 1; i < xNode.ChildNodes.Count; i++)
                {
                    XmlNode xChannel = xNode.ChildNodes[i];
                    variable = Utils.XMLToText(xChannel.Attributes["Variable"].Value);
                    // The first channel element (i == 1) is always shown as the time channel t
                    // with image 8, whatever its Variable is; later elements use their variable
                    // and image 9.
                    if (i > 1)
                        cNode = new ChannelNode(variable, 9);
                    else
                        cNode = new ChannelNode("t", 8);
                    cNode.Signal = Utils.XMLToText(xChannel.Attributes["Range"].Value);
                    cNode.Unit = Utils.XMLToText(xChannel.Attributes["Unit"].Value);
                    description = Utils.XMLToText(xChannel.Attributes["Description"].Value);
                    // A non-blank description is added in parentheses; for example, variable Q and
                    // description Flow give Q (Flow).
                    if (description.Trim() != "")
                        cNode.Text = variable + " (" + description.Trim() + ")";
                    // A unit of exactly C after trimming is shown as °C, the same rule used in
                    // Load and Refresh.
                    if (cNode.Unit.Trim() == "C")
                        cNode.Unit = "°C";
                    this.channelDescription += variable + " ";
                    cNode.ToolTipText = RMeasurement.Unit + " : " + cNode.Unit + "\n"
                        + RMeasurement.Range + " : " + cNode.Signal;
                    this.Nodes.Add(cNode);
                }

            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
                this.IsCorrupt = true;
                this.ToolTipText = ex.Message + "\n" + RExceptionsIO.MWF_General + "\n" + fi.Name;
            }
            finally
            {
                if (xreader != null) xreader.Close();
            }

        }

        /// <summary>
        /// Reads the binary file header through wrapper, which must already have been created by
        /// the name-and-index constructor. Every wrapper call returns a code, and a failing code
        /// becomes an exception. The time channel t is added first, then one ChannelNode for each
        /// channel.
        /// </summary>
        public void Load(FileInfo fi)
        {
            string filenameMWI = fi.FullName.ToUpper();
            filenameMWI = filenameMWI.Replace(".MWF", ".MWI");

            // Starts at -1, so an exception thrown before any wrapper call returns shows
            // FFFFFFFFFFFFFFFF in the tooltip.
            long code = -1;
            try
            {
                code = wrapper.OpenRead(fi.FullName);
                if (code != 0)
                {
                    // Open failures are split by code: 0x42 gets the MWF_Open message, a code
                    // whose hex text is E1000020 gets MWF_inUse, and any other code gets the
                    // general message.
                    if (code == 0x42)
                        throw new Exception(code.ToString("X") + "\n" + RExceptionsIO.MWF_Open + " " + fi.Name);
                    else if (code.ToString("X") == "E1000020")
                    {
                        throw new Exception(code.ToString("X") + "\n" + RExceptionsIO.MWF_inUse + " " + fi.Name);
                    }
                    else
                        throw new Exception(code.ToString("X") + "\n" + RExceptionsIO.MWF_General + " " + fi.Name);
                }
                else
                {
                    string strTime = "";
                    string strDate = "";
                    string strValue = "";
                    // The name call must return exactly 0, while the date and time calls only fail
                    // on negative codes.
                    code = wrapper.GetNameMeasurement(ref strValue);
                    if (code == 0)
                        measurementName = strValue;
                    else
                        throw new Exception(code.ToString("X") + "\n" + RExceptionsIO.MWF_General);
                    //Date of Measurement
                    code = wrapper.GetDate(ref strDate);
                    if (code < 0)
                        throw new Exception(code.ToString("X") + "\n" + RExceptionsIO.MWF_General);
                    //Time of measurement
                    code = wrapper.GetTime(ref strTime);
                    if (code < 0)
                        throw new Exception(code.ToString("X") + "\n" + RExceptionsIO.MWF_General + " " + fi.Name);
                    date = strDate + " " + strTime;
                    //Scanrate of measurement
                    scanrate = wrapper.GetScanRate();
                    //Records of measurement
                    recordCount = wrapper.GetNoRecords();
                    //Channels in measurement
                    channelsCount = (int)wrapper.GetNoChannels();
                    // When IsAnyMultiChannelinMWF returns true the measurement node uses image 16,
                    // while single multichannel nodes below use image 17.
                    if (wrapper.IsAnyMultiChannelinMWF())
                    {
                        this.ImageIndex = 16;
                        this.SelectedImageIndex = 16;
                    }

                    ChannelNode cNode = new ChannelNode("t", 8);
                    this.Nodes.Add(cNode);
                    cNode.Unit = RMeasurement.Second;
                    cNode.ToolTipText = RMeasurement.Unit + " : " + cNode.Unit + "\n"
                        + RMeasurement.Range + " : ";

                    string strVariable = "";
                    string strDescription = "";

                    for (short i = 0; i < channelsCount; i++)
                    {
                        // Each channel needs four successful reads (variable, unit, name and
                        // signal type). The first nonzero code aborts the rest of the load, and
                        // the channel nodes added so far stay in place.
                        strDescription = strVariable = "";
                        code = wrapper.GetChannelVariable(ref strValue, i);
                        if (code == 0)
                        {
                            strVariable = strValue;
                            cNode = new ChannelNode(strVariable, 9);
                            this.Nodes.Add(cNode);
                            this.channelDescription += strVariable + " ";
                        }
                        else
                            throw new Exception(code.ToString("X") + "\n" + RExceptionsIO.MWF_ReadChannel + " " + measurementName);

                        code = wrapper.GetChannelUnit(ref strValue, i);
                        if (code == 0)
                        {
                            //Unit of channel
                            cNode.Unit = strValue;
                        }
                        else
                            throw new Exception(code.ToString("X") + "\n" + RExceptionsIO.MWF_ReadChannel);
                        if (cNode.Unit.Trim() == "C")
                            cNode.Unit = "°C";
                        code = wrapper.GetChannelName(ref strValue, i);
                        if (code == 0)
                        {
                            //Description of channel
                            strDescription = strValue;
                            // A description of - is treated as no description.
                            if (strDescription.Trim() == "-")
                                strDescription = "";
                            if (strDescription.Trim() != "")
                            {
                                cNode.Text = cNode.Text + " (" + strDescription.Trim() + ")";
                            }

                        }
                        else
                            throw new Exception(code.ToString("X") + "\n" + RExceptionsIO.MWF_ReadChannel);
                        //Signaltype of channel
                        code = wrapper.GetChannelSignalType(ref strValue, i);
                        if (code == 0)
                        {
                            cNode.Signal = strValue;
                        }
                        else
                            throw new Exception(code.ToString("X") + "\n" + RExceptionsIO.MWF_ReadChannel);
                        cNode.ToolTipText = RMeasurement.Unit + " : " + cNode.Unit + "\n"
                            + RMeasurement.Range + " : " + cNode.Signal;
                        //Multichannels
                        if (wrapper.IsChannelMultiChannel(i))
                        {
                            cNode.ImageIndex = 17;
                            cNode.SelectedImageIndex = 17;

                            short MCBits = (short)wrapper.GetNumberMultiChannelBits(i);
                            for (int j = 1; j < MCBits; j++)
                            {
                                ChannelNode mcNode = null;
                                if (strDescription == "")
                                    mcNode = new ChannelNode(strVariable + "." + (j + 1).ToString(), 17);
                                else
                                    mcNode = new ChannelNode(strVariable + "." + (j + 1).ToString() + " (" + strDescription.Trim() + ")", 17);
                                mcNode.ToolTipText = cNode.ToolTipText;
                                this.Nodes.Add(mcNode);
                            }

                            if (strDescription == "")
                                cNode.Text = strVariable + ".1";
                            else
                                cNode.Text = strVariable + ".1 (" + strDescription + ")";
                        }


                    }
                    // The wrapper is closed before the tooltip is built, and the catch block
                    // closes it on every failure path.
                    wrapper.CloseRead();

                    SetToolTip(fi, false);
                    // A file with no records is flagged corrupt and its tooltip is replaced by the
                    // no-records message, although its channel nodes remain.
                    if (recordCount == 0)
                    {
                        this.IsCorrupt = true;
                        this.ToolTipText = RExceptionsIO.MWF_NoRecords;
                    }
                    // A blank measurement name falls back to the file name.
                    if (measurementName.Trim() == "")
                        measurementName = fi.Name;
                }

            }
            catch (Exception ex)
            {
                // The tooltip shows the last code returned by the wrapper, in hex, rather than the
                // exception message, which only goes to the log.
                this.IsCorrupt = true;
                this.ToolTipText = code.ToString("X") + "\n" + RExceptionsIO.MWF_General + "\n" + fi.Name;
                HTErrorHandler.Writeln(ex);
                wrapper.CloseRead();
            }
        }

        /// <summary>
        /// Creates a Measurement from the node's FullPath and reads only its header. A negative
        /// result or any non-blank error text counts as failure: the node is marked corrupt, shows
        /// the error, drops the Measurement and returns false. On success, the Measurement gets a
        /// back reference to this node.
        /// </summary>
        public bool LoadMeasurement()
        {
            string strError = "";
            measurement = new Measurement(this.FullPath);
            int result = 0;
            result = measurement.LoadHeader(ref strError);
            if (result < 0 || strError.Trim() != "")
            {
                this.ToolTipText = strError;
                this.IsCorrupt = true;
                measurement = null;
                return false;
            }
            else
            {
                measurement.Node = this;
                return true;
            }



        }

        #endregion

        #region Refresh
        /// <summary>
        /// Rebuilds the node from its Measurement, loading it first when it is missing; if that
        /// load fails, only the corrupt flag and tooltip set by LoadMeasurement change. Duration is
        /// only taken over for single-value measurements, and the tooltip is built before the
        /// children are rebuilt.
        /// </summary>
        public void Refresh()
        {
            if (measurement == null)
            {
                if (!LoadMeasurement())
                    return;
            }
            this.date = measurement.Date;
            this.channelDescription = measurement.ChannelsDescr;
            this.recordCount = measurement.NoRecords;
            this.scanrate = (long)measurement.Scanrate;
            this.isSingleValue = measurement.IsSingleValue;
            if (isSingleValue)
                this.duration = measurement.Duration;

            this.SetToolTip(measurement.FileMeasurement, false);
            // All existing children are removed, so each Refresh leaves exactly one ChannelNode
            // per measurement channel.
            this.Nodes.Clear();

            ChannelNode cNode;
            for (int i = 0; i < measurement.Channels.Count; i++)
            {
                // Image 8 marks the time channel, image 10 a calculated channel and image 9 any
                // other channel.
                if (measurement.Channels[i].IsTimechannel)
                    cNode = new ChannelNode(measurement.Channels[i].Variable, 8);
                else
                {
                    if (measurement.Channels[i].IsCalculated)
                        cNode = new ChannelNode(measurement.Channels[i].Variable, 10);
                    else
                        cNode = new ChannelNode(measurement.Channels[i].Variable, 9);
                }
                cNode.Channel = measurement.Channels[i];
                cNode.Signal = measurement.Channels[i].Signal;
                cNode.Unit = measurement.Channels[i].Unit;
                string description = measurement.Channels[i].Description;
                if (description.Trim() != "")
                    cNode.Text = cNode.Channel.Variable + " (" + description.Trim() + ")";
                if (cNode.Unit.Trim() == "C")
                    cNode.Unit = "°C";
                this.channelDescription += cNode.Channel.Variable + " ";
                cNode.ToolTipText = RMeasurement.Unit + " : " + cNode.Unit + "\n"
                    + RMeasurement.Range + " : " + cNode.Signal;
                this.Nodes.Add(cNode);
            }
        }
        #endregion

        #region Copy
        /// <summary>
        /// Makes a new node with the same text, image index, tooltip and Measurement instance, and
        /// copies each ChannelNode child through ChannelNode.Copy; children of other types are
        /// dropped. Fields such as date, scan rate and isxMWF are not carried over.
        /// </summary>
        public MeasurementNode Copy()
        {
            MeasurementNode mNode = new MeasurementNode(this.Text, this.ImageIndex);
            mNode.Measurement = measurement;
            mNode.ToolTipText = this.ToolTipText;
            foreach (TreeNode node in this.Nodes)
            {
                if (node is ChannelNode)
                {
                    ChannelNode cNode = (ChannelNode)node;
                    mNode.Nodes.Add(cNode.Copy());
                }
            }
            return mNode;
        }

        /// <summary>
        /// Unlike Copy, this returns a node without children or tooltip that shares only the text,
        /// the image index and the Measurement instance.
        /// </summary>
        public override object Clone()
        {
            MeasurementNode mNode = new MeasurementNode(this.Text, this.ImageIndex);
            mNode.Measurement = measurement;
            return mNode;
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Turns a NUL-terminated char buffer into a string by keeping the characters up to the
        /// first NUL; for example, A, B, NUL, C gives AB. An empty result becomes a single space.
        /// </summary>
        private string GetStringFromChar(char[] c)
        {
            string strOut = "";
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 0x00)
                {
                    break;
                }
                strOut += c[i].ToString();
            }
            if (strOut == "")
                strOut = " ";
            return strOut;
        }

        /// <summary>
        /// With onlyFileInfo true, only the file size and creation time are added to the current
        /// tooltip; otherwise, the tooltip is first rebuilt from the measurement fields.
        /// </summary>
        private void SetToolTip(FileInfo fi, bool onlyFileInfo)
        {
            if (!onlyFileInfo)
            {
                this.ToolTipText = RMeasurement.Date + " : " + this.date + "\n";
                this.ToolTipText += RMeasurement.Channels + " : " + this.channelDescription + "\n";
                this.ToolTipText += RMeasurement.Data_Records + " : " + this.recordCount.ToString() + "\n";

                if (this.isSingleValue)
                {
                    this.ToolTipText += RMeasurement.Scanning_Rate + " : ---\n";
                    this.ToolTipText += RMeasurement.Storage_Time + " : " + this.duration + " sec\n";
                    this.ToolTipText += "\n";
                }
                else
                {
                    // Scan rate is divided by 1000 for the ms figure, and storage time is scanrate
                    // × records / 1,000,000 in integer arithmetic; for example, scanrate 2000 and
                    // 1500 records give 2 ms and 3 sec. A scan rate of 0 falls back to the stored
                    // duration.
                    this.ToolTipText += RMeasurement.Scanning_Rate + " : " + (this.scanrate / 1000.0f).ToString() + " ms\n";
                    if (this.scanrate == 0)
                        this.ToolTipText += RMeasurement.Storage_Time + " : " + this.duration + " sec\n";
                    else
                        this.ToolTipText += RMeasurement.Storage_Time + " : " + ((this.scanrate * this.recordCount) / 1000000).ToString() + " sec\n";
                    this.ToolTipText += "\n";
                }

            }
            // Sizes over 1,000,000 bytes are shown in MB with one decimal, so 2,460,000 gives 2.5
            // MB; smaller sizes are shown in whole KB, so 12,345 gives 12 KB.
            if (fi.Length > 1000000)
                this.ToolTipText += RMeasurement.Filesize + " : " + Math.Round((double)fi.Length / 1000000, 1).ToString() + " MB\n";
            else
                this.ToolTipText += RMeasurement.Filesize + " : " + Math.Round((double)fi.Length / 1000, 0).ToString() + " KB\n";
            this.ToolTipText += RMeasurement.FileCreated + " : " + fi.CreationTime.ToString();
        }
        #endregion
    }
}
