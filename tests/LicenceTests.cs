/*
 * Runs the program's licence handling with a fresh temp folder as the settings folder for each
 * test. Every settable static field of General is captured when the instance is built and written
 * back in Dispose, so tests can change folders and options freely. The tests cover a start without
 * a licence, the refusal of an invalid or missing licence file, an online request answered by a
 * local server started with python3 whose address is read from its output, and the request written
 * as a PDF. A timer closes message boxes raised along the way.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hydrocom6.Forms;
using Hydrocom6.Intern;
using Hydrocom6.Resources;
using PdfSharp.Fonts;
using Xunit;

// The licence at start, the check of a licence file, the online request and the request as PDF,
// each in a settings folder of its own. No key is made and nothing is unlocked.
public class LicenceTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "licence-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Taken in the field initializer, before the constructor changes SettingsFolder; constants and
    /// readonly fields are left out because they cannot be set back.
    /// </summary>
    readonly Dictionary<FieldInfo, object> general = typeof(General)
        .GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

    public LicenceTests()
    {
        Directory.CreateDirectory(folder);
        General.SettingsFolder = folder + "/";
    }

    public void Dispose()
    {
        // Writes every captured value back, undoing the folders and options a test set.
        foreach (var field in general) field.Key.SetValue(null, field.Value);
        Directory.Delete(folder, true);
    }

    // runs what may show a message box; the box is closed
    static void ClosingMessageBoxes(Action action)
    {
        // A Windows Forms timer ticks only while messages are pumped, as a message box's own loop
        // does, so it closes the boxes that action shows, found by their internal form type name.
        using (var timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    box.Close();
            };
            timer.Start();
            action();
        }
    }

    [Fact]
    public void AStartWithoutLicenceIsBasic()
    {
        General.AppDataFolder = folder + "/";
        General.Save();            // the settings of an earlier start; no licence, no trial beside them

        General.Load();

        Assert.Equal(HTLicense.VersionType.Basic, General.Licenstype);
        Assert.False(File.Exists(Path.Combine(folder, "HT_Comlib.dll")));
    }

    [Fact]
    public void ALicenceFileThatIsNotValidIsRefusedWithTheProgramsMessage()
    {
        string file = Path.Combine(folder, "Licence.xml");
        File.WriteAllText(file, "<License><Name>A</Name><Company>B</Company><Mail>a@b.example</Mail><Key>not a key</Key>"
            + "<Phone>1</Phone><SerialNo>1234-5678-9ABC-DEF0</SerialNo></License>");
        string message = "";

        // Both an unreadable file and a missing one make Check return false and set the message,
        // and neither writes HTLicense.xml.
        Assert.False(HTLicense.Check(file, ref message));
        Assert.Equal(RExceptions.LicenseErrorReadingFile, message);
        Assert.False(HTLicense.Check(Path.Combine(folder, "Missing.xml"), ref message));
        Assert.Equal(RExceptions.LicenseErrorNoFile, message);
        Assert.False(File.Exists(Path.Combine(folder, "HTLicense.xml")));
    }

    [Fact]
    public void TheOnlineRequestIsRefusedByTheLicenceServer()
    {
        string script = Path.GetFullPath(".");
        while (!File.Exists(Path.Combine(script, "stubs/licenceserver/licence_server.py"))) script = Path.GetDirectoryName(script);
        var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(script, "stubs/licenceserver/licence_server.py") + " --port 0")
            { UseShellExecute = false, RedirectStandardOutput = true });
        try
        {
            string url = server.StandardOutput.ReadLine().Split(' ').First(w => w.StartsWith("http://"));
            General.DefFolder = folder + "/";
            new MainOptions { LicenseServer = url }.Save();     // Options.xml names the server
            General.Mainoptions = new MainOptions();            // as the program reads it at its start
            using (var dialog = new FrmLicense())
            {
                dialog.Show();
                Box(dialog, "txtEmail").Text = "user@example.org";
                Box(dialog, "txtCurrentSerialNo1").Text = "1234";
                Box(dialog, "txtCurrentSerialNo2").Text = "5678";
                Box(dialog, "txtCurrentSerialNo3").Text = "9ABC";
                Box(dialog, "txtCurrentSerialNo4").Text = "DEF0";

                Assert.Matches("^[1-9][0-9]*$", Box(dialog, "txtHarddisk").Text);   // this machine's volume serial
                dialog.SendOnlineThread("user@example.org");   // the request SendOnline starts, here on this thread

                // The expected text is the program's request error followed by the server's
                // refusal, which quotes the four serial parts joined with dashes and the value
                // shown in txtHarddisk.
                Assert.Equal(RExceptions.ErrorLicenseReqeustDB + " Serial number '1234-5678-9ABC-DEF0' is not registered for hardware id '"
                    + Box(dialog, "txtHarddisk").Text + "'", Box(dialog, "textBoxRequestMessage").Text);
                Assert.False(File.Exists(Path.Combine(folder, "HTLicense.xml")));
            }
        }
        finally { server.Kill(); }
    }

    [Fact]
    public void TheLicenceRequestIsWrittenAsPdf()
    {
        // The resolver is global, so it is set only when none is set yet.
        if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new PdfFontResolver();
        General.DefFolder = folder + "/";
        using (var dialog = new FrmLicense())
        {
            Box(dialog, "txtEmail").Text = "user@example.org";
            // the request "by print"; this host has no viewer to open it with afterwards
            ClosingMessageBoxes(() => dialog.GetType().GetMethod("PdfLicense", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null));
        }
        // PdfLicense writes HTLicense.pdf into DefFolder, and its first four bytes must be the PDF
        // signature.
        byte[] pdf = File.ReadAllBytes(Path.Combine(folder, "HTLicense.pdf"));
        Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
        Assert.True(pdf.Length > 10000);    // the text with its embedded font
    }

    static TextBox Box(Form form, string name)
    {
        // Looks up instance, non-public fields only, which is where the dialog's designer text
        // boxes are.
        return (TextBox)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }
}
