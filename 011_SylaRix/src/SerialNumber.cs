/*
 * Holds one serial-number record, loads it from a database row and renders it as insert or update
 * SQL text. Assigning SerialNo derives Software and NoLicensesOriginal from single characters of
 * the serial, so the order in which a reader's columns are applied decides whether stored or
 * derived values win. SetPropertiesByReader and GetProperty both match names to public properties
 * ignoring case, so fields can be written and read by column name. String values are embedded in
 * the SQL through SqlEscape.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace SylaRix
{
    [Serializable]
    public class SerialNumber
    {
        private DateTime dateCreated;
        private bool isPrinted;
        private long serialNumberID;
        private string serialNo;
        private string software;
        private string partsIndicator;
        private string serialNumberOld;
        private int noLicensesOriginal;
        /// <summary>
        /// noLicenses is the count the SQL builders write; noLicensesOriginal and noLicenesesUsed
        /// are never written by them.
        /// </summary>
        private int noLicenses;
        private int noLicenesesUsed;
        private string comment;
        private string specialVersion;

        /// <summary>
        /// Setters assign only on change; they are also what SetPropertiesByReader invokes for
        /// matching columns.
        /// </summary>
        public DateTime DateCreated
        {
            get
            {
                return dateCreated;
            }
            set
            {
                if (dateCreated != value)
                {
                    dateCreated = value;
                }
            }
        }

        public bool IsPrinted
        {
            get
            {
                return isPrinted;
            }
            set
            {
                if (isPrinted != value)
                {
                    isPrinted = value;
                }
            }
        }

        public long SerialNumberID
        {
            get
            {
                return serialNumberID;
            }
            set
            {
                if (serialNumberID != value)
                {
                    serialNumberID = value;
                }
            }
        }

        public string SerialNo
        {
            get
            {
                return serialNo;
            }
            set
            {
                // Derivation runs only when the value changes, so assigning the same serial again
                // keeps any Software or count set in between.
                if (serialNo != value)
                {
                    // Stored before parsing, so a serial that fails to parse is still kept.
                    serialNo = value;
                    // Any failure, such as a null or short serial or a non-hex count, is swallowed
                    // and leaves the derived fields as they were.
                    try
                    {
                        // All three characters are taken before any test, so a serial shorter than
                        // four characters throws and derives nothing.
                        string name = serialNo.Substring(1, 1);
                        string product = serialNo.Substring(2, 1);
                        string parts = serialNo.Substring(3, 1);
                        // A second character of M selects the measuring software and reads
                        // characters 2 and 3 as a hex count, so 0A gives 10 and 1F gives 31; the
                        // rules below are skipped.
                        if (name == "M")
                        {
                            Software = "HYDROmon";
                            NoLicensesOriginal = int.Parse(serialNo.Substring(2, 2),System.Globalization.NumberStyles.HexNumber) ;
                            return;
                        }
                        switch (product)
                        {
                            case "I":
                                Software = "HYDROlink 6";
                                break;
                            case "F":
                                Software = "HYDROcom 6";
                                break;
                            case "P":
                                Software = "HYDROcom 6";
                                break;
                            case "U":
                                Software = "HYDROcom 6";
                                break;
                        }

                        // Parts character to count: 1 gives 1, 3 and U give 3, 5 gives 15, 6 gives
                        // 60, others leave it unchanged; the serial from SetDemoValues has F and
                        // 3, giving the second name and 3.
                        switch (parts)
                        {
                            case "1":
                                NoLicensesOriginal = 1;
                                break;
                            case "3":
                                NoLicensesOriginal = 3;
                                break;
                            case "U":
                                NoLicensesOriginal = 3;
                                break;
                            case "5":
                                NoLicensesOriginal = 15;
                                break;
                            case "6":
                                NoLicensesOriginal = 60;
                                break;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        public string Software
        {
            get
            {
                return software;
            }
            set
            {
                if (software != value)
                {
                    software = value;
                }
            }
        }

        public string PartsIndicator
        {
            get
            {
                return partsIndicator;
            }
            set
            {
                if (partsIndicator != value)
                {
                    partsIndicator = value;
                }
            }
        }

        public string SerialNumberOld
        {
            get
            {
                return serialNumberOld;
            }
            set
            {
                if (serialNumberOld != value)
                {
                    serialNumberOld = value;
                }
            }
        }

        public int NoLicensesOriginal
        {
            get
            {
                return noLicensesOriginal;
            }
            set
            {
                if (noLicensesOriginal != value)
                {
                    noLicensesOriginal = value;
                }
            }
        }

        public int NoLicenses
        {
            get
            {
                return noLicenses;
            }
            set
            {
                if (noLicenses != value)
                {
                    noLicenses = value;
                }
            }
        }

        public int NoLicenesesUsed
        {
            get
            {
                return noLicenesesUsed;
            }
            set
            {
                if (noLicenesesUsed != value)
                {
                    noLicenesesUsed = value;
                }
            }
        }

        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                if (comment != value)
                {
                    comment = value;
                }
            }
        }

        public string SpecialVersion
        {
            get
            {
                return specialVersion;
            }
            set
            {
                if (specialVersion != value)
                {
                    specialVersion = value;
                }
            }
        }


        #region constructors 
        /// <summary>
        /// Sets the field directly, bypassing derivation, so a new object shows three dashes and
        /// its Software and counts stay unset until SerialNo gets a different value.
        /// </summary>
        public SerialNumber()
        {
            serialNo = "---";

        }

        /// <summary>
        /// Gets a SerialNumber from the given SqlDataReader
        /// </summary>
        /// <param name="reader">SqlDataReader that will be used</param>
        public SerialNumber(SqlDataReader reader)
            : this()
        {
            // The reader must be on a row; a SerialNo column applied here triggers the derivation.
            SetPropertiesByReader(reader);
        }
        #endregion

        #region public Methods
        /// <summary>
        /// Goes through the setters, so SerialNo derivation also fills Software and
        /// NoLicensesOriginal.
        /// </summary>
        public void SetDemoValues()
        {
            SerialNo = "9AF3-C59D-49AB-B649";
            PartsIndicator = "8874-19-01.02";
        }
        /// <summary>
        /// Gets a SQL insert statement for the SerialNumber Object
        /// </summary>
        /// <param name="table">The table that will be used</param>
        public string GetInsertStatement(string table)
        {
            string line = "";
            // Leaves out IsPrinted, DateCreated, NoLicensesOriginal, NoLicenesesUsed and the ID;
            // the table name is concatenated as given.
            line = "INSERT INTO " + table + "(SerialNo,Software,NoLicenses,Comment,SerialNumberOld,SpecialVersion,PartsIndicator)";
            string val = "VALUES('" + SqlEscape(serialNo) + "','" + SqlEscape(software) + "'," + noLicenses.ToString() + ",'" + SqlEscape(comment) + "','" + SqlEscape(serialNumberOld) + "','" + SqlEscape(specialVersion) + "','" + SqlEscape(partsIndicator) + "')";
            return line + " " + val;
        }

        /// <summary>
        /// Gets a SQL update statement for the SerialNumber Object
        /// </summary>
        public string GetUpdateStatement(string table)
        {
            string line = "";
            // Unlike the insert, the update also writes IsPrinted as 1 or 0.
            line = "UPDATE " + table + " SET SerialNo = '" + SqlEscape(serialNo) + "', Software = '" + SqlEscape(software) + "', NoLicenses = " +
                noLicenses.ToString() + ", Comment = '" + SqlEscape(comment) + "', SerialNumberOld = '" + SqlEscape(serialNumberOld) + "', SpecialVersion = '" +
                SqlEscape(specialVersion) + "', PartsIndicator = '" + SqlEscape(partsIndicator) + "', IsPrinted = " + (isPrinted ? (1).ToString() : (0).ToString());
            // Targets the row by SerialNumberID; a new object's ID is 0.
            line += " WHERE SerialNumberID = " + serialNumberID.ToString();
            return line;
        }

        /// <summary>
        /// Gets a SQL update statement for the SerialNumber Object
        /// </summary>
        public string GetUpdateStatement()
        {
            return GetUpdateStatement("TableSerialnumber");
        }

        /// <summary>
        /// Same SET clause as GetUpdateStatement with the table fixed and no WHERE clause; without
        /// one appended, the statement applies to every row of the table.
        /// </summary>
        public string GetUpdateSatementOnlyData()
        {
            string line = "";
            line = "UPDATE TableSerialNumber SET SerialNo = '" + SqlEscape(serialNo) + "', Software = '" + SqlEscape(software) + "', NoLicenses = " +
                noLicenses.ToString() + ", Comment = '" + SqlEscape(comment) + "', SerialNumberOld = '" + SqlEscape(serialNumberOld) + "', SpecialVersion = '" +
                SqlEscape(specialVersion) + "', PartsIndicator = '" + SqlEscape(partsIndicator) + "', IsPrinted = " + (isPrinted ? (1).ToString() : (0).ToString());
            return line;
        }

        /// <summary>
        /// Columns are applied in reader order and DBNull ones skipped, so a Software or
        /// NoLicensesOriginal column after SerialNo overrides the derived value, while one before
        /// it can be overwritten by the derivation.
        /// </summary>
        public void SetPropertiesByReader(SqlDataReader reader)
        {
            PropertyInfo[] pInfos;
            Type t = typeof(SerialNumber);

            pInfos = t.GetProperties();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                foreach (PropertyInfo pInfo in pInfos)
                {
                    if (reader.GetName(i).ToUpper() == pInfo.Name.ToUpper())
                    {
                        MethodInfo setProperty = pInfo.GetSetMethod();
                        if (!reader.IsDBNull(i))
                        {

                            Object obj = reader.GetValue(i);
                            if (obj != null)
                                setProperty.Invoke(this, new object[] { obj });
                        }
                        // First match wins, so each column sets at most one property.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Finds a public property by name ignoring case and returns its value's ToString, so
        /// "nolicenses" on a new object returns "0"; an unknown key returns "".
        /// </summary>
        public string GetProperty(string key)
        {
            try
            {
                PropertyInfo[] pInfos;
                Type t = typeof(SerialNumber);

                pInfos = t.GetProperties();

                foreach (PropertyInfo pInfo in pInfos)
                {
                    if (key.ToUpper() == pInfo.Name.ToUpper())
                    {
                        Object obj = pInfo.GetValue(this, null);
                        // A null value, such as an unset Comment, makes ToString throw, and the
                        // catch turns that into "" as well.
                        return obj.ToString();
                    }
                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Gets the SeralNumber
        /// </summary>
        /// <returns>The SerialNumber</returns>
        public override string ToString()
        {
            // Null or empty serials display as three dashes, matching the constructor's default.
            if (serialNo == null || serialNo == "")
                return "---";
            else
                return serialNo;
        }
        #endregion

        #region private Methods
        /// <summary>
        /// Doubles single quotes so each value stays within its SQL literal; null becomes an empty
        /// string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }
        #endregion

    }

}
