/*
 * Builds and validates the application's licence: the constructor reads a drive serial and a BIOS
 * serial to form the local hardware ID, and the static Load overloads fill a ref-passed instance
 * from a positional XML file. Each loader decrypts the stored key, splits it in ConvertPublicKey
 * into type, version, company flag and an ID, then lets CheckKey compare that ID with the local
 * serials or the Windows domain, falling back to Basic 6.1 on mismatch. With no licence file,
 * Load(ref, bool) runs a usage counter kept in a hidden file and mirrored in the registry. Setting
 * Type also rewrites the static column and bar limits that every instance shares.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Management;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Hydrocom6.Resources;
using SylaRix;

namespace Hydrocom6.Intern
{
    /// <summary>
    /// Data structure with license info for hydrocom
    /// </summary>
    [Serializable]
    public class HTLicense
    {
        #region Types

        /// <summary>
        /// Since Unknown is -4, the following members count up from it: Basedemo -3, Sample -2,
        /// BasicWithoutTrendViewer -1, Basic 0, Classic 1, Standard 2, Full 3, Professional 4,
        /// Trial 5.
        /// </summary>
        public enum VersionType
        {
            Unknown = -4, // Basic stays 0, the default of an unset licence type
            Basedemo,
            Sample,
            BasicWithoutTrendViewer,
            Basic,
            Classic,
            Standard,
            Full,
            Professional,
            Trial
        }

        #endregion

        #region Private Constants

        /// <summary>
        /// The name is appended to General.SettingsFolder with plain string concatenation, so that
        /// folder path must already end with a directory separator.
        /// </summary>
        private const string saveAs = "HTLicense.xml";

        #endregion

        #region Private Fields

        /// <summary>
        /// 6.1 is also the version that every failed or downgraded load writes back, so a fresh
        /// instance and a rejected licence report the same number.
        /// </summary>
        private Version number = new Version(6, 1);
        private VersionType type = VersionType.Basic;
        private string userName = "";
        private string userCompany = "";
        private string userMail = "";
        private string keyNo = "";
        /// <summary>
        /// Overwritten by ConvertPublicKey with characters 6 to 8 of the decrypted key.
        /// </summary>
        private string specialVersion = "000";
        private bool companyLicense = false;
        /// <summary>
        /// Decimal text of the volume serial from GetVolumeInformation; "0" when that call leaves
        /// the serial unset.
        /// </summary>
        private string deviceSerialNumber = "";
        private string volumename = "";
        private string appSerialNumber = "";
        private string phone = "";
        /// <summary>
        /// ID part of the last key checked (decrypted text from index 9, trimmed); cleared at the
        /// start of every CheckKey call and used by Check for the "#hl" placeholder.
        /// </summary>
        private string hardwareIDLicenseFile = "";
        /// <summary>
        /// Set by Load(ref, bool) when the fourth character of the app serial is 'D'; switches
        /// CheckKey to compare the key ID against the user's domain name.
        /// </summary>
        public bool IsDomainLicense;
        public bool UseOldRequest { get => useOldRequest; set { if (useOldRequest != value) { useOldRequest = value; } } }

        private bool useOldRequest = true;
        /// <summary>
        /// Volume serial followed by up to five characters of the BIOS serial; stays null if
        /// GetVolumeSerial throws before assigning it.
        /// </summary>
        private string hardwareID;
        private string salutation;
        private string surname;
        private string postalCode;
        private string city;
        private string address;

        #endregion

        #region External DLLs

        /// <summary>
        /// Win32 call used only to obtain the volume serial number; the label and file system
        /// buffers are filled but not read.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(string PathName,
            StringBuilder VolumeNameBuffer, UInt32 VolumeNameSize, ref UInt32 VolumeSerialNumber,
            ref UInt32 MaximumComponentLength, ref UInt32 FileSystemFlags,
            StringBuilder FileSystemNameBuffer, UInt32 FileSystemNameSize);

        #endregion

        #region Public Properties

        public string Salutation { get => salutation; set { if (salutation != value) { salutation = value; } } }
        public string Surname { get => surname; set { if (surname != value) { surname = value; } } }
        public string PostalCode { get => postalCode; set { if (postalCode != value) { postalCode = value; } } }
        public string City { get => city; set { if (city != value) { city = value; } } }
        public string Address { get => address; set { if (address != value) { address = value; } } }
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        /// <summary>
        /// Serial number of application, must fit to device serial number
        /// </summary>
        public string AppSerialNumber
        {
            get { return appSerialNumber; }
            set { appSerialNumber = value; }
        }

        /// <summary>
        /// Indicates a company licence
        /// </summary>
        public bool CompanyLicense
        {
            get { return companyLicense; }
            set { companyLicense = value; }
        }

        public string SpecialVersion
        {
            get { return specialVersion; }
            set { specialVersion = value; }
        }

        /// <summary>
        /// Licence key
        /// </summary>
        public string KeyNo
        {
            get { return keyNo; }
            set { keyNo = value; }
        }

        /// <summary>
        /// Defines the version of a hydrocom instance
        /// </summary>
        [XmlIgnore]
        public VersionType Type
        {
            get { return type; }
            // Only Basic, Full, Professional and Trial change the limits; any other type keeps
            // whatever the statics held before. Code that assigns the type field directly skips
            // this setter, so the limits stay unchanged.
            set
            {
                type = value;

                if (type == VersionType.Basic)
                {
                    MaxColumns = 12;
                    MaxBars = 0;
                }

                if (type == VersionType.Full)
                {
                    MaxColumns = 12;
                    MaxBars = 4;
                }

                if (type == VersionType.Professional || type == VersionType.Trial)
                {
                    MaxColumns = 42;
                    MaxBars = 8;
                }
            }
        }

        /// <summary>
        /// Static, so the limits are shared by every instance and reflect the last Type assignment
        /// made on any of them.
        /// </summary>
        public static byte MaxColumns = 12;
        public static byte MaxLines = 3;
        public static byte MaxBars = 0;
        /// <summary>
        /// Remaining trial count found by the trial branch of Load; a successful licence-file load
        /// resets it to 0.
        /// </summary>
        public static int NrOpens = 0;

        /// <summary>
        /// Email of licence owner
        /// </summary>
        public string UserMail
        {
            get { return userMail; }
            set { userMail = value; }
        }

        /// <summary>
        ///  Company of licence owner
        /// </summary>
        public string UserCompany
        {
            get { return userCompany; }
            set { userCompany = value; }
        }

        /// <summary>
        /// Name of licence owner
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// Licensed version number
        /// </summary>
        [XmlIgnore]
        public Version Number
        {
            get { return number; }
            set { number = value; }
        }

        [XmlIgnore]
        public string DeviceSerialNumber
        {
            get { return deviceSerialNumber; }
        }

        [XmlIgnore]
        public string HardwareID
        {
            get { return hardwareID; }
        }

        public string ErrorMessage { get; set; }

        [XmlIgnore]
        public string Volumename
        {
            get { return volumename; }
            set { volumename = value; }
        }

        #endregion

        #region Public constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public HTLicense()
        {
            // GetVolumeSerial must run first so that deviceSerialNumber and hardwareID are ready
            // for CheckKey; it catches its own errors, so this catch mainly guards the user name
            // lookup.
            try
            {
                //Read device serial number
                GetVolumeSerial();

                userName = Environment.UserName;
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Check licence key: basic,full or professional
        /// </summary>
        /// <returns></returns>
        public bool CheckKey(string key)
        {
            // Reset first so that the early return on an empty decryption leaves no ID from a
            // previous call for Check to report.
            this.hardwareIDLicenseFile = "";

            HTErrorHandler.Writeln("CheckKey : " + key);

            string publicKey = DataEncryption.DecryptString(key);

            HTErrorHandler.Writeln("\tPublicKey : " + publicKey);

            if (publicKey == string.Empty) return false;

            // Index 5 of the decrypted key is the company flag; "F" accepts the key on any machine
            // outside domain mode.
            string lic = publicKey.Substring(5, 1);

            HTErrorHandler.Writeln("\tCompanyLicence : " + lic);

            // Everything from index 9 on is the bound ID. Example: a decrypted key "P0612F000ABC"
            // gives lic "F" and getId "ABC". Any key shorter than 9 characters throws here.
            string getId = publicKey.Substring(9).Trim();

            this.hardwareIDLicenseFile = getId;

            HTErrorHandler.Writeln("\tgetId : " + getId);
            HTErrorHandler.Writeln("\tSerialNumber : " + deviceSerialNumber);
            HTErrorHandler.Writeln("\tHardwareID : " + hardwareID);

            // Domain mode compares with Environment.UserDomainName case-sensitively, unlike the
            // upper-cased comparison in Load.
            if (this.IsDomainLicense)
            {
                return getId == System.Environment.UserDomainName;
            }
            else
            {
                if (lic == "F")
                {
                    return true;
                }
                else
                {
                    // The key is accepted if its ID equals either the plain volume serial or the
                    // combined hardware ID. Example: volume serial 12345678 and BIOS serial
                    // "ABCDEFG" give a hardwareID of "12345678ABCDE", so keys bound to "12345678"
                    // or to "12345678ABCDE" both pass.
                    if (getId == this.deviceSerialNumber.Trim())
                    {
                        return true;
                    }
                    else
                    {
                        if (getId != this.hardwareID.Trim())
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }

        }

        /// <summary>
        /// Load a licence file
        /// </summary>
        /// <param name="htl">Licence object</param>
        /// <param name="show">Flag whether the splash screen is shown or not</param>
        public static void Load(ref HTLicense htl, bool show)
        {
            // htl is passed by ref and filled in place; show=true makes the trial branch read the
            // counter without decrementing it.
            XmlReader r = null;

            if (File.Exists(General.SettingsFolder + saveAs))
            {
                try
                {
                    r = XmlReader.Create(General.SettingsFolder + saveAs);
                    XmlDocument doc = new XmlDocument();
                    doc.Load(General.SettingsFolder + saveAs);
                    XmlNode root = doc.ReadNode(r);
                    r.Close();

                    // Elements are read by position, not by name: Name, Company, Mail, Key, then
                    // optionally Phone and SerialNo, then optionally Salutation, Surname,
                    // PostalCode, City and Address. Only positions 1 and 3 are checked by name.
                    if (root.ChildNodes[1].Name != "Company" || root.ChildNodes[3].Name != "Key")
                        throw new Exception("Wrong license format!");

                    htl.userName = root.ChildNodes[0].InnerText;
                    htl.userCompany = root.ChildNodes[1].InnerText;
                    htl.userMail = root.ChildNodes[2].InnerText;
                    htl.keyNo = root.ChildNodes[3].InnerText;

                    // A count of 5 would throw on index 5 and a count of 7 to 10 would throw on
                    // the later indexes; the exception is caught below and logged, leaving htl
                    // partly filled.
                    if (root.ChildNodes.Count > 4)
                    {
                        htl.phone = root.ChildNodes[4].InnerText;
                        htl.appSerialNumber = root.ChildNodes[5].InnerText;
                    }

                    if (root.ChildNodes.Count > 6)
                    {
                        htl.salutation = root.ChildNodes[6].InnerText;
                        htl.surname = root.ChildNodes[7].InnerText;
                        htl.postalCode = root.ChildNodes[8].InnerText;
                        htl.city = root.ChildNodes[9].InnerText;
                        htl.address = root.ChildNodes[10].InnerText;
                    }



                    // Decoding sets Type, which changes the static limits, before the serial
                    // shortcuts and the hardware check decide the final type.
                    string publicKey = DataEncryption.DecryptString(htl.keyNo);

                    htl.ConvertPublicKey(publicKey, htl);

                    // The length check avoids an index error on empty or short serials, for
                    // example the "" that Save writes when no serial was set.
                    htl.IsDomainLicense = htl.appSerialNumber.Length > 3 && htl.appSerialNumber[3] == 'D';

                    // These two fixed serials set the type field directly and return at once,
                    // skipping domain and hardware checks, the setter's limits and the NrOpens
                    // reset.
                    if (htl.appSerialNumber == "00P0-0000-0000-0000")
                    {
                        htl.type = VersionType.Professional;

                        return;
                    }

                    if (htl.appSerialNumber == "00AD-0000-0000-0000")
                    {
                        htl.type = VersionType.Full;

                        return;
                    }

                    // On a domain match the current time is stored encrypted as the last lock-in;
                    // away from the domain that timestamp starts a 60-day grace period.
                    if (htl.IsDomainLicense)
                    {
                        string currentDomain = System.Environment.UserDomainName;
                        string myDomain = publicKey.Substring(9);

                        if (currentDomain.ToUpper() == myDomain.ToUpper())
                        {
                            General.LastLockin = DataEncryption.EncryptString(DateTime.Now.ToString());
                        }
                        else
                        {
                            if (General.LastLockin != null && General.LastLockin != "")
                            {
                                // Parsed with the current culture, so the stored text must come
                                // from DateTime.ToString under a compatible culture or Parse
                                // throws and the outer catch logs it.
                                DateTime lastLockin = DateTime.Parse(DataEncryption.DecryptString(General.LastLockin));
                                TimeSpan diff = DateTime.Now - lastLockin;

                                // Example: a last lock-in 61.2 days ago downgrades to Basic and
                                // returns; 55.5 days ago gives daysLeft = (int)4.5 = 4, below 7,
                                // so only the warning text is set.
                                if (diff.TotalDays > 60)
                                {
                                    htl.Type = HTLicense.VersionType.Basic;
                                    htl.ErrorMessage = Hydrocom6.Resources.RExceptions.LicenseErrorTimesUpDomain.Replace("#d", myDomain) ?? "";
                                    return;
                                }
                                else
                                {
                                    int daysLeft = (int)(60d - diff.TotalDays);
                                    if (daysLeft < 7)
                                    {
                                        htl.ErrorMessage = Hydrocom6.Resources.RExceptions.LicenseErrorTimeRemainingDomain.Replace("#t", daysLeft.ToString()).Replace("#d", myDomain) ?? "";
                                    }
                                }
                            }
                            else
                            {
                                htl.Type = HTLicense.VersionType.Basic;
                                htl.ErrorMessage = Hydrocom6.Resources.RExceptions.LicenseErrorNoDomain + ":" + Environment.NewLine + "'" + currentDomain + "' <> '" + myDomain + "'";
                                return;
                            }
                        }
                    }

                    // Reached for non-domain licences and for domain licences that are on the
                    // domain or still in grace; a failed key downgrades to Basic 6.1.
                    if (!htl.CheckKey(htl.KeyNo))
                    {
                        htl.Type = HTLicense.VersionType.Basic;
                        htl.number = new Version(6, 1);
                    }

                    // The trial counter only matters without a licence file, so it is cleared
                    // here.
                    NrOpens = 0;
                }
                catch (Exception ex)
                {
                    if (r != null) r.Close();
                    HTErrorHandler.Writeln(ex);
                }
            }
            else
            {
                // Without a licence file the type comes from a trial counter kept in HT_Comlib.dll
                // in the settings folder: line one holds the count, line two an encrypted
                // timestamp that must equal the file's last write time.
                try
                {
                    if (General.Mainoptions.UseEventprotocol)
                        HTTracer.Writeln("There is no license available.");

                    string s = "";
                    string id3 = General.SettingsFolder + "HT_Comlib.dll";
                    string id4 = General.SettingsFolder + "Setup.sys";
                    // Setup.sys acts as a one-shot reset marker: it is deleted and the counter
                    // file is rewritten with the registry count, or "50" when no registry value
                    // exists.
                    if (System.IO.File.Exists(id4))
                    {
                        System.IO.File.Delete(id4);
                        string tmp = "50";
                        // null, not an object: .NET's Registry.GetValue gives null for a missing key, Mono the default
                        object tmp_sec = null;
                        // The value read here is stored encrypted, so it is decrypted before being
                        // written as the file's count line.
                        tmp_sec = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Quarovan\\Hydrocom6\\License Manager", "Layout", tmp_sec);
                        if (tmp_sec != null) { tmp = DataEncryption.DecryptString(tmp_sec.ToString()); };
                        DateTime dtu1 = DateTime.Now;
                        System.IO.File.SetAttributes(id3, FileAttributes.Normal);
                        System.IO.StreamWriter w = new System.IO.StreamWriter(id3);
                        w.WriteLine(tmp);
                        s = DataEncryption.EncryptString(dtu1.ToString());
                        w.WriteLine(s);
                        w.Close();
                        s = DataEncryption.EncryptString(tmp);
                        Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Quarovan\\Hydrocom6\\License Manager", "Layout", s);
                        // The last write time is set to the same DateTime that was encrypted into
                        // line two, which is the match tested further down.
                        System.IO.File.SetLastWriteTime(id3, dtu1);
                    }
                    // Professional is assumed first and downgraded below when the counter file is
                    // missing, expired or inconsistent.
                    htl.Type = VersionType.Professional;
                    if (System.IO.File.Exists(id3) == false)
                    {
                        if (General.Mainoptions.UseEventprotocol)
                            HTTracer.Writeln("Trial file is missing, using version BASIC!");
                        htl.Type = VersionType.Basic;
                        htl.Number = new Version(6, 1);
                    }
                    else
                    {
                        System.IO.File.SetAttributes(id3, FileAttributes.Normal);
                        // Attributes are reset to Normal before reading, and the file is hidden
                        // again at the end of the successful path.
                        System.IO.StreamReader a2 = new System.IO.StreamReader(id3);
                        string dt = System.IO.File.GetLastWriteTime(id3).ToString();
                        string n = a2.ReadLine();
                        int i = Convert.ToInt32(n);
                        int i5 = i;
                        n = a2.ReadLine();
                        s = DataEncryption.DecryptString(n);
                        a2.Close();
                        // null, not an object: .NET's Registry.GetValue gives null for a missing key, Mono the default
                        object sec = null;
                        sec = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Quarovan\\Hydrocom6\\License Manager", "Layout", sec);
                        // If the registry value is missing it is created from the file's count;
                        // either way the lower of the two counts is used. Example: file 12 and
                        // registry 9 give i = 9.
                        if (sec != null) i5 = Convert.ToInt32(DataEncryption.DecryptString(sec.ToString()));
                        else Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Quarovan\\Hydrocom6\\License Manager", "Layout", DataEncryption.EncryptString(i5.ToString()));
                        if (i5 < i) i = i5;
                        // Both sides are DateTime.ToString text, so the check holds at second
                        // resolution and only when the file was last written by this code at the
                        // encrypted time.
                        if (s.Equals(dt))
                        {
                            NrOpens = i;
                            if (i <= 0)
                            {
                                htl.Type = VersionType.Basic;
                                htl.Number = new Version(6, 1);
                            }
                            else
                            {
                                // Only when show is false is one use consumed: the count is
                                // decremented and file, timestamp and registry are rewritten
                                // together so they stay consistent for the next start. NrOpens
                                // keeps the value from before the decrement.
                                if (!show)
                                {
                                    i--;
                                    DateTime dtu = DateTime.Now;
                                    System.IO.StreamWriter w = new System.IO.StreamWriter(id3);
                                    w.WriteLine(i.ToString());
                                    s = DataEncryption.EncryptString(dtu.ToString());
                                    w.WriteLine(s);
                                    w.Close();
                                    System.IO.File.SetLastWriteTime(id3, dtu);
                                    s = i.ToString();
                                    s = DataEncryption.EncryptString(s);
                                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Quarovan\\Hydrocom6\\License Manager", "Layout", s);
                                }
                            }
                        }
                        else
                        {
                            if (General.Mainoptions.UseEventprotocol)
                                HTTracer.Writeln("Key and trial file are unequal, using version BASIC!");
                            htl.Type = VersionType.Basic;
                            htl.Number = new Version(6, 1);
                            throw (new Exception("Key and trial file are unequal, using version BASIC !"));
                        }
                        System.IO.File.SetAttributes(id3, System.IO.FileAttributes.Hidden);
                    }
                }
                catch (Exception ex)
                {
                    HTErrorHandler.Writeln(ex);
                    // The last three characters of the stack trace are shown in brackets after the
                    // full trace; a trace shorter than three characters would throw inside this
                    // catch.
                    string st = ex.StackTrace.Substring(ex.StackTrace.Length - 3);
                    MessageBox.Show(ex.Message + "\n" + ex.StackTrace + "\n(" + st + ")", "License Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    htl.Type = VersionType.Basic;
                    htl.Number = new Version(6, 1);
                }
            }
        }

        /// <summary>
        /// Check if a licence file is valid
        /// </summary>
        /// <param name="file">relativ path to the licence file</param>
        /// <param name="errorMessage">contains in case of an error the correspondending errormessage</param>
        /// <returns></returns>
        public static bool Check(string file, ref string errorMessage)
        {
            // Validates a licence file without touching the application's current licence: a fresh
            // instance is built, so its hardware IDs come from this machine via the constructor.
            XmlReader r = null;

            try
            {
                if (!File.Exists(file))
                {
                    errorMessage = Hydrocom6.Resources.RExceptions.LicenseErrorNoFile;
                    return false;
                }

                r = XmlReader.Create(file);
                XmlDocument doc = new XmlDocument();
                doc.Load(file);

                XmlNode root = doc.ReadNode(r);
                r.Close();

                HTLicense htl = new HTLicense();

                htl.keyNo = root.ChildNodes[3].InnerText;

                string publicKey = DataEncryption.DecryptString(htl.keyNo);

                // Keys whose first decrypted character is "I" or "G" are refused before decoding.
                string lic = publicKey.Substring(0, 1);

                if (lic == "I" || lic == "G")
                {
                    errorMessage = Hydrocom6.Resources.RExceptions.LicenseErrorHydrocom;
                    return false;
                }

                // Only the Key element is read; appSerialNumber therefore keeps the fresh
                // instance's value when the shortcut comparisons below run.
                htl.ConvertPublicKey(publicKey, htl);

                if (htl.appSerialNumber == "00P0-0000-0000-0000")
                {
                    htl.type = VersionType.Professional;

                    return true;
                }


                if (htl.appSerialNumber == "00F0-0000-0000-0000")
                {
                    htl.type = VersionType.Full;

                    return true;
                }

                // On a mismatch the message gets the local hardware ID for "#hc" and the key's ID,
                // stored by CheckKey, for "#hl".
                if (!htl.CheckKey(htl.keyNo))
                {
                    htl.Type = HTLicense.VersionType.Basic;
                    htl.number = new Version(6, 1);

                    errorMessage = Hydrocom6.Resources.RExceptions.LicenseErrorIDUnequal.Replace("#hc", htl.hardwareID);
                    errorMessage = errorMessage.Replace("#hl", htl.hardwareIDLicenseFile);

                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                // Any failure while reading or decoding, including a key too short for the
                // Substring calls, is reported as a read error and returns false.
                if (r != null) r.Close();
                errorMessage = Hydrocom6.Resources.RExceptions.LicenseErrorReadingFile;

                return false;
            }
        }

        /// <summary>
        /// Load license from file
        /// </summary>
        /// <param name="htl">License object, references to the loaded license data</param>
        /// <param name="file">relativ path to licence file</param>
        public static void Load(ref HTLicense htl, string file)
        {
            // Unlike Load(ref, bool), this reads only the first six elements, skips the format
            // check, domain logic and trial counter, and does nothing when the file is missing.
            XmlReader r = null;

            if (File.Exists(file))
            {
                try
                {
                    r = XmlReader.Create(file);
                    XmlDocument doc = new XmlDocument();
                    doc.Load(file);
                    XmlNode root = doc.ReadNode(r);
                    r.Close();
                    htl.userName = root.ChildNodes[0].InnerText;
                    htl.userCompany = root.ChildNodes[1].InnerText;
                    htl.userMail = root.ChildNodes[2].InnerText;
                    htl.keyNo = root.ChildNodes[3].InnerText;
                    if (root.ChildNodes.Count > 4)
                    {
                        htl.phone = root.ChildNodes[4].InnerText;
                        htl.appSerialNumber = root.ChildNodes[5].InnerText;

                        // These shortcuts return before the key is decrypted, so type, version and
                        // company flag come only from the serial.
                        if (htl.appSerialNumber == "00P0-0000-0000-0000")
                        {
                            htl.type = VersionType.Professional;

                            return;
                        }

                        if (htl.appSerialNumber == "00F0-0000-0000-0000")
                        {
                            htl.type = VersionType.Full;

                            return;
                        }
                    }


                    // Reached for files with four elements or with serials other than the two
                    // shortcuts; a failed CheckKey downgrades to Basic 6.1.
                    string publicKey = DataEncryption.DecryptString(htl.keyNo);

                    htl.ConvertPublicKey(publicKey, htl);

                    if (!htl.CheckKey(htl.keyNo))
                    {
                        htl.Type = HTLicense.VersionType.Basic;
                        htl.number = new Version(6, 1);
                    }
                }
                catch (Exception ex)
                {
                    if (r != null) r.Close();
                    HTErrorHandler.Writeln(ex);
                }
            }
        }

        /// <summary>
        /// Save license to file
        /// </summary>
        /// <param name="htl">license object that specifies all license information</param>
        public static void Save(HTLicense htl)
        {
            // Overwrites the licence file in the settings folder with the six elements in the
            // exact order that the Load overloads read by position.
            XmlTextWriter writer = null;

            try
            {
                // Salutation, Surname, PostalCode, City and Address are not written, so a reload
                // finds six children and the Count > 6 block in Load is skipped.
                writer = new XmlTextWriter(General.SettingsFolder + saveAs, System.Text.Encoding.UTF32);

                writer.WriteStartElement("License");
                writer.WriteElementString("Name", htl.userName);
                writer.WriteElementString("Company", htl.userCompany);
                writer.WriteElementString("Mail", htl.userMail);
                writer.WriteElementString("Key", htl.keyNo);
                writer.WriteElementString("Phone", htl.Phone);
                writer.WriteElementString("SerialNo", htl.appSerialNumber);



                writer.WriteFullEndElement();
                writer.Flush();
                writer.Close();
            }
            catch (Exception ex)
            {
                if (writer != null) writer.Close();
                HTErrorHandler.Writeln(ex);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Checksum algoithm for serial numbers base on char code
        /// </summary>
        /// <param name="serialnumber">serial number to check</param>
        /// <returns></returns>
        public bool Checksum(string serialnumber)
        {
            // A valid serial has 19 characters: a checksum digit followed by 18 characters whose
            // weighted char-code sum must reduce, by repeated digit summing, to that digit. A
            // non-digit first character makes Convert.ToInt32 throw.
            if (serialnumber.Length != 19) return false;

            // Only the first character is parsed; the remaining 18 go through GetCharCode and
            // CalcChecksum.
            int cs = Convert.ToInt32(serialnumber.Substring(0, 1));

            string partToCalc = serialnumber.Substring(1);

            string charCode = GetCharCode(partToCalc);

            if (charCode.StartsWith("-")) charCode = charCode.Substring(1);

            int calcChecksum = CalcChecksum(charCode);

            if (cs != calcChecksum) return false;

            return true;
        }

        /// <summary>
        /// Adds each character's code point times a power of ten, where the power rises by one
        /// every two characters. Example: "ABC" gives 65*1 + 66*1 + 67*10 = 801.
        /// </summary>
        private string GetCharCode(string value)
        {
            long charCodeSum = 0;
            double exponent = 0;
            int charCode = 0;

            for (int i = 0; i < value.Length; i++)
            {
                // The exponent is 0 for indexes 0 and 1, 1 for 2 and 3, and so on; for 18
                // characters it reaches 8, which keeps the sum well inside a long.
                if (i % 2 == 0 && i != 0) exponent++;

                charCode = Char.ConvertToUtf32(value, i);
                charCodeSum += (charCode * Convert.ToInt64(Math.Pow(10, exponent)));
            }

            return charCodeSum.ToString();
        }

        /// <summary>
        /// Sums the decimal digits and recurses until a single digit is left. Example: "801" gives
        /// 9; "12345" gives 15 and then 6.
        /// </summary>
        private int CalcChecksum(string value)
        {
            int result = 0;

            for (int i = 0; i < value.Length; i++)
                result += Convert.ToInt32(value.Substring(i, 1));

            if (result >= 10)
                result = CalcChecksum(result.ToString());

            return result;
        }

        /// <summary>
        /// The decrypted key is positional: character 0 is the type letter, 1 to 2 the major
        /// version, 3 to 4 the minor, 5 the company flag, 6 to 8 the special version and 9 onwards
        /// the bound ID. Example: "P0612F000ABC" gives Professional, version 6.12, company licence,
        /// special version "000". Letters outside the switch leave the type unchanged.
        /// </summary>
        private void ConvertPublicKey(string publicKey, HTLicense htl)
        {
            if (publicKey != string.Empty)
            {
                string lic = publicKey.Substring(0, 1).ToUpper();
                string vNr = publicKey.Substring(1, 2);
                string vrNr = publicKey.Substring(3, 2);

                switch (lic)
                {
                    case "T":
                        htl.Type = VersionType.Trial;
                        break;
                    case "B":
                        htl.Type = VersionType.Full;
                        break;
                    case "F":
                        // "F" assigns the field directly, so unlike "B" it does not reset the
                        // static column and bar limits.
                        htl.type = VersionType.Full;
                        break;
                    case "L":
                        htl.Type = VersionType.Basic;
                        break;
                    case "P":
                        htl.Type = VersionType.Professional;
                        break;
                }

                htl.specialVersion = publicKey.Substring(6, 3);

                // The flag is stored on the instance this method runs on, not on the htl argument;
                // every caller passes the same object for both.
                if (publicKey.Substring(5, 1) == "F")
                    companyLicense = true;
                else
                    companyLicense = false;

                // Two-digit fields parse as plain integers, so "06" and "12" give version 6.12; a
                // non-numeric field throws to the caller's catch.
                htl.number = new Version(Convert.ToInt32(vNr), Convert.ToInt32(vrNr));
            }
            else
            {
                // An empty string from decryption yields Basic 6.1 with the other fields left as
                // they were.
                htl.Type = VersionType.Basic;
                htl.number = new Version(6, 1);
            }
        }


        /// <summary>
        /// Get serial number of actual drive
        /// </summary>
        private void GetVolumeSerial()
        {
            // The first fixed drive in the order DriveInfo returns is used; with no fixed drive
            // volumename stays "" and the query runs on ":\".
            DriveInfo[] df = DriveInfo.GetDrives();
            foreach (DriveInfo info in df)
            {
                if (info.DriveType == DriveType.Fixed)
                {
                    volumename = info.Name;
                    break;
                }
            }
            uint serNum = 0;
            try
            {
                uint maxCompLen = 0;
                StringBuilder sVolLabel = new StringBuilder(256);
                UInt32 VolFlags = 0;
                StringBuilder sFileSysName = new StringBuilder(256);
                // Strips everything from the colon on and re-adds ":\", so "C:\" becomes "C" and
                // then "C:\" again, the root-path form GetVolumeInformation expects.
                int pos = volumename.IndexOf(':');
                if (pos > 0)
                {
                    volumename = volumename.Substring(0, pos);
                }

                volumename = volumename + ":\\";
                long ret = GetVolumeInformation(volumename, sVolLabel, (UInt32)sVolLabel.Capacity, ref serNum,
                            ref maxCompLen, ref VolFlags, sFileSysName, (UInt32)sFileSysName.Capacity);

                // hardwareID starts as the volume serial; the BIOS part is appended below.
                deviceSerialNumber = Convert.ToString(serNum);
                this.hardwareID = deviceSerialNumber;

                //Try to get cpu/bios id
                ManagementObjectSearcher SearchProcedure = new ManagementObjectSearcher("select SerialNumber from Win32_BIOS");
                if (SearchProcedure != null)
                {
                    // Get the hardware key
                    foreach (ManagementObject Share in SearchProcedure.Get())
                    {
                        if (Share.Properties.Count > 0)
                        {
                            foreach (PropertyData PC in Share.Properties)
                            {
                                if (PC.Name == "SerialNumber")
                                {
                                    if (PC.Value != null)
                                    {
                                        string idparts = PC.Value.ToString();

                                        // At most five characters of the BIOS serial are appended.
                                        // The break below leaves only the property loop, so each
                                        // BIOS object returned by WMI appends its own part.
                                        if(idparts.Length > 5)
                                            this.hardwareID += idparts.Substring(0, 5);
                                        else
                                            this.hardwareID += idparts;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HTErrorHandler.Writeln(ex);
            }

        }

        /// <summary>
        /// Sets the version type to professional
        /// </summary>
        private void CheckInstallTime()
        {
            // Assigns through the setter, so the static limits become 42 columns and 8 bars.
            Type = VersionType.Professional;

        }
        #endregion
    }
}
