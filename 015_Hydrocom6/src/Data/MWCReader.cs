/*
 * Moves a Classifications definition between a classification file and memory through an
 * MWCWrapper, and can also write its header as XML. Save opens the file with Create, then sends
 * method, scale, standardisation, the descriptive fields, the X, Y and Z axis settings and one
 * matrix record per Y class, and ends with CloseCreate. Load opens the file with OpenRead, reads
 * the same fields back, then reads the records with ReadFirstRecord and ReadNextRecord before
 * CloseRead. Both methods work on the shared definition object, which the file-name constructor
 * creates and loads at once. Wrapper failures become exceptions, which are shown through
 * HTErrorHandler and end in a false return after the file is closed.
 */
using System;
using HTClassification;
using MWCLibrary;
using System.Xml;
using Hydrocom6.Intern;

namespace Hydrocom6.Data
{
    /// <summary>
    /// Holds the wrapper, the definition and the sizes found by the last Load. The parameterless
    /// constructor leaves definition null, so Definition must be assigned before Save or Load is
    /// called.
    /// </summary>
    [Serializable]
    internal class MWCReader
    {
        /// <summary>
        /// One wrapper is reused by every Save and Load on this reader, and each of those calls
        /// opens and closes the file itself.
        /// </summary>
        MWCWrapper wrapper;

        private Classifications definition;
        public Classifications Definition
        {
            get { return definition; }
            set { definition = value; }
        }

        /// <summary>
        /// Load sets this to the number of X classes in the file, which is also the column count of
        /// each record matrix.
        /// </summary>
        private int maxXClasses = 0;
        public int MaxXClasses
        {
            get { return maxXClasses; }
            set { maxXClasses = value; }
        }

        /// <summary>
        /// Starts at 1, and neither Save nor Load reads or changes it.
        /// </summary>
        private int maxZClasses = 1;
        public int MaxZClasses
        {
            get { return maxZClasses; }
            set { maxZClasses = value; }
        }

        /// <summary>
        /// Load sets this to the number of X variables, which is also the row count of each record
        /// matrix.
        /// </summary>
        private int maxBars = 0;
        public int MaxBars
        {
            get { return maxBars; }
            set { maxBars = value; }
        }

        /// <summary>
        /// Holds the last record handled: after Save, the final matrix written; after Load, the
        /// final matrix read.
        /// </summary>
        private double[,] matrix;
        public double[,] Matrix
        {
            get { return matrix; }
            set { matrix = value; }
        }


        #region  Constructors
        internal MWCReader()
        {
            wrapper = new MWCWrapper();
        }

        /// <summary>
        /// Creates a fresh Classifications, stores isHYW in IsMWF and loads the file at once. A
        /// successful Load then sets IsMWF to false, so the constructor's value only remains when
        /// loading fails.
        /// </summary>
        internal MWCReader(string filename, bool isHYW)
        {
            wrapper = new MWCWrapper();
            this.definition = new Classifications();
            this.definition.IsMWF = isHYW;
            this.Load(filename);
        }
        #endregion

