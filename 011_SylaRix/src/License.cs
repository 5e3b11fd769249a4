/*
 * Holds one license record and moves it between a database row, a fixed-layout byte record, SQL
 * text, an XML license file and a generated key. Values arrive either through the reader
 * constructor, which matches column names to public properties by reflection, or through the
 * byte-array constructor, which reads fixed offsets; both start from the parameterless defaults.
 * CreateKey reads serialNumber, hardwareID and IsInstrument to fill licenseKey, so those must be
 * set before it runs and before SaveAsLicenseFile writes the key out. The insert and update
 * builders embed every value as literal SQL text, passing strings through SqlEscape.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml; 

namespace SylaRix
{
    [Serializable]
    public class License
    {
        private string osVersion;
        private long customerWebID;
        private bool posted;
        private long licenseID;
        private string hardwareID;
        private DateTime dateCreated;
        private string agent;
        private string commentCustomer;
        private string commentIntern;
        private string serialNumber;
        private long customerID;
        private string licenseKey;        

        /// <summary>
        /// Chooses the key path in CreateKey: true runs CalculateLicenseCode on the serial alone,
        /// false uses the encrypted-string paths; written to SQL as 1 or 0.
        /// </summary>
        public bool IsInstrument { get; set; }

        /// <summary>
        /// Setters assign only when the value changes; these public setters are what
        /// SetPropertiesByReader invokes, so each property name is also the column name it is
        /// filled from.
        /// </summary>
        public string OSVersion
        {
            get
            {
                return osVersion;
            }
            set
            {
                if (osVersion != value)
                {
                    osVersion= value;
                }
            }
        }

        public long CustomerWebID
        {
            get
            {
                return customerWebID;
            }
            set
            {
                if (customerWebID != value)
                {
                    customerWebID = value;
                }
            }
        }

        public bool Posted
        {
            get
            {
                return posted;
            }
            set
            {
                if (posted != value)
                {
                    posted = value;
                }
            }
        }

        public long LicenseID
        {
            get
            {
                return licenseID;
            }
            set
            {
                if (licenseID != value)
                {
                    licenseID = value;
                }
            }
        }

        public string HardwareID
        {
            get
            {
                return hardwareID;
            }
            set
            {
                if (hardwareID != value)
                {
                    hardwareID = value;
                }
            }
        }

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

        public string Agent
        {
            get
            {
                return agent;
            }
            set
            {
                if (agent != value)
                {
                    agent = value;
                }
            }
        }

        public string CommentCustomer
        {
            get
            {
                return commentCustomer;
            }
            set
            {
                if (commentCustomer != value)
                {
                    commentCustomer = value;
                }
            }
        }

        public string CommentIntern
        {
            get
            {
                return commentIntern;
            }
            set
            {
                if (commentIntern != value)
                {
                    commentIntern = value;
                }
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
                if (serialNumber != value)
                {
                    serialNumber = value;
                }
            }
        }

        public long CustomerID
        {
            get
            {
                return customerID;
            }
            set
            {
                if (customerID != value)
                {
                    customerID = value;
                }
            }
        }

        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                if (licenseKey != value)
                {
                    licenseKey = value;
                }
            }
        }

        #region constructors 
        /// <summary>
        /// Base for the other constructors: hardwareID starts empty and osVersion as three dashes,
        /// while the other strings stay null and dateCreated stays DateTime.MinValue.
        /// </summary>
        public License():base()
        {
            hardwareID = "";
            osVersion = "---";
        }

        /// <summary>
        /// Gets a License from the given SqlDataReader
        /// </summary>
        /// <param name="reader">SqlDataReader that will be used</param>
        public License(SqlDataReader reader):this()
        {
            // The reader must already be positioned on a row.
            SetPropertiesByReader(reader);
        }

        /// <summary>
        /// Gets a License from the given byte array
        /// </summary>
        /// <param name="buffer">Byte array, that will be used</param>
        public License(byte[] buffer)
            : this()
        {
            // ConvertFromBuffer never sets osVersion, so licenses built from a buffer get this
            // fixed value instead of the dashes.
            osVersion = "MS5060";
            // Offsets reach byte 183, so the buffer needs at least 184 bytes.
            ConvertFromBuffer(buffer);
        }
        #endregion

        #region public methods
        /// <summary>
        /// Fills the text fields with sample values and the current UTC time; IDs, flags, osVersion
        /// and the internal comment keep their values.
        /// </summary>
        public void SetDemoValues()
        {
            agent = "Demo Agent";
            hardwareID = "818873654R3015";
            licenseKey = "DEMO_LICENSE_KEY_PLACEHOLDER";
            commentCustomer = "Kommentar Anwender";
            dateCreated = DateTime.UtcNow;
            serialNumber = "9AF3-C59D-49AB-B649";
        }

        /// <summary>
        /// Gets a SQL insert statement for the License Object
        /// </summary>
        /// <param name="table">The table that will be used</param>
        public string GetInsertStatement(string table)
        {
            string line = "";
            // DateCreated and LicenseID are not in the column list, so an insert never writes
            // them; the table name is concatenated as given.
            line = "INSERT INTO " + table + " (HardwareID, Agent, CommentCustomer, CommentIntern, SerialNumber, LicenseKey, CustomerID, CustomerWebID, Posted, OSVersion, IsInstrument)";
            // Strings are escaped and quoted, numbers written bare and booleans as 1 or 0: an
            // agent O'Neil becomes 'O''Neil' and a null comment becomes ''.
            string val2 = "VALUES('" + SqlEscape(hardwareID) + "','" + SqlEscape(agent) + "','" + SqlEscape(commentCustomer) + "','" + SqlEscape(commentIntern) + "','" + SqlEscape(serialNumber) + "','" + SqlEscape(licenseKey) + "'," + customerID.ToString() + "," + customerWebID.ToString() + "," + (posted ? "1":"0") + ",'" + SqlEscape(osVersion) + "'," + (IsInstrument? "1":"0") + ")";
            return line + " " + val2;
        }

        /// <summary>
        /// Gets a SQL insert statement for the License Object
        /// </summary>
        public string GetInsertStatement()
        {
            return GetInsertStatement("TableLicense");
        }

        /// <summary>
        /// Gets a SQL update statement for the License Object
        /// </summary>
        public string GetUpdateStatement(string table)
        {
            string line = "";
            // The default SqlDateTime is SQL null and stays for creation dates before a fixed
            // year, which also keeps DateTime.MinValue from a new object away from the SqlDateTime
            // constructor, whose range does not reach it.
            SqlDateTime dt = new SqlDateTime();
            if (dateCreated.Year >= 2016) dt = new SqlDateTime(dateCreated);
            line = "UPDATE " + table + " SET HardwareID = '" + SqlEscape(hardwareID) + "', Agent = '" + SqlEscape(agent) + "', CommentCustomer = '" + SqlEscape(commentCustomer) + "', CommentIntern = '" + SqlEscape(commentIntern) + "', SerialNumber = '" + SqlEscape(serialNumber) + "', LicenseKey = '" + SqlEscape(licenseKey) + "', CustomerID = " + customerID.ToString() + ", CustomerWebID = " + customerWebID.ToString() + ", DateCreated = '" + dt.ToString() + "', Posted = " +  (posted ?"1":"0") + ", OSVersion = '" + SqlEscape(osVersion) + "', IsInstrument = " + (IsInstrument? "1":"0");
            // Rows are matched on licenseID alone; a new object's 0 targets only a row whose ID is
            // 0.
            line += " WHERE LicenseID = " + licenseID.ToString();
            return line;
        }

        /// <summary>
        /// Gets a SQL update statement for the License Object
        /// </summary>
        public string GetUpdateStatement()
        {
            return GetUpdateStatement("TableLicense");
        }

        /// <summary>
        /// For each reader column, finds the public property with the same name ignoring case and
        /// invokes its setter with the column value; unmatched columns are ignored and unmatched
        /// properties keep their values.
        /// </summary>
        public void SetPropertiesByReader(SqlDataReader reader)
        {
            PropertyInfo[] pInfos;
            Type t = typeof(License);

            pInfos = t.GetProperties();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                foreach (PropertyInfo pInfo in pInfos)
                {
                    if (reader.GetName(i).ToUpper() == pInfo.Name.ToUpper())
                    {
                        MethodInfo setProperty = pInfo.GetSetMethod();
                        // DBNull columns are skipped, so the constructor defaults stay in place.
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
        /// Creates the key for a serial number
        /// </summary>
        public void CreateKey()
        {
            // The serial must be a decimal integer here; hardwareID plays no part.
            if(IsInstrument)
            {
                licenseKey = CalculateLicenseCode(serialNumber);
                return;
            }
            // The other paths need a serial of at least three characters: the second picks
            // measuring keys and the third is the type letter.
            bool isMeasuring=serialNumber.Substring(1, 1) == "M";
            string typeString = serialNumber.Substring(2, 1);
            
            if (isMeasuring)
            {
                licenseKey = DataEncryption.EncryptStringIV(serialNumber, hardwareID);
            }
            else 
            {
                if (typeString == "I" || typeString == "G")
                {
                    typeString += "00";
                    typeString += hardwareID;
                }
                else 
                {
                    // F is rewritten to B, so F and B serials share one plain text; with hardware
                    // ID 123 both yield B0601N000123.
                    if (typeString == "F")
                        typeString = "B";
                    typeString += "06";
                    typeString += "01";
                    typeString += "N";
                    typeString += "000";
                    typeString += hardwareID;
                }
                licenseKey = SylaRix.DataEncryption.EncryptString(typeString);
            }
        }

        /// <summary>
        /// Saves the License as a License xml file
        /// </summary>
        /// <param name="filename">Name (incl. path) of the file that is saved</param>
        /// <param name="customer">The customer the license belongs to</param>
        /// <returns>true if successful</returns>
        public bool SaveAsLicenseFile(string filename,  Customer customer)
        {
            XmlTextWriter xml = null;
            try
            {
                xml = new XmlTextWriter(filename, System.Text.Encoding.Unicode);
                xml.WriteStartElement("License");

                // Customer fields are read after the file is created, so a null customer throws
                // here, leaves the created file behind and returns false.
                xml.WriteElementString("Name", customer.LastName);
                xml.WriteElementString("Company", customer.Company);
                xml.WriteElementString("Mail", customer.Email);
                // Written as it stands; CreateKey must run first for a fresh license.
                xml.WriteElementString("Key", licenseKey);
                xml.WriteElementString("Phone", customer.Phone);
                xml.WriteElementString("SerialNo", serialNumber);
                
                xml.WriteFullEndElement();
                xml.Flush();
                xml.Close();
                return true;
            }
            catch (Exception)
            {
                // Any exception is reported only as false; closing here releases the file handle.
                if (xml != null)
                    xml.Close();
                return false;
            }
        }

        /// <summary>
        /// Saves the License as a License xml file
        /// </summary>
        /// <param name="filename">Name (incl. path) of the file that is saved</param>
        /// <param name="name">Name of the Person who receives the license</param>
        /// <param name="company">Company of the Person who receives the license</param>
        /// <param name="mail">Mail of the Person who receives the license</param>
        /// <param name="phone">Phone number of the Person who receives the license</param>
        /// <returns>true if successful</returns>
        public bool SaveAsLicenseFile(string filename, string name, string company, string mail, string phone)
        {
            // Same element layout and error handling as the customer overload, with the contact
            // values taken from the parameters.
            XmlTextWriter xml = null;
            try
            {
                xml = new XmlTextWriter(filename, System.Text.Encoding.Unicode);
                xml.WriteStartElement("License");

                xml.WriteElementString("Name", name);
                xml.WriteElementString("Company", company);
                xml.WriteElementString("Mail", mail);
                xml.WriteElementString("Key", licenseKey);
                xml.WriteElementString("Phone", phone);
                xml.WriteElementString("SerialNo", serialNumber);

                xml.WriteFullEndElement();
                xml.Flush();
                xml.Close();
                return true;
            }
            catch (Exception)
            {
                if (xml != null)
                    xml.Close();
                return false;
            }
        }
        #endregion

        #region private Methods
        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Derives a short key from a decimal serial: pads and reorders its digits, folds them into
        /// one number, then emits a letter followed by up to seven characters taken from that
        /// number's decimal digits, lowest first.
        /// </summary>
        private string CalculateLicenseCode(string serialno)
        {
            long SerNoUL = Convert.ToInt32(serialno);
            // Ten slots but at most eight are filled; the rest stay null characters, which
            // RemoveControlCharacters cuts off.
            char[] LicNo = new char[10];
            byte[] Multip = { 2, 7, 4, 1, 9, 8, 4, 9, 5, 8 };
            uint LicNoCount = 0;
            ushort Calc;

            // Pads to nine digits on the left; longer serials are kept whole and only their first
            // eight characters take part in the swap.
            string padded = serialno.PadLeft(9, '0');

            char[] Ser = padded.ToArray();
            int num = 0;

            // Swaps each adjacent pair among the first eight characters and leaves the ninth;
            // serial 1234 pads to 000001234 and becomes 000010324, read back as 10324.
            while (num < 8)
            {
                char tmp = Ser[num];
                char tmp2 = Ser[num + 1];
                Ser[num] = tmp2;
                Ser[num + 1] = tmp;
                num += 2;
            }

            padded = new string(Ser);

            SerNoUL = Convert.ToInt32(padded);

            SerNoUL = 14031955 + SerNoUL + SerNoUL * 10000;
            // The first character is a letter from a to y, chosen by the value modulo 25.
            LicNo[LicNoCount++] = Convert.ToChar(97 + (SerNoUL % 25));

            while (SerNoUL > 0)
            {
                Calc = (ushort)(SerNoUL % 10);
                Calc *= Multip[LicNoCount];

                // Each digit is multiplied by the weight of its slot; products below 10 stay a
                // digit, larger ones drop 10 and become a letter, so 6 gives 6, 14 gives e, and 81
                // gives 71, reduced modulo 25 to 21, so v.
                if (Calc < 10)
                {
                    LicNo[LicNoCount] = Convert.ToChar(48 + Calc);
                }
                else
                {
                    Calc -= 10;
                    if (Calc > 25)
                        Calc %= 25;
                    LicNo[LicNoCount] = Convert.ToChar(97 + Calc);

                }

                SerNoUL /= 10;
                LicNoCount++;
                // Stops after eight characters; a short number ends the loop earlier once its
                // digits run out.
                if (LicNoCount == 8)
                {
                    break;
                }
            }
            string str = new string(LicNo);
            return RemoveControlCharacters(str);
        }

        /// <summary>
        /// Cuts the text at its first null character and keeps what precedes it, so abc followed by
        /// a null and xyz becomes abc; other control characters are kept.
        /// </summary>
        public string RemoveControlCharacters(string text)
        {
            int pos = text.IndexOf('\0');
            if (pos >= 0)
            {
                text = text.Substring(0, pos);
            }
            return text;
        }

        /// <summary>
        /// Reads byte 5 and bytes 9 to 18, 20 to 35, 36 to 131, 132 to 135 and 160 to 183; bytes
        /// between these ranges are ignored.
        /// </summary>
        private void ConvertFromBuffer(byte[] buffer)
        {
            // A single byte written as decimal text, so 7 becomes "7".
            hardwareID = buffer[5].ToString();

            char[] startChars = new char[10];
            string startString;
            // Copies ten bytes as characters, turning zero bytes into the digit 0 so the date text
            // has no nulls.
            for (int i = 9; i < 19; i++)
            {
                if (buffer[i] == 0)
                    startChars[i - 9] = '0';
                else
                    startChars[i - 9] = Convert.ToChar(buffer[i]);
            }
            startString = new string(startChars);
            
            // DateTime.Parse uses the current culture and throws FormatException out of the
            // constructor on unreadable text.
            dateCreated = DateTime.Parse(startString);
            agent = RemoveControlCharacters(Encoding.Default.GetString(buffer, 20, 16));
            commentIntern = RemoveControlCharacters(Encoding.Default.GetString(buffer, 36, 96));
            // A four-byte unsigned integer in the machine's byte order, stored as decimal text.
            serialNumber = BitConverter.ToUInt32(buffer, 132).ToString();

            licenseKey = RemoveControlCharacters(Encoding.Default.GetString(buffer, 160, 24));
        }
        #endregion
        
    }
}
