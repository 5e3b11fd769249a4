/*
 * Static helpers for a Windows Forms application: shell deletion through a native call, validation
 * bookkeeping on ErrorProvider instances, numeric and file-name checks, string escaping and
 * cleanup, time formatting, and loading of branding images and texts. The two SetErrorprovider
 * overloads and NoErrors share state through ErrorProvider.Tag, which holds a List<Control> of the
 * controls that currently show a message. The branding loaders first look for override files in
 * General.DefCompanyFolder and then consult General.SpecialVersion; whether the version code or
 * the file wins differs per loader. Failures are mostly caught and turned into an empty string,
 * false, zero or -1, sometimes after logging through HTErrorHandler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Threading;
using System.Globalization;
using System.IO;
using Hydrocom6.Intern;
using Hydrocom6.Resources;
using System.Drawing;
using System.Net;

public static class Utils
{


    /// <summary>
    /// Declared with CharSet.Auto to pair with the Unicode struct below, so the wide-character
    /// entry point receives LPWStr paths.
    /// </summary>
    [DllImport("shell32.dll", CharSet = CharSet.Auto)]
    static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);
    /// <summary>
    /// Sequential layout keeps the field order that the native structure expects; reordering or
    /// inserting fields breaks the call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    struct SHFILEOPSTRUCT
    {
        public IntPtr hwnd;
        /// <summary>
        /// A uint-backed enum so the field has the size of the native UINT operation code.
        /// </summary>
        public SHFileOperationType wFunc;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pFrom;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pTo;
        /// <summary>
        /// A ushort-backed enum because the native flags field is a 16-bit WORD; a wider type would
        /// shift the fields after it.
        /// </summary>
        public ShFileOperationFlags fFlags;
        /// <summary>
        /// Set nonzero by the shell when the user aborts part of the operation; this class never
        /// reads it back.
        /// </summary>
        public int fAnyOperationsAborted;
        public IntPtr hNameMappings;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpszProgressTitle;
    }
    /// <summary>
    /// Values match the shell's FO_ operation codes; only FO_DELETE is used here.
    /// </summary>
    internal enum SHFileOperationType : uint
    {
        FO_MOVE = 0x0001,
        FO_COPY = 0x0002,
        FO_DELETE = 0x0003,
        FO_RENAME = 0x0004
    }
    /// <summary>
    /// Bit flags combined with | in DeleteToRecylceBin.
    /// </summary>
    [Flags]
    internal enum ShFileOperationFlags : ushort
    {
        FOF_ALLOWUNDO = 0x40,
        FOF_CONFIRMMOUSE = 0x2,
        FOF_FILESONLY = 0x80,
        FOF_MULTIDESTFILES = 0x1,
        FOF_NO_CONNECTED_ELEMENTS = 0x2000,
        FOF_NOCONFIRMATION = 0x10,
        FOF_NOCONFIRMMKDIR = 0x200,
        FOF_NOCOPYSECURITYATTRIBS = 0x800,
        FOF_NOERRORUI = 0x400,
        FOF_NORECURSEREPARSE = 0x8000,
        FOF_NORECURSION = 0x1000,
        FOF_RENAMEONCOLLISION = 0x8,
        FOF_SILENT = 0x4,
        FOF_SIMPLEPROGRESS = 0x100,
        FOF_WANTMAPPINGHANDLE = 0x20,
        FOF_WANTNUKEWARNING = 0x4000
    }


    /// <summary>
    /// Result of the CheckNumeric family; IsOK is the default, and IsNotNumeric covers any parse
    /// failure of the value or of a bound.
    /// </summary>
    public enum NumericError { IsOK, IsOversized, IsUndersized, IsNotNumeric }

    /// <summary>
    /// Parsed from text by GetTimeFormat and consumed by GetTime to choose the output pattern.
    /// </summary>
    public enum TimeFormattyp { NoFormat, DateTime, Time, Offset }

    /// <summary>
    /// Reads the Version property of the first Win32_OperatingSystem WMI object and maps it to a
    /// name, e.g. "6.1.7601" gives Major 6, Minor 1 and therefore "Windows 7", and "6.3.9600" gives
    /// "Windows 8.1".
    /// </summary>
    public static string GetOSVersion()
    {
        try
        {
            string osName = "SELECT * FROM Win32_OperatingSystem";

            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(osName);
            foreach (System.Management.ManagementObject os in searcher.Get())
            {
                // Version parses a dotted string such as "10.0.19045" into Major 10 and Minor 0,
                // so this returns "Windows 10".
                Version osVersion = new Version(os.Properties["Version"].Value.ToString());
                if ((osVersion.Major >= 10))   //Windows 10 & 11
                    return "Windows " + osVersion.Major.ToString();

                else if (osVersion.Major == 6 && osVersion.Minor >= 2) //Windows 8 & 8.1
                    if (osVersion.Minor == 2)
                        return "Windows 8.0";
                    else
                        return "Windows 8.1";
                else if (osVersion.Major == 6) //Windows 7 & Vista
                    if (osVersion.Minor == 1)
                        return "Windows 7";
                    else
                        return "Windows Vista";
                else if (osVersion.Major == 5)  //Windows XP
                    return "Windows XP";
                else
                    return osVersion.ToString();
            }
            // Reached only when the WMI query yields no objects; a WMI failure is swallowed by the
            // catch and also yields "".
            return "";
        }
        catch { return ""; }
    }

    /// <summary>
    /// Treats a successful DNS lookup of a fixed host as proof of connectivity; true only when the
    /// resolved host name, upper-cased, contains "VENDOR". No network or a failed lookup throws,
    /// and the catch turns that into false.
    /// </summary>
    public static bool CheckInternetConnection()
    {
        try
        {
            IPHostEntry entry = Dns.GetHostEntry("www.vendor.example");
            if (entry != null)
                if (entry.HostName.ToUpper().Contains("VENDOR"))
                    return true;
            return false;

        }
        catch (Exception) { return false; }
    }

    /// <summary>
    /// Sends a file or folder to the recycle bin without prompting and returns the shell result: 0
    /// on success and a nonzero shell code otherwise. -1 is returned only when an exception occurs,
    /// for example when GetFullPath rejects the path.
    /// </summary>
    public static int DeleteToRecylceBin(string path)
    {
        try
        {
            // The shell's undo (recycle bin) behaviour needs a fully qualified path; a relative
            // path would be resolved against the process working directory here instead.
            path = Path.GetFullPath(path);

            SHFILEOPSTRUCT fileop = new SHFILEOPSTRUCT();
            fileop.wFunc = SHFileOperationType.FO_DELETE;
            // FOF_ALLOWUNDO makes the delete go to the recycle bin rather than removing the file
            // outright; NOCONFIRMATION and NOCONFIRMMKDIR suppress the dialogs;
            // NO_CONNECTED_ELEMENTS keeps linked companion files from being deleted with it.
            fileop.fFlags = ShFileOperationFlags.FOF_ALLOWUNDO | ShFileOperationFlags.FOF_NO_CONNECTED_ELEMENTS | ShFileOperationFlags.FOF_NOCONFIRMATION | ShFileOperationFlags.FOF_NOCONFIRMMKDIR;
            // pFrom is a list of null-terminated paths ended by an extra null, so a single path
            // needs the double terminator to mark the end of the list.
            fileop.pFrom = path + '\0' + '\0';
            // hwnd is left as IntPtr.Zero, so any progress or error UI from the shell has no owner
            // window.
            int nResult = Utils.SHFileOperation(ref fileop);
            return nResult;
        }
        catch (Exception err)
        {
            HTErrorHandler.Writeln(err);
            return -1;

        }


    }

    /// <summary>
    /// Delegates the bookkeeping to the four-argument overload, then sets the alignment afterwards
    /// because that overload always resets it to MiddleLeft.
    /// </summary>
    public static void SetErrorprovider(ErrorProvider ep, Control errControl, string errMessage, Control effControl, ErrorIconAlignment align)
    {
        SetErrorprovider(ep, errControl, errMessage, effControl);
        ep.SetIconAlignment(errControl, align);

    }
    /// <summary>
    /// Keeps ep.Tag as the list of controls that have a non-blank message: a non-blank message adds
    /// the control once, and a blank one removes it. effControl (such as an OK button) is enabled
    /// only while the list is empty; e.g. two flagged fields disable it, and it is re-enabled only
    /// after both are cleared. Tag must be null or a List&lt;Control&gt;, and errMessage must not
    /// be null.
    /// </summary>
    public static void SetErrorprovider(ErrorProvider ep, Control errControl, string errMessage, Control effControl)
    {
        if (ep.Tag == null)
            ep.Tag = new List<Control>();

        List<Control> tagList = (List<Control>)ep.Tag;

        // Resetting the alignment on every call means a custom alignment survives only through the
        // five-argument overload.
        ep.SetIconAlignment(errControl, ErrorIconAlignment.MiddleLeft);
        ep.SetError(errControl, errMessage);

        if (errMessage.Trim() != "")
        {
            // The IndexOf check prevents duplicates, so one control counts once however often it
            // is flagged.
            if (tagList.IndexOf(errControl) < 0)
                tagList.Add(errControl);
        }
        else
        {
            if (tagList.IndexOf(errControl) >= 0)
                tagList.Remove(errControl);
        }

        if (effControl != null)
        {
            if (tagList.Count > 0)
                effControl.Enabled = false;
            else
                effControl.Enabled = true;
        }
    }
    /// <summary>
    /// Returns how many controls currently carry a non-blank message for this provider; 0 if
    /// SetErrorprovider has never been called on it.
    /// </summary>
    public static int NoErrors(ErrorProvider ep)
    {
        if (ep.Tag == null)
            return 0;

        List<Control> tagList = (List<Control>)ep.Tag;
        return tagList.Count;

    }
    /// <summary>
    /// A formula counts as valid merely when it is not blank or whitespace; its content is not
    /// parsed.
    /// </summary>
    public static bool CheckFormula(string formula)
    {
        if (formula.Trim() == "")
            return false;
        else return true;
    }
    /// <summary>
    /// Clamps instead of rejecting: parses with the current culture, limits the number to [begin,
    /// end], rounds it to the given decimals and writes it back into value. E.g. "12.34" with range
    /// 0–10 becomes "10", and "3.456" with 2 decimals becomes "3.46". It returns only IsOK or
    /// IsNotNumeric, and value stays unchanged when parsing fails.
    /// </summary>
    public static NumericError CheckNumeric(ref string value, double begin, double end, byte decimals)
    {
        try
        {
            double v = Convert.ToDouble(value);

            if (v < begin)
                v = begin;
            if (v > end)
                v = end;

            // Math.Round without a MidpointRounding argument rounds halves to even, so 2.5 with 0
            // decimals gives 2.
            v = Math.Round(v, decimals);
            value = v.ToString();
            return NumericError.IsOK;
        }
        catch
        {
            return NumericError.IsNotNumeric;
        }


    }
    /// <summary>
    /// Reports instead of clamping. The bounds are parsed from strings too, so a non-numeric bound
    /// also yields IsNotNumeric, with the exception text in message. If begin &gt; end, both tests
    /// can hit and the later one wins: value "5" with bounds "10" and "2" returns IsOversized.
    /// </summary>
    public static NumericError CheckNumeric(string value, string begin, string end, ref string message)
    {
        double dValue;
        NumericError err;

        err = NumericError.IsOK;
        try
        {
            dValue = Convert.ToDouble(value);

            if (dValue < Convert.ToDouble(begin))
                err = NumericError.IsUndersized;
            if (dValue > Convert.ToDouble(end))
                err = NumericError.IsOversized;
        }
        catch (Exception e)
        {
            // message is written only on failure; on success the caller's text is left as it was.
            message = e.Message;
            err = NumericError.IsNotNumeric;
        }
        return err;
    }
    /// <summary>
    /// One-sided lower check: IsUndersized when value &lt; check; equal values pass.
    /// </summary>
    public static NumericError CheckNumericLess(string value, string check, ref string message)
    {
        double dValue;
        NumericError err;

        err = NumericError.IsOK;
        try
        {
            dValue = Convert.ToDouble(value);

            if (dValue < Convert.ToDouble(check))
                err = NumericError.IsUndersized;
        }
        catch (Exception e)
        {
            message = e.Message;
            err = NumericError.IsNotNumeric;
        }
        return err;
    }
    /// <summary>
    /// One-sided upper check: IsOversized when value &gt; check; equal values pass.
    /// </summary>
    public static NumericError CheckNumericGreater(string value, string check, ref string message)
    {
        double dValue;
        NumericError err;

        err = NumericError.IsOK;
        try
        {
            dValue = Convert.ToDouble(value);

            if (dValue > Convert.ToDouble(check))
                err = NumericError.IsOversized;
        }
        catch (Exception e)
        {
            message = e.Message;
            err = NumericError.IsNotNumeric;
        }
        return err;
    }

    /// <summary>
    /// Removes the extension text from the file name, e.g. "data.csv" gives "data".
    /// </summary>
    public static string RemoveExtension(FileInfo fi)
    {
        string result;
        result = fi.Name;
        result = result.Replace(fi.Extension, "");
        return result;
    }

    /// <summary>
    /// Rejects blank names and names containing any of * \ / : ? " &lt; &gt; |, e.g. "report:1"
    /// gives false while "report_1" gives true.
    /// </summary>
    public static bool CheckFilename(string filename)
    {
        if (filename.Trim() == "")
            return false;
        else if (filename.IndexOf("*") >= 0)
            return false;
        else if (filename.IndexOf("\\") >= 0)
            return false;
        else if (filename.IndexOf("/") >= 0)
            return false;
        else if (filename.IndexOf(":") >= 0)
            return false;
        else if (filename.IndexOf("?") >= 0)
            return false;
        else if (filename.IndexOf("\"") >= 0)
            return false;
        else if (filename.IndexOf("<") >= 0)
            return false;
        else if (filename.IndexOf(">") >= 0)
            return false;
        else if (filename.IndexOf("|") >= 0)
            return false;
        else
            return true;
    }

    /// <summary>
    /// Matches the enum names exactly and case-sensitively; "time" or any other text falls back to
    /// NoFormat.
    /// </summary>
    public static TimeFormattyp GetTimeFormat(string value)
    {
        switch (value)
        {
            case "NoFormat": return TimeFormattyp.NoFormat;
            case "DateTime": return TimeFormattyp.DateTime;
            case "Time": return TimeFormattyp.Time;
            case "Offset": return TimeFormattyp.Offset;

            default: return TimeFormattyp.NoFormat;
        }
    }

    /// <summary>
    /// Builds a .NET custom numeric format such as "0.000" for 3 places, or "0" for 0 or negative
    /// counts. The "." in a custom format is replaced by the culture's separator at formatting
    /// time.
    /// </summary>
    public static string GetDecimalFormat(int decimalPlaces)
    {
        string s = "0";

        CultureInfo ci = Thread.CurrentThread.CurrentCulture; //Where CI is CultureInfo
        string decimalSeparator = ci.NumberFormat.NumberDecimalSeparator; //gets the decimalseparator


        if (decimalPlaces > 0)
            s += ".";
        for (int i = 0; i < decimalPlaces; i++)
        {
            s += "0";
        }
        return s;
    }
    /// <summary>
    /// Counts the digits after the current culture's decimal separator in value.ToString(), which
    /// uses the same culture. decimal keeps trailing zeros, so 1.50m gives "1.50" and 2; a whole
    /// number has no separator and gives 0.
    /// </summary>
    public static int GetDecimalplaces(decimal value)
    {
        try
        {
            string s = value.ToString();
            CultureInfo ci = Thread.CurrentThread.CurrentCulture; //Where CI is CultureInfo
            string decimalSeparator = ci.NumberFormat.NumberDecimalSeparator; //gets the decimalseparator
            int pos = s.IndexOf(decimalSeparator, 0);
            if (pos >= 0)
                s = s.Substring(pos + 1);
            else s = "";
            return s.Length;
        }
        catch { return 0; }
    }
    /// <summary>
    /// Same count, but with a caller-supplied separator; it must match what ToString produces under
    /// the current culture, otherwise no separator is found and the result is 0.
    /// </summary>
    public static int GetDecimalplaces(decimal value, string decimalPoint)
    {
        try
        {
            string s = value.ToString();
            int pos = s.IndexOf(decimalPoint, 0);
            if (pos >= 0)
                s = s.Substring(pos + 1);
            else s = "";
            return s.Length;
        }
        catch { return 0; }
    }
    /// <summary>
    /// Chooses display precision from a scan rate in microseconds (the unit used by
    /// FormatScanrate); slower rates need fewer places. E.g. 500 gives 4, 2500 gives 3, 50000 gives
    /// 2, 250000 gives 1, and 2000000 or 0 give 0.
    /// </summary>
    public static int GetDecimalplaces(double scanrate)
    {
        try
        {
            if (scanrate == 0)
                return 0;
            else if (scanrate < 1000)
                return 4;
            else if (scanrate < 10000)
                return 3;
            else if (scanrate < 100000)
                return 2;
            else if (scanrate < 1000000)
                return 1;
            else return 0;


        }
        catch { return 0; }
    }

    /// <summary>
    /// Turns a fixed-size char buffer into a string by copying up to the first NUL, e.g.
    /// {'A','B','\0','x'} gives "AB". An empty result becomes a single space, so the return value
    /// is never empty.
    /// </summary>
    public static string GetStringFromChar(char[] c)
    {
        string s = "";
        for (int i = 0; i < c.Length; i++)
        {
            if (c[i] == '\0')
            {
                break;
            }
            else s += c[i].ToString();
        }
        if (s == "") s = " ";
        // The NUL cut has already happened, so Parse here only applies its name correction.
        s = Utils.Parse(s);
        return s;
    }
    /// <summary>
    /// Percent-encodes a selected set of characters. "%" must be replaced first; otherwise the "%"
    /// of escapes inserted later would be encoded again. The umlauts map to their single-byte
    /// Latin-1 codes ("ä" becomes "%E4"), and "&amp;" becomes "+", so "a b&amp;c" gives "a%20b+c".
    /// </summary>
    public static string TextToHtml(string text)
    {
        string s = text;
        s = text.Replace("%", "%25");
        s = s.Replace(" ", "%20");
        s = s.Replace("!", "%21");
        s = s.Replace("#", "%23");
        s = s.Replace("*", "%2A");
        s = s.Replace("/", "%2F");
        s = s.Replace("<", "%3C");
        s = s.Replace(">", "%3E");
        s = s.Replace("?", "%3F");
        s = s.Replace("Ä", "%C4");
        s = s.Replace("Ö", "%D6");
        s = s.Replace("Ü", "%DC");
        s = s.Replace("ß", "%DF");
        s = s.Replace("ä", "%E4");
        s = s.Replace("ö", "%F6");
        s = s.Replace("ü", "%FC");
        s = s.Replace("&", "+");
        return s;
    }
    /// <summary>
    /// Replaces apostrophes, angle brackets, double quotes and the German umlauts and ß with XML
    /// entities or numeric character references, e.g. "&lt;Ä&gt;" gives
    /// "&amp;lt;&amp;#196;&amp;gt;"; XMLToText reverses exactly this set.
    /// </summary>
    public static string TextToXML(string text)
    {
        string s = text;
        s = s.Replace("'", "&apos;");
        s = s.Replace("<", "&lt;");
        s = s.Replace(">", "&gt;");
        s = s.Replace("\"", "&quot;");
        s = s.Replace("Ä", "&#196;");
        s = s.Replace("Ö", "&#214;");
        s = s.Replace("Ü", "&#220;");
        s = s.Replace("ß", "&#223;");
        s = s.Replace("ä", "&#228;");
        s = s.Replace("ö", "&#246;");
        s = s.Replace("ü", "&#252;");
        return s;
    }
    /// <summary>
    /// Undoes TextToXML for the same set of entities; any other entity or character reference stays
    /// as it is.
    /// </summary>
    public static string XMLToText(string text)
    {
        string s = text;
        s = s.Replace("&apos;", "'");
        s = s.Replace("&lt;", "<");
        s = s.Replace("&gt;", ">");
        s = s.Replace("&quot;", "\"");
        s = s.Replace("&#196;", "Ä");
        s = s.Replace("&#214;", "Ö");
        s = s.Replace("&#220;", "Ü");
        s = s.Replace("&#223;", "ß");
        s = s.Replace("&#228;", "ä");
        s = s.Replace("&#246;", "ö");
        s = s.Replace("&#252;", "ü");

        return s;
    }
    /// <summary>
    /// Cuts the string at its first NUL, then replaces "MulitHandy" with "MultiHandy".
    /// </summary>
    public static string Parse(string value)
    {
        string s = value;

        int fpos = value.IndexOf('\0');
        if (fpos >= 0)
            s = value.Substring(0, fpos);

        if (s.Contains(@"MulitHandy"))
            s = s.Replace(@"MulitHandy", "MultiHandy");
        return s;
    }
    /// <summary>
    /// Cuts at the first NUL and turns characters that are not allowed in file names into '_', e.g.
    /// "a/b:c" gives "a_b_c".
    /// </summary>
    public static string ParseToFile(string value)
    {
        string s = value;
        int fpos = value.IndexOf('\0');
        if (fpos >= 0)
            s = value.Substring(0, fpos);

        s = s.Replace('\\', '_');
        s = s.Replace(':', '_');
        s = s.Replace('?', '_');
        s = s.Replace('"', '_');
        s = s.Replace('<', '_');
        s = s.Replace('>', '_');
        s = s.Replace('|', '_');
        s = s.Replace(':', '_');
        s = s.Replace('/', '_');
        return s;
    }
    /// <summary>
    /// Returns the last path segment, with or without its extension, e.g. "C:\\d\\x.txt" with false
    /// gives "x". If FileInfo rejects the path, the input is returned unchanged.
    /// </summary>
    public static string GetFilenameOnly(string filename, bool withExtension)
    {
        string r = "";
        try
        {
            FileInfo fi = new FileInfo(filename);
            r = fi.Name;
            if (!withExtension)
            {
                string ext = fi.Extension;
                r = r.Replace(ext, "");
            }

        }
        catch
        {
            return filename;
        }
        return r;
    }
    /// <summary>
    /// Produces a tooltip such as "Gain : 0 - 100" from the control's current Minimum and Maximum;
    /// call it again after the range changes.
    /// </summary>
    public static void SetToolTipRange(Control c, NumericUpDown num, ToolTip t, string message)
    {
        t.SetToolTip(c, message + " : " + num.Minimum.ToString() + " - " + num.Maximum.ToString());
    }
    /// <summary>
    /// Formats a rate given in microseconds with the matching unit: 500 gives "500 µs", 2500 gives
    /// "2.5 ms" (with the culture's decimal separator) and 2000000 gives "2 s". The three ranges do
    /// not overlap, so exactly one branch sets the result.
    /// </summary>
    public static string FormatScanrate(double scanrate)
    {
        string result = "";

        double value = scanrate;
        if (scanrate < 1000d)
            result = value.ToString() + " µs";
        else if (scanrate < 1000000d)
            result = (value / 1000d).ToString() + " ms";
        if (scanrate >= 1000000d)
            result = (value / 1000000d).ToString() + " s";


        return result;
    }

    /// <summary>
    /// Returns true when any subkey name under the HKLM .NET Framework key contains "v3.0".
    /// Registry key lookups ignore case, so the mixed casing of the path does not matter.
    /// </summary>
    public static bool CheckFramework()
    {

        Microsoft.Win32.RegistryKey iDotNetRegKey;
        iDotNetRegKey = Microsoft.Win32.Registry.LocalMachine;
        Microsoft.Win32.RegistryKey iDotNetRegSubKey = iDotNetRegKey.OpenSubKey(@"Software\Microsoft\.NETFRamework");
        string[] iSubKeyNames = iDotNetRegSubKey.GetSubKeyNames();
        foreach (string iSubKeyName in iSubKeyNames)
        {
            if (iSubKeyName.IndexOf("v3.0") >= 0)
                return true;
        }
        return false;
    }
    /// <summary>
    /// Widens the control's range before assigning, because setting Value outside Minimum..Maximum
    /// throws. E.g. range 0–10 with "15" raises Maximum to 15. A non-numeric value throws from
    /// Convert.ToDecimal.
    /// </summary>
    public static void SetNumericByValue(ref NumericUpDown nu, string value)
    {
        decimal v = Convert.ToDecimal(value);
        if (v < nu.Minimum) nu.Minimum = v;
        if (v > nu.Maximum) nu.Maximum = v;

        nu.Value = v;
    }

    /// <summary>
    /// Serializes an image to bytes through ImageConverter and then to Base64 with line breaks
    /// every 76 characters; a null image gives null. GetImageFromString reverses it.
    /// </summary>
    public static string GetStringFromImage(Image image)
    {
        if (image != null)
        {
            ImageConverter converter = new ImageConverter();
            byte[] b = (byte[])converter.ConvertTo(image, typeof(byte[]));
            return Convert.ToBase64String(b, Base64FormattingOptions.InsertLineBreaks);
        }
        else return null;
    }

    public static Image GetImageFromString(string base64String)
    {
        // FromBase64String ignores whitespace, so the line breaks inserted by GetStringFromImage
        // do not break decoding; malformed input throws FormatException to the caller.
        byte[] imgBytes = Convert.FromBase64String(base64String);
        if (imgBytes != null)
        {

            ImageConverter converter = new ImageConverter();

            return converter.ConvertFrom(imgBytes) as System.Drawing.Image;
        }
        else return null;

    }
    /// <summary>
    /// Only CRLF pairs become "-", e.g. "a\r\nb" gives "a-b"; a lone "\n" or "\r" is kept.
    /// </summary>
    public static string RemoveCrLf(string value)
    {
        return value.Replace("\r\n", "-");
    }
    public static string GetFilenameFromURI(string baseURI, string filename)
    {
        string r = "";
        try
        {
            string s = baseURI.Replace("file:///", "");
            FileInfo f = new FileInfo(s);
            string dir = f.Directory.FullName;
            r = dir + "\\" + Utils.GetFilenameOnly(filename, true);
            return r;


        }
        catch
        {
            return "";
        }
    }
    /// <summary>
    /// Lists the containing directory and compares names with ==, so the match is case-sensitive. A
    /// missing directory throws inside the try and yields false.
    /// </summary>
    public static bool FileExists(string fullpath)
    {
        try
        {
            FileInfo f = new FileInfo(fullpath);

            FileInfo[] fi = f.Directory.GetFiles();

            foreach (FileInfo i in fi)
            {
                if (i.Name == f.Name)
                    return true;
            }
            return false;
        }
        catch
        {
            return false;
        }


    }
    /// <summary>
    /// Picks a readable text colour from the integer mean of R, G and B: (0,0,128) averages 42,
    /// below 110, so White; (200,200,200) averages 200, so Black.
    /// </summary>
    public static Color GetFontColorByColor(Color c)
    {
        int sum = c.R + c.G + c.B;
        int vakt = sum / 3;
        if (vakt < 110)
            return Color.White;
        else return Color.Black;


    }
    /// <summary>
    /// Fixed palette for indexes 0–14; any other number, including negatives, returns Black, the
    /// same as 0.
    /// </summary>
    public static Color GetColorByNumber(int number)
    {
        switch (number)
        {
            case 0: return Color.Black;
            case 1: return Color.MidnightBlue;
            case 2: return Color.Green;
            case 3: return Color.CadetBlue;
            case 4: return Color.OrangeRed;
            case 5: return Color.Orchid;
            case 6: return Color.Brown;
            case 7: return Color.Silver;
            case 8: return Color.Gray;
            case 9: return Color.Blue;
            case 10: return Color.Lime;
            case 11: return Color.Cyan;
            case 12: return Color.Red;
            case 13: return Color.DeepPink;
            case 14: return Color.Khaki;
            default:
                return Color.Black;
        }
    }
    /// <summary>
    /// Probes write access by creating, closing and deleting "check.txt". folder is concatenated
    /// directly, so it must end with a path separator: "C:\\data\\" gives "C:\\data\\check.txt".
    /// FileMode.Create overwrites an existing check.txt. Exceptions are logged and give false.
    /// </summary>
    public static bool CheckFolder(string folder)
    {
        try
        {
            System.IO.FileStream fs = System.IO.File.Open(folder + @"check.txt", FileMode.Create);
            fs.Close();
            if (System.IO.File.Exists(folder + @"check.txt"))
            {
                System.IO.File.Delete(folder + @"check.txt");
            }
            else return false;
            return true;
        }
        catch (Exception err)
        {
            HTErrorHandler.Writeln(err);
            return false;
        }
    }

    /// <summary>
    /// NoFormat returns the raw seconds without parsing time. Otherwise time is read by fixed
    /// positions: characters 0–1 day, 3–4 month, 6–9 year, then from index 11 hour, minute, and
    /// optional seconds and milliseconds; the separator characters are not checked. The seconds are
    /// added and the sum is formatted, e.g. a time part "14:07:09.250" plus 1.5 s gives
    /// "14:07:10.750" for Time. Short or non-digit input throws, is logged, and gives "".
    /// </summary>
    public static string GetTime(string time, double seconds, TimeFormattyp tFormat)
    {
        try
        {
            if (tFormat == TimeFormattyp.NoFormat)
                return seconds.ToString();

            time = time.Trim();
            string result = "";
            string date = time.Substring(0, 10);
            string tm = time.Substring(11);
            int d = Convert.ToInt32(date.Substring(0, 2));
            int m = Convert.ToInt32(date.Substring(3, 2));
            int y = Convert.ToInt32(date.Substring(6, 4));
            int h = Convert.ToInt32(tm.Substring(0, 2));
            int mi = Convert.ToInt32(tm.Substring(3, 2));
            int s = 0;
            int ms = 0;
            if (tm.Length > 5)
                s = Convert.ToInt32(tm.Substring(6, 2));
            if (tm.Length > 8)
                ms = Convert.ToInt32(tm.Substring(9, 3));
            DateTime iTime = new DateTime(y, m, d, h, mi, s, ms, DateTimeKind.Local);
            iTime = iTime.AddSeconds(seconds);
            switch (tFormat)
            {
                case TimeFormattyp.DateTime:
                    // ":" in a custom DateTime pattern stands for the culture's time separator, so
                    // the date parts are joined by it as well.
                    result = iTime.ToString("dd:MM:yyyy HH:mm:ss.fff");
                    break;
                case TimeFormattyp.Offset:
                    // Offset ignores the parsed start and formats only the elapsed seconds from
                    // DateTime's zero value: 12.25 gives "12.250 s", 75.5 gives "01:15.500 min"
                    // and 3725 gives "01:02:05.000 h". Days are not shown, so offsets of 24 h or
                    // more wrap.
                    iTime = new DateTime();
                    iTime = iTime.AddSeconds(seconds);
                    result = iTime.ToString("ss.fff") + " s";
                    if (iTime.Minute > 0)
                        result = iTime.ToString("mm:ss.fff") + " min";
                    if (iTime.Hour > 0)
                        result = iTime.ToString("HH:mm:ss.fff") + " h";

                    break;
                case TimeFormattyp.Time:
                    result = iTime.ToString("HH:mm:ss.fff");
                    break;

            }
            return result;
        }
        catch (Exception err)
        {
            HTErrorHandler.Writeln(err);
            return "";
        }
    }
    /// <summary>
    /// Formats the code as uppercase hex and looks it up. Negative ints format as their 8-digit
    /// two's-complement hex, so codes with the high bit set are passed as negative numbers. Unknown
    /// codes return "".
    /// </summary>
    public static string MathGetErrorDescription(int number)
    {
        string hexVal = number.ToString("X");
        switch (hexVal)
        {
            case "E1000001": return RExceptions.MathDefRecordSize;
            case "E1000002": return RExceptions.MathDefRecordVariable;
            case "E1000020": return RExceptions.MathGenerateFull;
            case "E1000021": return RExceptions.MathGenerateInvalidVariable;
            case "E1000022": return RExceptions.MathGenerateUnkownVariable;
            case "E1000023": return RExceptions.MathGenerateInvalidFunction;
            case "E1000024": return RExceptions.MathGenerateInvalidOperator;
            case "E1000025": return RExceptions.MathGenerateFormulaSize;
            case "E1000026": return RExceptions.MathGenerateFormulaEmpty;
            case "E1000027": return RExceptions.MathGenerateBrackets;
            case "E1000028": return RExceptions.MathGenerateConstantnumber;
            case "E1000029": return RExceptions.MathGenerateConstant;
            case "E1000030": return RExceptions.MathGenerateInvalidDXDT;
            case "E1000040": return RExceptions.MathCalcInvalidIdx;
            case "E1000041": return RExceptions.MathCalcInvalidFormat;
            case "E1000031": return RExceptions.MathGenerateDerivarive;


            default: return "";


        }
    }
    /// <summary>
    /// An icon file in the company folder takes precedence; otherwise the icon comes from the
    /// SpecialVersion code, and "000" or any unknown code use the default application icon.
    /// </summary>
    public static void LoadSpecialIcon(Form f)
    {
        if (File.Exists(General.DefCompanyFolder + "Main.ico"))
        {
            f.Icon = new Icon(General.DefCompanyFolder + "Main.ico");
        }
        else
            switch (General.SpecialVersion)
            {
                case "000": f.Icon = Hydrocom6.Properties.Resources.HY6; break;
                case "001": f.Icon = Hydrocom6.Specialversions.Welvalia.Welvalia1; break;
                case "002": f.Icon = Hydrocom6.Specialversions.ObvoTix.ObvoTix32x32; break;

                default: f.Icon = Hydrocom6.Properties.Resources.HY6; break;
            }
    }
    /// <summary>
    /// The file is loaded first, but the version switch runs afterwards, so codes "001" and "002"
    /// override a Logo.png. Image.FromFile keeps the file locked while the image is in use.
    /// </summary>
    public static void LoadAboutPicture(PictureBox pb)
    {
        if (File.Exists(General.DefCompanyFolder + "Logo.png"))
            pb.Image = Image.FromFile(General.DefCompanyFolder + "Logo.png");

        switch (General.SpecialVersion)
        {
            case "001": pb.Image = Hydrocom6.Specialversions.Welvalia.Welvalia_Logo; break;
            case "002": pb.Image = Hydrocom6.Specialversions.ObvoTix.ObvoTix_Info_340x70; break;


        }

    }
    /// <summary>
    /// Reads Info.txt in the system ANSI code page and uses the first "About=" line, with "~"
    /// turned into CRLF, e.g. "About=Line1~Line2" gives two lines. Without such a line the text box
    /// is left unchanged, and code "001" overrides the text afterwards.
    /// </summary>
    public static void LoadAboutAdress(TextBox tb)
    {
        if (File.Exists(General.DefCompanyFolder + "Info.txt"))
        {
            Encoding e = Encoding.Default;
            StreamReader sr = new StreamReader(General.DefCompanyFolder + "Info.txt", e);
            string line = "";
            while (!sr.EndOfStream)
            {
                line = sr.ReadLine();
                if (line.StartsWith("About="))
                {
                    line = line.Substring(6);
                    line = line.Replace("~", "\r\n");
                    tb.Text = line;
                    break;
                }
            }
            sr.Close();

        }
        switch (General.SpecialVersion)
        {
            case "001": tb.Text = "CUSTOMER\r\nExample Excavators GmbH\r\nSample Street 12\r\nD-00000 Sampletown"; break;

        }

    }
    /// <summary>
    /// Picks a source image (company file first, then the version override) and writes it to
    /// General.DefFolder as Default.jpg. An existing Default.jpg is replaced only when its length
    /// is exactly 16572 bytes; a file of any other size is kept. Without a source image nothing is
    /// written.
    /// </summary>
    public static void LoadSpecialDefaultPicture()
    {
        Image pic = null;
        if (File.Exists(General.DefCompanyFolder + "Default.png"))
            pic = Image.FromFile(General.DefCompanyFolder + "Default.png");
        switch (General.SpecialVersion)
        {
            case "001": pic = Hydrocom6.Specialversions.Welvalia.Welvalia_Logo; break;
            case "002": pic = Hydrocom6.Specialversions.ObvoTix.ObvoTix_400x300; break;

        }

        if (pic != null)
        {
            if (File.Exists(General.DefFolder + "Default.jpg"))
            {
                FileInfo fi = new FileInfo(General.DefFolder + "Default.jpg");
                if (fi.Length == 16572)
                {
                    File.Delete(General.DefFolder + "Default.jpg");
                    pic.Save(General.DefFolder + "Default.jpg");
                }
            }
            else
            {
                pic.Save(General.DefFolder + "Default.jpg");
            }
        }
    }
    /// <summary>
    /// Sets the PictureBox background from Initialize.png; version codes "001" and "002" override
    /// it because the switch runs last.
    /// </summary>
    public static void LoadSpecialFirstPicture(PictureBox p)
    {
        if (File.Exists(General.DefCompanyFolder + "Initialize.png"))
            p.BackgroundImage = Image.FromFile(General.DefCompanyFolder + "Initialize.png");

        switch (General.SpecialVersion)
        {
            case "001": p.BackgroundImage = Hydrocom6.Specialversions.Welvalia.Lieb1; break;
            case "002": p.BackgroundImage = Hydrocom6.Specialversions.ObvoTix.ObvoTix_400x300; break;
        }

    }
    /// <summary>
    /// Same as the PictureBox overload, for a Panel background.
    /// </summary>
    public static void LoadSpecialFirstPicture(Panel p)
    {
        if (File.Exists(General.DefCompanyFolder + "Initialize.png"))
            p.BackgroundImage = Image.FromFile(General.DefCompanyFolder + "Initialize.png");

        switch (General.SpecialVersion)
        {
            case "001": p.BackgroundImage = Hydrocom6.Specialversions.Welvalia.Lieb1; break;
            case "002": p.BackgroundImage = Hydrocom6.Specialversions.ObvoTix.ObvoTix_400x300; break;
        }

    }
    /// <summary>
    /// When Info.txt exists, the "Titel=" line (prefix of 6 characters) supplies the title and the
    /// version code is not consulted. If there is no such line, the passed title is returned
    /// unchanged. Without the file, codes "001" and "002" return fixed titles.
    /// </summary>
    public static string LoadSpecialTitle(string title)
    {
        if (File.Exists(General.DefCompanyFolder + "Info.txt"))
        {
            Encoding e = Encoding.UTF7;
            StreamReader sr = new StreamReader(General.DefCompanyFolder + "Info.txt");
            string line = "";
            while (!sr.EndOfStream)
            {
                line = sr.ReadLine();
                if (line.StartsWith("Titel="))
                {
                    title = line.Substring(6);
                    break;
                }
            }
            sr.Close();
            return title;
        }
        else
        {
            switch (General.SpecialVersion)
            {
                case "001": return "Customer LMMS 2010";
                case "002": return "Partner - HydroCom6";
            }
            return title;
        }
    }
    /// <summary>
    /// Returns the first "~"-separated segment of the "About=" line, e.g. "About=Name~Street" gives
    /// "Name". A missing file or About line falls back to General.CompanyName. The early return
    /// closes the reader itself because it leaves before the final Close.
    /// </summary>
    public static string LoadTitleByAbout()
    {
        if (File.Exists(General.DefCompanyFolder + "Info.txt"))
        {
            Encoding e = Encoding.Default;
            StreamReader sr = new StreamReader(General.DefCompanyFolder + "Info.txt", e);
            string line = "";
            while (!sr.EndOfStream)
            {
                line = sr.ReadLine();
                if (line.StartsWith("About="))
                {
                    line = line.Substring(6);
                    string[] s = line.Split('~');
                    if (s.Length > 0)
                    {
                        sr.Close();
                        return (s[0]);
                    }

                }
            }
            sr.Close();

        }
        return General.CompanyName;
    }
    /// <summary>
    /// Returns the text after "WebAdress=" (10 characters) from the first matching line of
    /// Info.txt, or the passed default when the file or the line is missing.
    /// </summary>
    public static string LoadSpecialWebAdress(string adress)
    {
        if (File.Exists(General.DefCompanyFolder + "Info.txt"))
        {
            Encoding e = Encoding.UTF7;
            StreamReader sr = new StreamReader(General.DefCompanyFolder + "Info.txt");
            string line = "";
            while (!sr.EndOfStream)
            {
                line = sr.ReadLine();
                if (line.StartsWith("WebAdress="))
                {
                    adress = line.Substring(10);
                    break;
                }
            }
            sr.Close();
        }
        return adress;
    }

}
