using Hydrocom6.Intern;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Hydrocom6.Data.Instrument
{
    /// <summary>
    /// The HTTrack users and their instruments (IMEI numbers), the last chosen user and instrument
    /// and the address of the upload server, kept as XML in the settings folder.
    /// </summary>
    public class HTTrackUsers
    {
        #region Subclasses
        /// <summary>
        /// A user with his instruments; shown in the user list by name.
        /// </summary>
        public class User
        {
            private string userName = "";
            private List<HTTRackInstrument> instruments = new List<HTTRackInstrument>();

            public string UserName
            {
                get { return userName; }
                set { userName = value; }
            }

            public List<HTTRackInstrument> Instruments
            {
                get { return instruments; }
                set { instruments = value; }
            }

            public override string ToString()
            {
                return userName;
            }
        }

        /// <summary>
        /// An instrument of a user; shown in the instrument list by its IMEI number.
        /// </summary>
        public class HTTRackInstrument
        {
            private string imeiNumber = "";
            private string deviceName = "";

            public string ImeiNumber
            {
                get { return imeiNumber; }
                set { imeiNumber = value; }
            }

            public string DeviceName
            {
                get { return deviceName; }
                set { deviceName = value; }
            }

            public override string ToString()
            {
                return imeiNumber;
            }
        }
        #endregion

        #region Variables
        private const string saveAs = "HTTrackUsers.xml";
        private List<User> users = new List<User>();
        private string lastUser = "";
        private string lastInstrument = "";
        private string server = "www.upload-server.example";
        #endregion

        #region Properties
        public List<User> Users
        {
            get { return users; }
            set { users = value; }
        }

        public string LastUser
        {
            get { return lastUser; }
            set { lastUser = value; }
        }

        public string LastInstrument
        {
            get { return lastInstrument; }
            set { lastInstrument = value; }
        }

        /// <summary>
        /// Address (host:port) of the upload server.
        /// </summary>
        public string Server
        {
            get { return server; }
            set { server = value; }
        }
        #endregion

        #region Methods
        public void Load()
        {
            Load(General.SettingsFolder + saveAs);
        }

        /// <summary>
        /// Reads the file written by Save; without a file everything stays as it is.
        /// </summary>
        public void Load(string filename)
        {
            if (!File.Exists(filename)) return;
            try
            {
                HTTrackUsers loaded;
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    loaded = (HTTrackUsers)new XmlSerializer(typeof(HTTrackUsers)).Deserialize(fs);
                users = loaded.users;
                lastUser = loaded.lastUser;
                lastInstrument = loaded.lastInstrument;
                server = loaded.server;
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }

        public void Save()
        {
            Save(General.SettingsFolder + saveAs);
        }

        public void Save(string filename)
        {
            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    new XmlSerializer(typeof(HTTrackUsers)).Serialize(fs, this);
            }
            catch (Exception ex)
            {
                HTErrorHandler.Show(ex);
            }
        }
        #endregion
    }
}