        #region Save
        /// <summary>
        /// Stores filename in the definition before writing, so MWCFile changes even if the write
        /// then fails. The record loop expects MWCMatrixe to hold at least YNumberClass entries.
        /// </summary>
        internal bool Save(string filename)
        {
            this.definition.MWCFile = filename;

            try
            {
                double dblVal;
                // Starts at 1, so a class width that matches no case below is written with code 1.
                int intVal = 1;
                if (!wrapper.Create(filename))
                    throw new Exception(wrapper.LastError);

                // Class width is written as code 1 for SQRT, 2 for Fixed and 3 for ISO; Load maps
                // the same codes back.
                switch (definition.ClassWidth)
                {
                    case HTClassification.HTClassification.CLASSWIDTH.SQRT:
                        intVal = 1;
                        break;
                    case HTClassification.HTClassification.CLASSWIDTH.Fixed:
                        intVal = 2;
                        break;
                    case HTClassification.HTClassification.CLASSWIDTH.ISO:
                        intVal = 3;
                        break;
                }
                if (!wrapper.SetMethod(intVal))
                    throw new Exception(wrapper.LastError);

                // Class scale is written as code 1 for Arithmetic and 2 for Geometrical, matching
                // the reverse switch in Load.
                switch (definition.ClassScale)
                {
                    case HTClassification.HTClassification.CLASSSCALE.Arithmetic:
                        intVal = 1;
                        break;
                    case HTClassification.HTClassification.CLASSSCALE.Geometrical:
                        intVal = 2;
                        break;
                }
                if (!wrapper.SetValueType(intVal))
                    throw new Exception(wrapper.LastError);


                // Standardisation is stored as 2 for true and 1 for false.
                if (definition.Standardisation)
                    intVal = 2;
                else
                    intVal = 1;
                if (!wrapper.SetStandardisation(intVal))
                    throw new Exception(wrapper.LastError);


                if (!wrapper.SetNameMeasurement(definition.Name))
                    throw new Exception(wrapper.LastError);


                if (!wrapper.SetInstrument(definition.Instrument))
                    throw new Exception();


                if (!wrapper.SetSnrInstrument(definition.SerialNumber))
                    throw new Exception();
                // Both defaults are overwritten by one of the branches below before they are used.
                string strDate = "01.01.19000";
                string strTime = "00:00:00";

                // A Date of at least 19 characters is split by position: characters 0–9 become the
                // date and 11–18 the time, so text laid out as dd.MM.yyyy HH:mm:ss gives
                // dd.MM.yyyy and HH:mm:ss. Shorter text is replaced by the current local date and
                // time in the same layout.
                if (definition.Date.Length > 18)
                {
                    strDate = definition.Date.Substring(0, 10);
                    strTime = definition.Date.Substring(11, 8);
                }
                else
                {
                    strDate = DateTime.Now.ToString("dd") + "."
                        + DateTime.Now.ToString("MM") + "."
                        + DateTime.Now.ToString("yyyy");
                    strTime = DateTime.Now.ToString("HH") + ":"
                        + DateTime.Now.ToString("mm") + ":"
                        + DateTime.Now.ToString("ss");

                }
                if (!wrapper.SetDate(strDate))
                    throw new Exception(wrapper.LastError);


                if (!wrapper.SetTime(strTime))
                    throw new Exception(wrapper.LastError);


                // The channel count and the X class count are sent first. The loops below then
                // address channels 0 to NoChannels-1 and read XVariables, XUnits, XStartvalues and
                // XEndvalues at each of those indexes.
                if (!wrapper.SetNumberXVariables(definition.NoChannels))
                    throw new Exception(wrapper.LastError);


                if (!wrapper.SetClassXNumber(definition.XNumberClass))
                    throw new Exception(wrapper.LastError);


                for (int i = 0; i < definition.NoChannels; i++)
                {
                    // Empty variable names and units are not sent to the wrapper, while start and
                    // end values are sent for every channel.
                    if (definition.XVariables[i].Length > 0)
                    {
                        if (!wrapper.SetClassXVar(i, definition.XVariables[i]))
                            throw new Exception(wrapper.LastError);
                    }
                }

                for (int i = 0; i < definition.NoChannels; i++)
                {
                    if (definition.XUnits[i].Length > 0)
                    {
                        if (!wrapper.SetClassXUnit(i, definition.XUnits[i]))
                            throw new Exception(wrapper.LastError);
                    }
                }

                for (int i = 0; i < definition.NoChannels; i++)
                {
                    // Values are widened to double for the wrapper, and Load narrows them back to
                    // float.
                    dblVal = (double)definition.XStartvalues[i];
                    if (!wrapper.SetClassXStartVal(i, dblVal))
                        throw new Exception(wrapper.LastError);
                }

                for (int i = 0; i < definition.NoChannels; i++)
                {
                    dblVal = (double)definition.XEndvalues[i];
                    if (!wrapper.SetClassXEndVal(i, dblVal))
                        throw new Exception(wrapper.LastError);
                }

                if (!wrapper.SetClassYNumber(definition.YNumberClass))
                    throw new Exception(wrapper.LastError);


                // As with the X channels, an empty Y or Z variable or unit is skipped, while the
                // start and end values are always written.
                if (definition.YVariable.Length > 0)
                {
                    if (!wrapper.SetClassYVar(definition.YVariable))
                        throw new Exception(wrapper.LastError);
                }

                if (definition.YUnit.Length > 0)
                {
                    if (!wrapper.SetClassYUnit(definition.YUnit))
                        throw new Exception(wrapper.LastError);
                }

                dblVal = (double)definition.YStartvalue;
                if (!wrapper.SetClassYStartVal(dblVal))
                    throw new Exception(wrapper.LastError);

                dblVal = (double)definition.YEndvalue;
                if (!wrapper.SetClassYEndVal(dblVal))
                    throw new Exception(wrapper.LastError);

                if (!wrapper.SetClassZNumber(definition.ZNumberClass))
                    throw new Exception(wrapper.LastError);

                if (definition.ZAxis.Title.Length > 0)
                {
                    if (!wrapper.SetClassZVar(definition.ZAxis.Title))
                        throw new Exception(wrapper.LastError);
                }

                if (definition.ZUnit.Length > 0)
                {
                    if (!wrapper.SetClassZUnit(definition.ZUnit))
                        throw new Exception();
                }

                dblVal = (double)definition.ZStartvalue;
                if (!wrapper.SetClassZStartVal(dblVal))
                    throw new Exception(wrapper.LastError);

                dblVal = (double)definition.ZEndvalue;
                if (!wrapper.SetClassZEndVal(dblVal))
                    throw new Exception(wrapper.LastError);

                //Write records to file
                for (int j = 0; j < definition.YNumberClass; j++)
                {
                    // Writes one record per Y class by casting MWCMatrixe[j] to double[,]. An
                    // entry of any other type makes the cast throw, and the save then returns
                    // false.
                    matrix = (double[,])definition.MWCMatrixe[j];
                    if (!wrapper.AddRecord(matrix))
                        throw new Exception(wrapper.LastError);
                }

                // The file is closed here on success and in the catch block on failure, so every
                // Save ends with CloseCreate, even when Create itself failed.
                wrapper.CloseCreate();
                return true;
            }
            catch (Exception ex)
            {
                Intern.HTErrorHandler.Show(ex);
                wrapper.CloseCreate();
                return false;
            }
        }
        #endregion

