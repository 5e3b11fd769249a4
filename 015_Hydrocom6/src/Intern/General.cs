/*
 * Holds the program's global settings as static fields: folder paths, log and language options,
 * licence type and print flags. The static constructor builds the default folder tree under the
 * common application data and common documents folders, and loads a unit matrix if one is present.
 * Load then picks a special version from the special title, reads General.xml from AppDataFolder
 * by element position, reloads the licence and rebuilds the definition subfolders. Save writes the
 * same fields back in the order Load reads them, so the element and attribute order in both
 * methods must stay in step. GetDeviceType maps a device name to a DeviceTypes value by substring.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.IO.Ports;
using Microsoft.Win32;

namespace Hydrocom6.Intern
{
  /// <summary>
  /// All state is static, so these settings live for the whole process and are shared by every
  /// caller.
  /// </summary>
  [Serializable]
  public static class General
  {
    /// <summary>
    /// Enthält die Arbeitspfade für das Hyd-File
    /// </summary>
    public static string WorkingFolder;
    /// <summary>
    /// Enthält die Arbeitspfade für das Archiv
    /// </summary>
    public static string ArchivFolder;
    /// <summary>
    /// Default Pfad für das Backup allgemein (Treendiagram, Zeitblock etc.)
    /// </summary>
    internal static string DefCompanyFolder;
    /// <summary>
    /// Enthält die Arbeitspfade für alle Defintionsdateien
    /// </summary>
    internal static string DefFolder;
    /// <summary>
    /// Defintionsdateien des Layouts (clsLANG.bin)
    /// </summary>
    internal static string DefLayoutFolder;
    /// <summary>
    /// Defintionsdateien des Layouts (clsLANG.bin)
    /// </summary>
    internal static string DefLayoutFolderUpper;
    /// <summary>
    /// Defintionsdateien für Tabellensicht (clsTBF.bin) TPF
    /// </summary>
    internal static string DefTBFFolder;
    /// <summary>
    /// Defintionsdateien für Balkendarstellung (clsGRF.bin)
    /// </summary>
    internal static string DefKBFFolder;
    /// <summary>
    /// Defintionsdateien für Balkendarstellung (clsGRF.bin)
    /// </summary>
    internal static string DefKBFFolderUpper;
    /// <summary>
    /// Defintionsdateien für Texttabelle (clsTXF.bin)
    /// </summary>
    internal static string DefHYDFolder;
    /// <summary>
    /// Defintionsdateien für Histogramm (clsHFN.bin)
    /// </summary>
    internal static string DefHistoFolder;
    /// <summary>
    /// Tabellenkonfigurationsdateien (TPF)
    /// </summary>
    public static string InstrumentFolder;
    /// <summary>
    /// Enthält die Arbeitspfade für alle globalen Datendateien hwm,hcp
    /// </summary>
    internal static string AppDataFolder;
    /// <summary>
    /// Per-machine settings root in the common application data folder, ending in a backslash;
    /// AppDataFolder, and with it General.xml, is built from it, and Load never replaces it.
    /// </summary>
    internal static string SettingsFolder;
    /// <summary>
    /// Pfad zur Logdatei
    /// </summary>
    internal static string LogfileName;
    /// <summary>
    /// Defaults to false in the static constructor and is otherwise set only from the fourth
    /// element of General.xml.
    /// </summary>
    internal static bool WriteLog;
    /// <summary>
    /// Arbeitsordner der Geräte-DLL's
    /// </summary>
    internal static string CommonDataFolder;
    /// <summary>
    /// Interne Versionsnummer
    /// </summary>
    internal static int Versionnumber = 62;
    /// <summary>
    /// Lizenznummer
    /// </summary>
    internal static System.Version Licensnumber;
    /// <summary>
    /// Lizenztype
    /// </summary>
    internal static HTLicense.VersionType Licenstype;
    /// <summary>
    /// Firmenname
    /// </summary>
    internal static string CompanyName = "Quarovan GmbH";
    /// <summary>
    /// Empty until Load reads the fifth element of General.xml; Save writes it back unchanged.
    /// </summary>
    internal static string Language;
    /// <summary>
    /// Read from and written to the sixth element of General.xml; defaults to true.
    /// </summary>
    internal static bool Overwrite = true;
    /// <summary>
    /// Dateiname des zu ladenden File
    /// </summary>
    const string saveAs = "General.xml";
    /// <summary>
    /// Licence type exactly as the licence reports it, while Licenstype may be raised afterwards by
    /// Load; Save writes VirtualLicense only when this is Professional.
    /// </summary>
    internal static HTLicense.VersionType RealLicenstype;
    /// <summary>
    /// Replaced by a fresh instance in the static constructor and again in Load, so option values
    /// set before Load are lost; the error handler and tracer read UseEventprotocol from it.
    /// </summary>
    public static MainOptions Mainoptions = new MainOptions();

    /// <summary>
    /// Keeps this placeholder until Load sets it from the special title and then, when General.xml
    /// exists, from the licence.
    /// </summary>
    internal static string SpecialVersion = "---";

    /// <summary>
    /// Flag zur realisierung eines Domainlizens
    /// </summary>
    internal static bool IsDomainLicense;
    /// <summary>
    /// Zeitstempel letzte Einloggung in Domainmodus
    /// </summary>
    internal static string LastLockin;
    /// <summary>
    /// Fehler im Domainmodus
    /// </summary>
    internal static string DomainLicenseError;
    /// <summary>
    /// Persisted as the second attribute of the General element; Load reads it only when the
    /// attribute exists, so older files keep the default.
    /// </summary>
    internal static bool PrintLandscape = false;
    /// <summary>
    /// Persisted as the third attribute of the General element and read only when present.
    /// </summary>
    internal static bool UseSelectedArchivFolder = false;

    #region Static und Ini static constructor
    /// <summary>
    /// Der static Constructor
    /// </summary>
    static General()
    {
      // Any failure ends the constructor early and shows the message and stack trace; for example
      // a missing registry key makes OpenSubKey return null and the GetValue call throw. Fields
      // after the failing step keep their initializer values.
      try
      {
        // Each folder level is made to end in a backslash and created if absent, so later
        // concatenations such as SettingsFolder + "Definitions\\" form valid paths.
        SettingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        if (!SettingsFolder.EndsWith("\\"))
          SettingsFolder += "\\";
        SettingsFolder += "Quarovan\\";
        if (!Directory.Exists(SettingsFolder))
          Directory.CreateDirectory(SettingsFolder);
        SettingsFolder += "Hydrocom6\\";
        if (!Directory.Exists(SettingsFolder))
          Directory.CreateDirectory(SettingsFolder);
        // The log file goes into the user's own documents folder, not into the shared tree.
        LogfileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        if (!LogfileName.EndsWith("\\"))
          LogfileName += "\\";
        LogfileName += "HT_log.txt";
        AppDataFolder = SettingsFolder + "Definitions\\";
        if (!Directory.Exists(AppDataFolder))
          Directory.CreateDirectory(AppDataFolder);
        // The common documents folder comes from the Shell Folders registry values; a value of
        // C:\Users\Public\Documents becomes C:\Users\Public\Documents\ before the vendor folder is
        // appended.
        object o = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders").GetValue("Common Documents");
        DefFolder = o.ToString();
        if (!DefFolder.EndsWith("\\"))
          DefFolder += "\\";
        DefFolder += "Quarovan\\";
        if (!Directory.Exists(DefFolder))
          Directory.CreateDirectory(DefFolder);
        // CommonDataFolder sits directly under the Quarovan folder, before "Hydrocom6" is appended
        // to DefFolder.
        CommonDataFolder = DefFolder + "Data\\";
        if (!Directory.Exists(CommonDataFolder))
          Directory.CreateDirectory(CommonDataFolder);
        DefFolder += "Hydrocom6\\";
        if (!Directory.Exists(DefFolder))
          Directory.CreateDirectory(DefFolder);
        InstrumentFolder = DefFolder + "Instrument\\";
        if (!Directory.Exists(InstrumentFolder))
          Directory.CreateDirectory(InstrumentFolder);
        ArchivFolder = DefFolder + "Archiv\\";
        if (!Directory.Exists(ArchivFolder))
          Directory.CreateDirectory(ArchivFolder);
        // From here DefFolder points at ...\Quarovan\Hydrocom6\Definitions\, the base for
        // CreateDefSubFolders.
        DefFolder += "Definitions\\";
        if (!Directory.Exists(DefFolder))
          Directory.CreateDirectory(DefFolder);
        DefCompanyFolder = DefFolder + "Company\\";
        if (!Directory.Exists(DefCompanyFolder))
          Directory.CreateDirectory(DefCompanyFolder);
        // Needs DefFolder to end in a backslash, which holds here; Load calls it again after
        // reading the configured DefFolder.
        CreateDefSubFolders();
        o = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders").GetValue("Common Documents");
        string s = o.ToString();
        if (!s.EndsWith("\\"))
          s += "\\";
        // WorkingFolder is built here without a trailing backslash; Load adds one when it reads
        // the stored value.
        WorkingFolder = s + "Quarovan";
        if (!Directory.Exists(WorkingFolder))
          Directory.CreateDirectory(WorkingFolder);
        Language = "";
        Overwrite = true;
        WriteLog = false;

        Mainoptions = new MainOptions();

        // The unit matrix is loaded from the shared data folder only if the file exists; otherwise
        // no load is attempted.
        if (System.IO.File.Exists(Path.Combine(CommonDataFolder, "UnitMatrix.json")))
          SolnoNex.UnitManager.Load(Path.Combine(CommonDataFolder, "UnitMatrix.json"));

      }
      catch (Exception ex) 
      {
        System.Windows.Forms.MessageBox.Show(ex.Message + System.Environment.NewLine +
                                             ex.StackTrace);
      }
    }

    #endregion Static und Ini static constructor
    #region öffentliche Methoden

    /// <summary>
    /// Relies on the static constructor's defaults, which the first access to the class guarantees,
    /// and should run before Save, since Save writes back whatever this method leaves in the
    /// fields. Every title check calls Utils.LoadSpecialTitle again.
    /// </summary>
    internal static void Load()
    {
      XmlReader xmlTestReader = null;
      try
      {
        // Any title other than the default one marks the version as custom when SpecialVersion is
        // blank; the specific title checks below can still overwrite it.
        if (Utils.LoadSpecialTitle("Hydrocom6") != "Hydrocom6")
        {
          if (SpecialVersion.Trim() == "")
            SpecialVersion = "Custom";
        }
        if (Utils.LoadSpecialTitle("Hydrocom6") == "HA Hydro Analysis")
          SpecialVersion = "Torronix";
        if (Utils.LoadSpecialTitle("Hydrocom6") == "HYDROcom 6 Draravo Material Handling")
          SpecialVersion = "Draravo";
        // For this title a Basic or Full licence becomes Full and Professional is kept; the same
        // rule is applied again at the end, because the licence reload resets Licenstype.
        if (Utils.LoadSpecialTitle("Hydrocom6") == "HYDROcom 6 JALBETRO Maschinen GmbH")
        {//##### Für Jalbetro 
          if (Licenstype != HTLicense.VersionType.Professional)
            Licenstype = HTLicense.VersionType.Full;
          SpecialVersion = "Jalbetro";
        }
        // For this title the working folder becomes the common documents folder itself, with a
        // trailing backslash.
        if (Utils.LoadSpecialTitle("Hydrocom6") == "OPM II")
        {//##### Für OPM II wird der Workingordner des Hydroactuals hier geändert
          object o = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders").GetValue("Common Documents");
          string s = o.ToString();
          if (!s.EndsWith("\\"))
            s += "\\";
          SpecialVersion = "OPM II";
          WorkingFolder = s;
        }
        // Stays empty unless the title contains PELDANEX, and is later assigned to WorkingFolder
        // if the licence reports PELDANEX.
        string PELDANEXWorkingFolder = "";
        // The variant's folder is created as soon as the title matches, even when General.xml is
        // absent and the method returns before assigning it.
        if (Utils.LoadSpecialTitle("Hydrocom6").Contains("PELDANEX") || Utils.LoadSpecialTitle("Hydrocom6").Contains("PeldaNex"))
        {
          SpecialVersion = "PELDANEX";
          object o = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders").GetValue("Common Documents");
          string s = o.ToString();
          if (!s.EndsWith("\\"))
            s += "\\";
          PELDANEXWorkingFolder = s+"PELDANEX\\";
          if(!Directory.Exists(PELDANEXWorkingFolder))
            Directory.CreateDirectory(PELDANEXWorkingFolder);
        }
        


        #region Hauptdaten Laden
        // Without General.xml the folders from the static constructor stay, and neither the
        // licence nor the definition subfolders are reloaded.
        if (!File.Exists(AppDataFolder + saveAs))
          return;
        // The file is opened twice: XmlDocument.Load supplies the document that ReadNode needs,
        // and ReadNode returns the first node read through this separate reader, which Save writes
        // as the General element.
        xmlTestReader = XmlReader.Create(AppDataFolder + saveAs);
        XmlDocument xmlTestDocument = new XmlDocument();
        xmlTestDocument.Load(AppDataFolder + saveAs);
        XmlNode node = xmlTestDocument.ReadNode(xmlTestReader);
        xmlTestReader.Close();
        // Children are read by position in Save's order: Archivfolder, Deffolder, Workingfolder,
        // WriteLog, Language, Overwrite. A file with fewer than six children, or non-boolean text,
        // throws and ends in the catch block.
        ArchivFolder = node.ChildNodes[0].InnerText;
        DefFolder = node.ChildNodes[1].InnerText;
        WorkingFolder = node.ChildNodes[2].InnerText;
        WriteLog = bool.Parse(node.ChildNodes[3].InnerText);
        Language = node.ChildNodes[4].InnerText;
        Overwrite = bool.Parse(node.ChildNodes[5].InnerText);
        // The seventh element exists only when Save found a real Professional licence; Advanced
        // maps to Full, and unknown text leaves Licenstype unchanged.
        if (node.ChildNodes.Count > 6)
        {
          //##### Lizenztyp merken
          //##### PRO-License
          string s = node.ChildNodes[6].InnerText;
          switch (s)
          {
            case "Professional":
              Licenstype = HTLicense.VersionType.Professional;
              break;
            case "Full":
              Licenstype = HTLicense.VersionType.Full;
              break;
            case "Advanced":
              Licenstype = HTLicense.VersionType.Full;
              break;
            case "Basic":
              Licenstype = HTLicense.VersionType.Basic;
              break;
            default:
              break;
          }
        }
        // Attribute 0 is Version; the others are read by index only when present, matching Save's
        // order PrintLandscape, UseSelectedArchivFolder, LastLockin.
        if (node.Attributes.Count >= 2)
        {//###### Für Printorientierung
          PrintLandscape = bool.Parse(node.Attributes[1].Value);
        }
        if (node.Attributes.Count >= 3)
        {//###### Für gewählten Archivorderner
          UseSelectedArchivFolder = bool.Parse(node.Attributes[2].Value);
        }
        if (node.Attributes.Count >= 4)
        {//###### letztes Lockin
          LastLockin = node.Attributes[3].InnerText;
        }
        // Trailing backslashes are restored because stored paths may lack one, as WorkingFolder
        // does when the static constructor builds it.
        if (!ArchivFolder.EndsWith("\\"))
          ArchivFolder += "\\";
        if (!DefFolder.EndsWith("\\"))
          DefFolder += "\\";
        if (!WorkingFolder.EndsWith("\\"))
          WorkingFolder += "\\";
        // SpecialVersion and Licenstype are taken from the licence here, replacing what the title
        // checks set above; only the adjustments after this block change them again.
        HTLicense license = new HTLicense();
        HTLicense.Load(ref license, false);
        Licenstype = license.Type;
        Licensnumber = license.Number;
        CompanyName = license.UserCompany;
        RealLicenstype = license.Type;
        SpecialVersion = license.SpecialVersion;
        IsDomainLicense = license.IsDomainLicense;
        DomainLicenseError = license.ErrorMessage;
        // Rebuilds the definition subfolder paths from the DefFolder read from the file.
        CreateDefSubFolders();
        #endregion Hauptdaten Laden
        Mainoptions = new MainOptions();
        // Case-insensitive match on the licence's special version; it also forces a Professional
        // licence and the unit-on-axis option.
        if (SpecialVersion.ToUpper() == "PELDANEX")
        {//##### PELDANEX Default-Folder
          WorkingFolder = PELDANEXWorkingFolder;
          Licenstype = HTLicense.VersionType.Professional;
          Mainoptions.UnitOnAxis = true;
        }
        if (SpecialVersion == "Jalbetro")
          if (Licenstype != HTLicense.VersionType.Professional)
            Licenstype = HTLicense.VersionType.Full;
      }
      catch (System.Exception ex)
      {
        if (xmlTestReader != null)
          xmlTestReader.Close();
        // Errors are shown rather than rethrown, so callers continue with whatever fields were set
        // before the failure.
        HTErrorHandler.Show(ex);
      }
    }
    /// <summary>
    /// Overwrites General.xml in AppDataFolder as UTF-16 with a General root element. Attribute and
    /// element order must match the indexes Load uses, so new entries belong at the end. On an
    /// error the writer is closed and the exception is shown.
    /// </summary>
    public static void Save()
    {
      XmlTextWriter xmlWriter = null;
      try
      {
        xmlWriter = new XmlTextWriter(AppDataFolder + saveAs, System.Text.Encoding.Unicode);
        xmlWriter.WriteStartElement("General");
        xmlWriter.WriteAttributeString("Version", Versionnumber.ToString());
        xmlWriter.WriteAttributeString("PrintLandscape", PrintLandscape.ToString());
        xmlWriter.WriteAttributeString("UseSelectedArchivFolder", UseSelectedArchivFolder.ToString());
        xmlWriter.WriteAttributeString("LastLockin", LastLockin);

        xmlWriter.WriteElementString("Archivfolder", ArchivFolder);
        xmlWriter.WriteElementString("Deffolder", DefFolder);
        xmlWriter.WriteElementString("Workingfolder", WorkingFolder);
        xmlWriter.WriteElementString("WriteLog", WriteLog.ToString());
        xmlWriter.WriteElementString("Language", Language);
        xmlWriter.WriteElementString("Overwrite", Overwrite.ToString());
        // Written only for a real Professional licence, so Load sees a seventh element only in
        // that case.
        if (RealLicenstype == HTLicense.VersionType.Professional)
          xmlWriter.WriteElementString("VirtualLicense", Licenstype.ToString());
        xmlWriter.WriteFullEndElement();
        xmlWriter.Close();
      }
      catch (System.Exception ex)
      {
        if (xmlWriter != null)
          xmlWriter.Close();
        HTErrorHandler.Show(ex);
      }
    }
    /// <summary>
    /// Gibt das aktuelle HT-Geräte-Enum 
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    internal static DeviceTypes GetDeviceType(string name)
    {
      DeviceTypes devTyp = DeviceTypes.unknown;
      if (name.IndexOf("8050") > -1)
      {
        devTyp = DeviceTypes.MS8050;
      }
      else if (name.IndexOf("5060") > -1)
        devTyp = DeviceTypes.MS5060;
      else if (name.IndexOf("2020") > -1)
        devTyp = DeviceTypes.MH2020;
      else if (name.IndexOf("3020") > -1)
        devTyp = DeviceTypes.MH3020;
      else if (name.IndexOf("306") > -1)
        devTyp = DeviceTypes.MB3060;
      else if (name.IndexOf("Compare") > -1)
        devTyp = DeviceTypes.Compare;
      else if (name.IndexOf("5000") > -1)
        devTyp = DeviceTypes.MS5000;
      else if (name.IndexOf("3010") > -1)
        devTyp = DeviceTypes.MH3010;
      else if (name == "Patrick")
        devTyp = DeviceTypes.Patrick;
      else if (name.IndexOf("2045") > -1)
        devTyp = DeviceTypes.MH2045;
      else if (name.IndexOf("8000") > -1)
        devTyp = DeviceTypes.MS8000;
      else if (name.IndexOf("2025") > -1)
      {
        devTyp = DeviceTypes.MH2025;
        if (name.Contains("Multi"))
          devTyp = DeviceTypes.MP2025;
        if (name.Contains("Control"))
          devTyp = DeviceTypes.MC2025;
      }
      // These three checks run after the chain and override any earlier result; "MS4070" matches
      // nothing in the chain and is set to MS4070 by the last check.
      if (name.Contains("4010"))
        devTyp = DeviceTypes.MS4010;
      if (name.Contains("5070"))
        devTyp = DeviceTypes.MS5070;
      if (name.Contains("4070"))
      {
        devTyp = DeviceTypes.MS4070;
      }
      
      return devTyp;
    }
    /// <summary>
    /// Erzeugt alles Defaultordner für die Defintionsdateien
    /// </summary>
    internal static void CreateDefSubFolders()
    {//##### Neue Unterordner für Common Definitionsfiles
      DefKBFFolder = DefFolder + "Graphic\\";
      if (!Directory.Exists(DefKBFFolder))
        Directory.CreateDirectory(DefKBFFolder);
      DefKBFFolderUpper = DefKBFFolder + "Upper\\";
      if (!Directory.Exists(DefKBFFolderUpper))
        Directory.CreateDirectory(DefKBFFolderUpper);
      //##### alle anderen analog
      DefTBFFolder = DefFolder + "Table\\";
      if (!Directory.Exists(DefTBFFolder))
        Directory.CreateDirectory(DefTBFFolder);
      DefLayoutFolder = DefFolder + "Layout\\";
      if (!Directory.Exists(DefLayoutFolder))
        Directory.CreateDirectory(DefLayoutFolder);
      DefLayoutFolderUpper = DefLayoutFolder + "Upper\\";
      if (!Directory.Exists(DefLayoutFolderUpper))
        Directory.CreateDirectory(DefLayoutFolderUpper);
      DefHYDFolder = DefFolder + "Text\\";
      if (!Directory.Exists(DefHYDFolder))
        Directory.CreateDirectory(DefHYDFolder);
      DefHistoFolder = DefFolder + "Histo\\";
      if (!Directory.Exists(DefHistoFolder))
        Directory.CreateDirectory(DefHistoFolder);

      //##### Den Ordner der Commonordners ermitteln.
      object s = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders").GetValue("Common Documents");
      string commondir = s.ToString();

      // The raw registry value is compared with DefFolder; when they differ, Default.png from the
      // shared definitions folder is copied into DefFolder, and an existing copy there is never
      // overwritten.
      if (commondir != DefFolder)
      {//###### es gibt einen Commonordner
        string filename = Path.Combine(commondir, "Quarovan");
        filename = Path.Combine(filename, "Hydrocom6");
        filename = Path.Combine(filename, "Definitions");
        filename = Path.Combine(filename, "Default.png");
        if (File.Exists(filename))
        {
          if (!File.Exists(DefFolder + "Default.png"))
          {
            File.Copy(filename, DefFolder + "Default.png");
          }
        }
      }


    }
    /// <summary>
    /// Arbeitsansichten des Programms
    /// </summary>
    public enum Workstatus
    {
      Explorer,
      Search,
      Details,
      Statistic,
      Text,
      Picture,
      Table,
      Linediagram,
      Histogram,
      Classification,
      PeldaNex
    }

    /// <summary>
    /// Auflistung der druckbaren Geräte
    /// </summary>
    public enum DeviceTypes
    {
      MS5050,
      MS5060,
      MS8050,
      MH3010,
      MH3050,
      MH3020,
      MH2020,
      MB3060,
      Compare,
      /// <summary>
      /// Returned by GetDeviceType when no pattern matches.
      /// </summary>
      unknown,
      MS5000,
      Patrick,
      MH2045,
      MS8000,
      MS4010,
      MH2025,
      MP2025,
      MC2025,
      MS5070,
      MS4070,
      MC4070
    }
    public enum MeanvalueModus
    {
      Normal,
      Floating,
      Median
    }
    #endregion öffentliche Methoden
  }
}
