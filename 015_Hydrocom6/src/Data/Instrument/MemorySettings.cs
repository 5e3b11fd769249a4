using Hydrocom6.Intern;
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Globalization;
using System.IO;

namespace Hydrocom6.Data.Instrument
{
    /// <summary>
    /// class to handle memory settings
    /// </summary>
    internal class MemorySettings
    {
        #region Subclasses
        /// <summary>
        /// All trigger modes
        /// </summary>
        internal enum eTriggerMode
        {
            /// <summary>
            /// without trigger
            /// </summary>
            None,
            /// <summary>
            /// trigger before power up or with key
            /// </summary>
            Key,
            /// <summary>
            /// trigger on channel condition (value, rising, falling)
            /// </summary>
            Channel
        }

        /// <summary>
        /// Different conditions
        /// </summary>
        internal enum eCondition
        {
            Greater,
            Lower,
            Rising,
            Falling
        }

        /// <summary>
        /// Different units
        /// </summary>
        internal enum eTmeUnit
        {
            msec,
            sec,
            min,
            h
        }

        /// <summary>
        /// Different storing modes
        /// </summary>
        internal enum eStoringMode
        {
            Standard,
            Cyclic
        }

        /// <summary>
        /// Send data to homepage 
        /// </summary>
        internal enum eSendToHomepage
        {
            Auto,
            None
        }
        #endregion

        #region Variables
        private byte[] memorySettingsStream;
        private string channelsDescription = "";
        private int storageTime = 30;
        private int scanningRate = 1;
        private int pretrigger = 20;
        private eTriggerMode triggerMode = eTriggerMode.None;
        private int triggerChannel = 1;
        private string name = "Demo";
        private eCondition condition = eCondition.Greater;
        private eTmeUnit storingTimeUnit = eTmeUnit.sec;
        private eTmeUnit scanningRateUnit = eTmeUnit.msec;
        private float conditionValue = 0;
        private General.DeviceTypes deviceType = General.DeviceTypes.MS4010;
        private eStoringMode storingMode = eStoringMode.Standard;
        private bool enableDataLog = false;
        private bool continuousMeasuring = false;
        private int noCyclicMeasurements = 4;
        private bool shutDownAfterPowerOff = true;
        private string sms = "";
        private eSendToHomepage sendToHomepage = eSendToHomepage.Auto;
        private int autoPosInterval = 10;
        private bool deleteMemAfterTransfer = true;
        #endregion

        #region Properties
        /// <summary>
        /// delete memory after data transfer
        /// </summary>
        public bool DeleteMemAfterTransfer
        {
            get { return deleteMemAfterTransfer; }
            // All setters only store the value when it changes, and there is no notification or
            // validation, so any range is accepted.
            set { if (deleteMemAfterTransfer != value) { deleteMemAfterTransfer = value;  } }
        }

        /// <summary>
        /// auto pos interval
        /// </summary>
        public int AutoPosInterval
        {
            get { return autoPosInterval; }
            set { if (autoPosInterval != value) { autoPosInterval = value; } }
        }

        /// <summary>
        /// send to to homepage on what condition 
        /// </summary>
        public eSendToHomepage SendToHomepage
        {
            get { return sendToHomepage; }
            set { if (sendToHomepage != value) { sendToHomepage = value; } }
        }

        /// <summary>
        /// number of the cellular phone 
        /// </summary>
        public string SMS
        {
            get { return sms; }
            set { if (sms != value) { sms = value; } }
        }

        /// <summary>
        /// Shut down after power off
        /// </summary>
        public bool ShutDownAfterPowerOff
        {
            get { return shutDownAfterPowerOff; }
            set { if (shutDownAfterPowerOff != value) { shutDownAfterPowerOff = value;  } }
        }

        /// <summary>
        /// how often should the measurement be repeated
        /// </summary>
        public int NoCyclicMeasurements
        {
            get { return noCyclicMeasurements; }
            set { if (noCyclicMeasurements != value) { noCyclicMeasurements = value;  } }
        }

        /// <summary>
        /// if the measurement should be repeated continous
        /// </summary>
        public bool ContinuousMeasuring
        {
            get { return continuousMeasuring; }
            set { if (continuousMeasuring != value) { continuousMeasuring = value;       } }
        }