        #region Load
        /// <summary>
        /// Fills the shared definition from the file and returns true, or shows the error and
        /// returns false. Records are appended to MWCMatrixe, which this method does not clear, so
        /// loading twice into one definition keeps the earlier records.
        /// </summary>
        internal bool Load(string filename)
        {
            try
            {
                this.definition.MWCFile = filename;
                if (!wrapper.OpenRead(filename))
                    throw new Exception(Resources.RExceptionsIO.MWF_Open);

                // strVal is reused for every string getter; when a getter returns false, the
                // matching definition field keeps its previous value.
                string strVal = "";
                if (wrapper.GetNameMeasurement(ref strVal))
                    definition.Name = strVal;
                if (wrapper.GetInstrument(ref strVal))
                    definition.Instrument = strVal;
                if (wrapper.GetSnrInstrument(ref strVal))
                    definition.SerialNumber = strVal;

                // Date and time are joined with one space. Save later splits Date at positions 0–9
                // and 11–18 when it is at least 19 characters long.
                if (wrapper.GetDate(ref strVal))
                    definition.Date = strVal;
                if (wrapper.GetTime(ref strVal))
                    definition.Date += " " + strVal;


                // These counts are kept in MaxXClasses and MaxBars as well as in the definition,
                // and they also size each record matrix below.
                maxXClasses = wrapper.GetClassXNumber();
                maxBars = wrapper.GetNumberXVariables();

                int intVal = wrapper.GetMethod();
                // A code that matches no case in these three switches leaves the earlier
                // ClassWidth, Standardisation or ClassScale value in place.
                switch (intVal)
                {
                    case 1:
                        definition.ClassWidth = HTClassification.HTClassification.CLASSWIDTH.SQRT;
                        break;
                    case 2:
                        definition.ClassWidth = HTClassification.HTClassification.CLASSWIDTH.Fixed;
                        break;
                    case 3:
                        definition.ClassWidth = HTClassification.HTClassification.CLASSWIDTH.ISO;
                        break;
                }

                intVal = wrapper.GetStandardisation();
                switch (intVal)
                {
                    case 1:
                        definition.Standardisation = false;
                        break;
                    case 2:
                        definition.Standardisation = true;
                        break;
                }

                intVal = (short)wrapper.GetValueType();
                switch (intVal)
                {
                    case 1:
                        definition.ClassScale = HTClassification.HTClassification.CLASSSCALE.Arithmetic;
                        break;
                    case 2:
                        definition.ClassScale = HTClassification.HTClassification.CLASSSCALE.Geometrical;
                        break;
                }


                definition.XNumberClass = maxXClasses;
                definition.NoChannels = maxBars;

                // XVariables gets one entry per channel. A channel whose variable cannot be read
                // stays empty and is left out of ChannelsDescr, which collects the names followed
                // by spaces; for example, channels Q and p add "Q p ".
                definition.XVariables = new string[definition.NoChannels];


                for (short i = 0; i < definition.NoChannels; i++)
                {
                    definition.XVariables[i] = "";
                    if (wrapper.GetClassXVar(i, ref strVal))
                    {
                        definition.XVariables[i] = strVal;
                        definition.ChannelsDescr += definition.XVariables[i] + " ";
                    }

                }
                // A file with no channels ends the load here with false after the reader is
                // closed. This check also ensures that index 0 exists for the XUnit, XStartvalue
                // and XEndvalue lookups below.
                if (definition.XVariables.Length > 0)
                    definition.XVariable = (string)definition.XVariables.GetValue(0);
                else
                {
                    wrapper.CloseRead();
                    return false;
                }
                definition.XUnits = new string[definition.NoChannels];

                for (short i = 0; i < definition.NoChannels; i++)
                {


                    definition.XUnits[i] = "";
                    if (wrapper.GetClassXUnit(i, ref strVal))
                    {
                        definition.XUnits[i] = strVal;

                    }

                }
                // Index 0 is the first channel's unit; entries the loop above cannot read stay empty.
                definition.XUnit = (string)definition.XUnits.GetValue(0);


                // Start and end values are read per channel and narrowed to float, and the values
                // of channel 0 also become the single XStartvalue and XEndvalue.
                definition.XStartvalues = new float[definition.NoChannels];
                for (short i = 0; i < definition.NoChannels; i++)
                {
                    definition.XStartvalues[i] = (float)wrapper.GetClassXStartVal(i);
                }
                definition.XStartvalue = (float)definition.XStartvalues.GetValue(0);
                definition.XEndvalues = new float[definition.NoChannels];
                for (short i = 0; i < definition.NoChannels; i++)
                {
                    definition.XEndvalues[i] = (float)wrapper.GetClassXEndVal(i);
                }
                definition.XEndvalue = (float)definition.XEndvalues.GetValue(0);




                // The Y class count decides how many records are read further down.
                definition.YNumberClass = wrapper.GetClassYNumber();
                if (wrapper.GetClassYVar(ref strVal))
                    definition.YVariable = strVal;

                if (wrapper.GetClassYUnit(ref strVal))
                    definition.YUnit = strVal;

                definition.YStartvalue = (float)wrapper.GetClassYStartVal();
                definition.YEndvalue = (float)wrapper.GetClassYEndVal();

                definition.ZNumberClass = wrapper.GetClassZNumber();
                if (wrapper.GetClassZVar(ref strVal))
                    definition.ZAxis.Title = strVal;
                if (wrapper.GetClassZUnit(ref strVal))
                    definition.ZUnit = strVal;

                definition.ZStartvalue = (float)wrapper.GetClassZStartVal();
                definition.ZEndvalue = (float)wrapper.GetClassZEndVal();


                // Each record is a NoChannels by XNumberClass matrix; for example, 4 channels and
                // 20 X classes give a 4×20 array. A new array is made for each record so the list
                // entries stay separate, and a nonzero result stops the load with the code in hex
                // added to the message.
                if (definition.YNumberClass > 0)
                {
                    matrix = new double[definition.NoChannels, definition.XNumberClass];
                    long result = wrapper.ReadFirstRecord(matrix);
                    if (result != 0)
                    {
                        throw new Exception(Resources.RExceptionsIO.MWF_ReadFirst + "\n" + result.ToString("X"));
                    }

                    definition.MWCMatrixe.Add(matrix);

                    for (int i = 1; i < definition.YNumberClass; i++)
                    {
                        matrix = new double[definition.NoChannels, definition.XNumberClass];

                        result = wrapper.ReadNextRecord(matrix);
                        if (result != 0)
                        {
                            throw new Exception(Resources.RExceptionsIO.MWF_ReadFirst + "\n" + result.ToString("X"));
                        }
                        definition.MWCMatrixe.Add(matrix);
                    }
                }
                wrapper.CloseRead();
                // IsMWF is cleared after every successful load, whatever the constructor set.
                definition.IsMWF = false;
                // A blank title falls back to the file name returned by Utils.GetFilenameOnly.
                if (definition.Title.Trim() == "")
                    definition.Title = Utils.GetFilenameOnly(definition.MWCFile, true);

                return true;
            }
            catch (Exception ex)
            {
                Intern.HTErrorHandler.Show(ex);
                wrapper.CloseRead();
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Writes the header as one MWC_Measurement element whose attributes hold the descriptive
        /// fields and the Y and Z axis fields, plus an XChannels child with one XChannel element
        /// per channel. Numbers are turned to text with ToString, so their format follows the
        /// current culture, and record matrices are not written.
        /// </summary>
        public void SaveAsXML(XmlWriter xw)
        {
            xw.WriteStartElement("MWC_Measurement");

            xw.WriteAttributeString("Classmethod", definition.Method.ToString());
            xw.WriteAttributeString("MVSCalculation", definition.MVSCalculation.ToString());
            xw.WriteAttributeString("SetStandardisation", definition.Standardisation.ToString());

            xw.WriteAttributeString("Name", definition.Name);
            xw.WriteAttributeString("Instrument", definition.Instrument);
            xw.WriteAttributeString("SerialNumber", definition.SerialNumber);
            xw.WriteAttributeString("Date", definition.Date);

            xw.WriteAttributeString("NoChannels", definition.NoChannels.ToString());

            xw.WriteAttributeString("XNumberClass", definition.XNumberClass.ToString());

            xw.WriteAttributeString("YNumber", definition.YNumberClass.ToString());
            xw.WriteAttributeString("YVariable", definition.YVariable.ToString());
            xw.WriteAttributeString("YUnit", definition.YUnit.ToString());
            xw.WriteAttributeString("YStartValue", definition.YStartvalue.ToString());
            xw.WriteAttributeString("YEndValue", definition.YEndvalue.ToString());

            xw.WriteAttributeString("ZNumber", definition.ZNumberClass.ToString());
            xw.WriteAttributeString("ZVariable", definition.ZAxis.Title.ToString());
            xw.WriteAttributeString("ZUnit", definition.ZUnit.ToString());
            xw.WriteAttributeString("ZStartValue", definition.ZStartvalue.ToString());
            xw.WriteAttributeString("ZEndValue", definition.ZEndvalue.ToString());

            xw.WriteStartElement("XChannels");
            for (int i = 0; i < definition.NoChannels; i++)
            {
                xw.WriteStartElement("XChannel");
                xw.WriteAttributeString("XVariable", definition.XVariables[i].ToString());
                xw.WriteAttributeString("XUnits", definition.XUnits[i].ToString());
                xw.WriteAttributeString("XStartValues", definition.XStartvalues[i].ToString());
                xw.WriteAttributeString("XEndValues", definition.XEndvalues[i].ToString());
                xw.WriteEndElement(); //-->Channel
            }
            xw.WriteEndElement(); //-->Variables

            // WriteFullEndElement writes a separate closing tag for MWC_Measurement.
            xw.WriteFullEndElement();

        }



        public void LoadXML(XmlNode xNode)
        {

        }

    }
}
