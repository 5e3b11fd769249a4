/*
 * Holds a set of text-format options (format kind, header prefix, field and record delimiters,
 * decimal point, file-name flags) and persists a whole instance as a binary file under
 * General.DefFolder. Save serializes the given instance with BinaryFormatter and logs any failure
 * through HTErrorHandler. Load replaces the caller's reference only when the file exists and
 * deserializes without error. On load, the nested binder admits only this class and its Formats
 * enum.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Hydrocom6.Intern;

namespace Hydrocom6.Data
    {
    [Serializable()]
    public class DataExchange
        {
        /// <summary>
        /// Appended straight to General.DefFolder with no separator, so that folder string has to
        /// end with a path separator for the file to land inside it.
        /// </summary>
        private const string saveAs = "DataExchange.bin";

        #region OpenFileDialog
        private bool openFileDialog;
        public bool OpenFileDialog
            {
            get { return openFileDialog; }
            set
                {
                if (this.openFileDialog != value) { this.openFileDialog = value; }
                }
            }
        #endregion
        #region TxtFormat (Property)
        private Formats txtFormat = Formats.Standard;
        public Formats TxtFormat
            {
            get { return this.txtFormat; }
            set { txtFormat = value; }
            }
        #endregion
        #region Headerprefix (Property)
        private char headerprefix = '\\';
        public char Headerprefix
            {
            get { return this.headerprefix; }
            set { headerprefix = value; }
            }
        #endregion
        #region Fielddelimeter (Property)
        private char fielddelimeter = '\t';
        public char Fielddelimeter
            {
            get { return this.fielddelimeter; }
            set { fielddelimeter = value; }
            }
        #endregion
        #region Recorddelimeter (Property)
        /// <summary>
        /// A string rather than a char, so multi-character delimiters such as this default CR LF
        /// fit.
        /// </summary>
        private string recorddelimeter = "\r\n";
        public string Recorddelimeter
            {
            get { return this.recorddelimeter; }
            set { recorddelimeter = value; }
            }
        #endregion
        #region Decimalpoint (Property)
        /// <summary>
        /// Defaults to a comma decimal separator.
        /// </summary>
        private char decimalpoint = ',';
        public char Decimalpoint
            {
            get { return decimalpoint; }
            set { this.decimalpoint = value; }
            }
        #endregion
        #region AutoFilename (Property)
        private bool autoFilename = true;
        public bool AutoFilename
            {
            get { return autoFilename; }
            set { this.autoFilename = value; }
            }
        #endregion
        #region OverwriteFilename (Property)
        private bool overwriteFilename = false;
        public bool OverwriteFilename
            {
            get { return overwriteFilename; }
            set { this.overwriteFilename = value; }
            }
        #endregion

        public enum Formats { Standard, DiaDem, Spezial }

        public DataExchange()
            {
            }

        // Nur die eigenen Typen beim Laden zulassen
        private sealed class DataExchangeBinder : SerializationBinder
            {
            /// <summary>
            /// Only the type name is checked and assemblyName is ignored; any other name throws,
            /// and Load's catch absorbs that.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
                {
                if (typeName == typeof(DataExchange).FullName) return typeof(DataExchange);
                // Needed because the TxtFormat field carries a Formats value that the stream
                // refers to by type.
                if (typeName == typeof(Formats).FullName) return typeof(Formats);
                throw new SerializationException("Unerwarteter Typ: " + typeName);
                }
            }

        // Datei speichern
        public static void Save(DataExchange de)
            {
            FileStream fs = null;
            try
                {
                // FileMode.Create truncates an existing settings file before writing.
                fs = new FileStream(General.DefFolder + saveAs, FileMode.Create);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, de);
                fs.Close();
                }
            catch (Exception ex)
                {
                // The stream is closed before the error is logged so the file handle is released.
                if (fs != null) fs.Close();
                HTErrorHandler.Writeln(ex);
                }
            }

        // Datei laden
        public static void Load(ref DataExchange de)
            {
            // A missing file leaves the caller's instance untouched, so its defaults stay in
            // effect.
            if (!File.Exists(General.DefFolder + saveAs)) return;
            FileStream fs = null;
            try
                {
                fs = new FileStream(General.DefFolder + saveAs, FileMode.Open);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new DataExchangeBinder();
                // The reference is replaced only after deserialization succeeds, so a failed load
                // keeps the previous object.
                de = (DataExchange)bf.Deserialize(fs);
                fs.Close();
                }
            catch(Exception) 
                {
                // Load failures are not reported; the caller keeps whatever instance it passed in.
                if (fs != null) fs.Close();
                }
            }
        }
    }