        /// <summary>
        /// enable data log
        /// </summary>
        public bool EnableDataLog
        {
            get { return enableDataLog; }
            set { if (enableDataLog != value) { enableDataLog = value;      } }
        }

        /// <summary>
        /// trigger channel
        /// </summary>
        public int TriggerChannel
        {
            get { return triggerChannel; }
            set { if (triggerChannel != value) { triggerChannel = value;  } }
        }

        /// <summary>
        /// storage mode 
        /// </summary>
        public eStoringMode StoringMode
        {
            get { return storingMode; }
            set { if (storingMode != value) { storingMode = value;  } }
        }

        /// <summary>
        /// the device type for which the file was created
        /// </summary>
        public General.DeviceTypes DeviceType
        {
            get { return deviceType; }
            set { if (deviceType != value) { deviceType = value;  } }
        }

        /// <summary>
        /// scanning rate unit 
        /// </summary>
        public eTmeUnit ScanningRateUnit
        {
            get { return scanningRateUnit; }
            set { if (scanningRateUnit != value) { scanningRateUnit = value;  } }
        }

        /// <summary>
        /// storing time unit 
        /// </summary>
        public eTmeUnit StoringTimeUnit
        {
            get { return storingTimeUnit; }
            set { if (storingTimeUnit != value) { storingTimeUnit = value; } }
        }

        /// <summary>
        /// conditon in case of <seealso cref="eTriggerMode.Channel"/>
        /// </summary>
        public eCondition Condition
        {
            get { return condition; }
            set { if (condition != value) { condition = value;      } }
        }

        /// <summary>
        /// trigger level 
        /// </summary>
        public float ConditionValue
        {
            get { return conditionValue; }
            set { if (conditionValue != value) { conditionValue = value;       } }
        }

        /// <summary>
        /// memory name
        /// </summary>
        public string Name
        {
            get { return name; }
            set { if (name != value) { name = value;       } }
        }

        /// <summary>
        /// trigger mode
        /// </summary>
        public eTriggerMode TriggerMode
        {
            get { return triggerMode; }
            set { if (triggerMode != value) { triggerMode = value;       } }
        }

        /// <summary>
        /// pretrigger if trigger mode is with channel or key
        /// </summary>
        public int Pretrigger
        {
            get { return pretrigger; }
            set { if (pretrigger != value) { pretrigger = value;       } }
        }

        /// <summary>
        /// scanning rate
        /// </summary>
        public int ScanningRate
        {
            get { return scanningRate; }
            set { if (scanningRate != value) { scanningRate = value;       } }
        }

        /// <summary>
        /// storage time
        /// </summary>
        public int StorageTime
        {
            get { return storageTime; }
            set { if (storageTime != value) { storageTime = value;      } }
        }

        /// <summary>
        /// channel description
        /// </summary>
        public string ChannelsDescription
        {
            get { return channelsDescription; }
            set { if (channelsDescription != value) { channelsDescription = value; } }
        }

        /// <summary>
        /// return memorysettings as binary data
        /// </summary>
        public byte[] MemorySettingsStream
        {
            get
            {
                // The settings are serialised through a temporary file in General.DefFolder and
                // read back as bytes. Two concurrent reads of this property use the same file
                // name. If Save fails, ReadAllBytes may throw or return an earlier file.
                Save(General.DefFolder + "MemorySettingsTmp.cfg");
                memorySettingsStream= File.ReadAllBytes(General.DefFolder + "MemorySettingsTmp.cfg");
                // The temporary file is deleted on every read, and each call rewrites it.
                File.Delete(General.DefFolder + "MemorySettingsTmp.cfg");
                return memorySettingsStream;
            }
        }
        #endregion

        #region Contructor
        /// <summary>
        /// Contructor
        /// </summary>
        internal MemorySettings()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// save as xml 
        /// </summary>
        /// <param name="filename">filename</param>
        /// <returns>true=succeded, false=error</returns>
        internal bool Save(string filename)
        {
            XmlTextWriter xw = null;

            // Clear the file by deleting it if it already exists.
            if (File.Exists(filename))
                File.Delete(filename);
            try
            {
                // UTF32 matters because Load checks for the FF FE byte order mark at the start of
                // the file. Save(XmlTextWriter) writes no document declaration, so the root
                // element is the first node.
                xw = new XmlTextWriter(filename, System.Text.Encoding.UTF32);
                // The writer is closed only on success. When the inner Save returns false, it has
                // already reported the error and xw stays open here.
                if (Save(xw))
                {
                    xw.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception er)
            {
                if (xw != null)
                    xw.Close();
                HTErrorHandler.Show(er);
                return false;
            }
        }

        /// <summary>
        /// save as xml
        /// </summary>
        /// <param name="xw">xml text writer</param>
        /// <returns>true=succeeded, false=error</returns>
        internal bool Save(XmlTextWriter xw)
        {
            // This writes the MemorySettings start element but leaves it open. The caller's Close
            // or a later WriteEndElement completes it, so other elements can be appended by a
            // caller that shares the writer.
            try
            {
                xw.WriteStartElement("MemorySettings");

                // The order of the following attributes is a contract with Load(XmlNode), which
                // reads them by index 0..14.
                xw.WriteAttributeString("Version", General.Versionnumber.ToString());
                xw.WriteAttributeString("Name", name);
                xw.WriteAttributeString("Channels", channelsDescription);
                xw.WriteAttributeString("StoringTime", storageTime.ToString());
                xw.WriteAttributeString("ScanRate", scanningRate.ToString());
                xw.WriteAttributeString("TriggerMode", triggerMode.ToString());
                xw.WriteAttributeString("TriggerChannel", triggerChannel.ToString());
                xw.WriteAttributeString("Pretrigger", pretrigger.ToString());
                xw.WriteAttributeString("Condition", condition.ToString());
                xw.WriteAttributeString("ConditionValue", conditionValue.ToString());
                // ConditionValue above uses the current culture, so its separator is recorded
                // here and Load parses the value with it.
                xw.WriteAttributeString("DecimalSeparator", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                xw.WriteAttributeString("StoringTimeUnit", storingTimeUnit.ToString());
                xw.WriteAttributeString("ScanRateUnit", scanningRateUnit.ToString());
                xw.WriteAttributeString("StoringMode", storingMode.ToString());
                xw.WriteAttributeString("Instrument", deviceType.ToString());

                // DeviceSettings must stay the first child and GSMSettings the second, because
                // Load takes ChildNodes[0] and ChildNodes[1].
                xw.WriteStartElement("DeviceSettings");
                xw.WriteAttributeString("EnableDatalog", enableDataLog.ToString());
                // Continuous measuring is stored as a count of 0, so the repeat count is lost on
                // save while it is on. Load turns a 0 back into ContinuousMeasuring = true.
                if (continuousMeasuring)
                    xw.WriteAttributeString("DatalogCount", "0");
                else
                    xw.WriteAttributeString("DatalogCount", noCyclicMeasurements.ToString());
                xw.WriteAttributeString("EnableAutoPowerOff", shutDownAfterPowerOff.ToString());
                xw.WriteEndElement();

                xw.WriteStartElement("GSMSettings");
                xw.WriteAttributeString("SMSNumber", sms);
                xw.WriteAttributeString("DataTransfer", sendToHomepage.ToString());
                // The attribute name "AutoPosIntervall" is written as is; Load reads it by index,
                // so the spelling does not affect loading.
                xw.WriteAttributeString("AutoPosIntervall", autoPosInterval.ToString());
                xw.WriteAttributeString("DeleteMemAfterTransfer", deleteMemAfterTransfer.ToString());
                xw.WriteEndElement();

                return true;
            }
            catch (Exception er)
            {
                HTErrorHandler.Show(er);
                return false;
            }
        }

        /// <summary>
        /// load from xml node
        /// </summary>
        /// <param name="xNode">xml node</param>
        /// <returns>true=succeded, false=error</returns>
        internal bool Load(XmlNode xNode)
        {
            try
            {
                // Load reads attributes by position, not by name, so it depends on the order that
                // Save writes them in. Index 0 is Version, which is never read back, and index 10
                // is DecimalSeparator, read for ConditionValue. Reordering, inserting or removing an
                // attribute in Save shifts every later index here.
                name = xNode.Attributes[1].Value;
                channelsDescription = xNode.Attributes[2].Value;
                storageTime = int.Parse(xNode.Attributes[3].Value);
                scanningRate = int.Parse(xNode.Attributes[4].Value);
                // Enum.Parse is case-sensitive and matches the names written by ToString() in
                // Save. Renaming an enum member breaks files saved earlier.
                triggerMode = (eTriggerMode)(Enum.Parse(typeof(eTriggerMode), xNode.Attributes[5].Value));
                triggerChannel = int.Parse(xNode.Attributes[6].Value);
                pretrigger = int.Parse(xNode.Attributes[7].Value);
                // This goes through the Condition property, unlike the other fields. The setter
                // has no side effects, so the result is the same.
                Condition = (eCondition)Enum.Parse(typeof(eCondition), xNode.Attributes[8].Value);
                // The value is parsed with the DecimalSeparator stored at index 10, the separator
                // Save used to format it.
                NumberFormatInfo nfi = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
                nfi.NumberDecimalSeparator = xNode.Attributes[10].Value;
                conditionValue = float.Parse(xNode.Attributes[9].Value, NumberStyles.Float, nfi);
                // Index 11 follows ConditionValue at index 9 because index 10 holds
                // DecimalSeparator.
                storingTimeUnit = (eTmeUnit)Enum.Parse(typeof(eTmeUnit), xNode.Attributes[11].Value);
                scanningRateUnit = (eTmeUnit)Enum.Parse(typeof(eTmeUnit), xNode.Attributes[12].Value);
                storingMode = (eStoringMode)Enum.Parse(typeof(eStoringMode), xNode.Attributes[13].Value);
                // The device type is read from index 14, which is the "Instrument" attribute.
                deviceType = (General.DeviceTypes)Enum.Parse(typeof(General.DeviceTypes), xNode.Attributes[14].Value);

                // A node with no children keeps the current device and GSM values. When children
                // exist, both ChildNodes[0] (DeviceSettings) and ChildNodes[1] (GSMSettings) are
                // expected in that order. A single child throws, and the error is reported through
                // the catch.
                if (xNode.ChildNodes.Count > 0)
                {
                    XmlNode xNodeChild = xNode.ChildNodes[0];
                    enableDataLog = bool.Parse(xNodeChild.Attributes[0].Value);
                    int RepetCnt = int.Parse(xNodeChild.Attributes[1].Value);
                    // Zero in DatalogCount is the marker for continuous measuring, as written by
                    // Save. In that case noCyclicMeasurements keeps its previous value rather than
                    // being set to 0.
                    if (RepetCnt == 0)
                        continuousMeasuring = true;
                    else
                    {
                        continuousMeasuring = false;
                        noCyclicMeasurements = RepetCnt;
                    }
                    shutDownAfterPowerOff = bool.Parse(xNodeChild.Attributes[2].Value);

                    xNodeChild = xNode.ChildNodes[1];
                    sms = xNodeChild.Attributes[0].Value;
                    sendToHomepage = (eSendToHomepage)Enum.Parse(typeof(eSendToHomepage), xNodeChild.Attributes[1].Value);
                    autoPosInterval = int.Parse(xNodeChild.Attributes[2].Value);
                    deleteMemAfterTransfer = bool.Parse(xNodeChild.Attributes[3].Value);
                }

                return true;
            }
            catch (Exception er)
            {
                HTErrorHandler.Show(er);
                return false;
            }
        }

        /// <summary>
        /// load from xml file
        /// </summary>
        /// <param name="filename">filename</param>
        /// <returns>true=succeded, false=error</returns>
        internal bool Load(string filename)
        {
            // A missing file returns false without showing an error, unlike the other failures.
            if (!File.Exists(filename))
                return false;

            try
            {
                byte[] bb = File.ReadAllBytes(filename);
                // The file is read as raw bytes and the first two are forced to FF FE, the
                // UTF-16/UTF-32 little-endian byte order mark. The patched bytes are also written
                // back to the file before parsing. A file shorter than two bytes throws
                // IndexOutOfRangeException, which the catch reports.
                if (!(bb[0] == 0xFF && bb[1] == 0xFE))
                {
                    bb[0] = 0xFF;
                    bb[1] = 0xFE;
                    File.WriteAllBytes(filename, bb);
                }
                MemoryStream memStr = new MemoryStream(bb);

                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(memStr);
                // FirstChild is expected to be the MemorySettings element. If the document starts
                // with an XML declaration, FirstChild is that declaration instead, and the
                // positional attribute reads fail.
                XmlNode xNode = xDoc.FirstChild;

                if (Load(xNode))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception er)
            {
                HTErrorHandler.Show(er);
                return false;
            }
        }
        #endregion
    }
}
