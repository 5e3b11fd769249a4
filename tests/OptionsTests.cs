/*
 * Runs each test against its own settings folder in the temp directory. Field initializers first
 * snapshot every mutable static of General. The constructor then points the settings and app-data
 * folders there and sends the desktop trash under folder/data by way of XDG_DATA_HOME. Dispose
 * puts the statics and the variable back and deletes the folder. A restart is mimicked by saving,
 * clobbering or rebuilding, then loading again, and private members and handlers of the forms are
 * reached by name through the FormAccess helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hydrocom6.Data;
using Hydrocom6.Forms;
using Hydrocom6.Intern;
using Xunit;
using static FormAccess;

// Options and their reset, language, folders, overwrite mode, log file, the view and the
// toolbar-button chooser kept from one start to the next (Options.xml, General.xml, Main.xml), and
// deleting a measurement with its .MWI. Each test has a settings folder and a trash of its own.
public class OptionsTests : IDisposable
{
    /// <summary>
    /// The GUID in "N" form (32 hex digits) makes the name unique, so no two tests share settings
    /// files.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "options-" + Guid.NewGuid().ToString("N"));
    readonly string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
    /// <summary>
    /// Const and readonly fields are left out, as they cannot be set back. Initializers run before
    /// the constructor body, so these are the values before anything here changed them. For a
    /// reference-typed field only the reference is kept: replacing the object, as
    /// General.Mainoptions is replaced, is undone, but a change made inside it is not.
    /// </summary>
    readonly Dictionary<FieldInfo, object> general = typeof(General)
        .GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

    public OptionsTests()
    {
        Directory.CreateDirectory(folder);
        // Options.xml and Main.xml are then read and written directly in folder, where the reset
        // and cut-short tests look for them.
        General.AppDataFolder = General.SettingsFolder = folder + "/";
        // By the freedesktop trash layout, anything sent to the trash now lands in
        // folder/data/Trash/files, which the reset and delete tests check.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(folder, "data"));
    }

    public void Dispose()
    {
        foreach (var field in general) field.Key.SetValue(null, field.Value);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        Directory.Delete(folder, true);
    }

    [Fact]
    public void LanguageFoldersOverwriteAndLogFileAreKeptAfterRestart()
    {
        // The backslash stays part of the string, and the asserts need the exact same text back
        // after Load.
        string definitions = Directory.CreateDirectory(Path.Combine(folder, "Definitions")).FullName + "\\";
        string archive = Directory.CreateDirectory(Path.Combine(folder, "Archive")).FullName + "\\";
        General.DefFolder = definitions;
        General.ArchivFolder = archive;
        General.Language = "de";
        General.Overwrite = false;
        General.WriteLog = true;
        General.UseSelectedArchivFolder = true;
        General.Save();                              // as the program closes

        // Each value is set opposite to the saved one, so an assert below can only pass if Load
        // read it from the saved file.
        General.Language = "";
        General.DefFolder = General.ArchivFolder = "";
        General.Overwrite = true;
        General.WriteLog = General.UseSelectedArchivFolder = false;
        General.Load();                              // as it starts again

        Assert.Equal("de", General.Language);
        Assert.Equal(definitions, General.DefFolder);
        Assert.Equal(archive, General.ArchivFolder);
        Assert.False(General.Overwrite);
        Assert.True(General.WriteLog);
        Assert.True(General.UseSelectedArchivFolder);
        // The test does not set this folder, but it must exist on disk once Save and Load have
        // run.
        Assert.True(Directory.Exists(General.DefLayoutFolder));
    }

    [Fact]
    public void ChangedOptionsAreKeptAfterRestartAndTheResetSendsThemToTheTrash()
    {
        General.DefFolder = folder + "/";
        // Builds the definition subfolders under the test folder before any options object is
        // made.
        General.CreateDefSubFolders();
        var options = new MainOptions();
        // 12 is the spot size while there is no Options.xml yet, and the reset must bring back the
        // same value.
        Assert.Equal(12, options.SpotSize);
        options.SpotSize = 7;
        options.FxSort = !options.FxSort;
        options.Save();                              // OK of the options dialog

        General.Mainoptions = new MainOptions();     // the next start
        Assert.Equal(7, General.Mainoptions.SpotSize);
        Assert.Equal(options.FxSort, General.Mainoptions.FxSort);

        using (var dialog = new FrmMainOptions())
        {
            bool reset = false;
            dialog.OnResetSettings += (s, e) => reset = true;
            // Calls the reset button's handler by name, without the dialog being shown.
            Invoke(dialog, "butReset_Click", dialog, EventArgs.Empty);
            Assert.True(reset);
        }
        // The reset moves Options.xml to the trash rather than deleting it, and
        // General.Mainoptions is back to its defaults.
        Assert.False(File.Exists(Path.Combine(folder, "Options.xml")));
        Assert.True(File.Exists(Path.Combine(folder, "data", "Trash", "files", "Options.xml")));
        Assert.Equal(12, General.Mainoptions.SpotSize);
    }

    [Fact]
    public void ToolbarChoiceAndViewAreKeptAfterRestart()
    {
        var main = new FrmMain(new string[0]);
        main.Show();
        Application.DoEvents();
        Chooser(main, "tbuFilePrint").PerformClick();            // the toolbar-button chooser hides "print"
        Field<ToolStripMenuItem>(main, "mitView_Statusbar").PerformClick();
        Assert.False(Field<ToolStripItem>(main, "tbuFilePrint").Available);
        main.Close();                                            // writes Main.xml and General.xml
        Application.DoEvents();

        var again = new FrmMain(new string[0]);
        again.Show();
        Application.DoEvents();
        try
        {
            Assert.False(Field<ToolStripItem>(again, "tbuFilePrint").Available);
            Assert.False(((ToolStripMenuItem)Chooser(again, "tbuFilePrint")).Checked);
            // A button that was not touched must stay shown and checked, so the restore does not
            // simply hide everything.
            Assert.True(Field<ToolStripItem>(again, "tbuFileNew").Available);
            Assert.True(((ToolStripMenuItem)Chooser(again, "tbuFileNew")).Checked);
            Assert.False(Field<Control>(again, "stsMain").Visible);
        }
        finally { again.Close(); }
    }

    [Fact]
    public void TheFirstStartShowsAllFoldersAndTheChoosersNameEveryButton()
    {
        var main = new FrmMain(new string[0]);                   // no Main.xml in the settings folder
        main.Show();
        Application.DoEvents();
        try
        {
            var currentFolder = Field<TreeView>(main, "trvCurrentFolder");
            Assert.False(currentFolder.Visible || currentFolder.Enabled);   // trvExplorer is not covered
            Assert.True(Field<TreeView>(main, "trvExplorer").Visible);
            foreach (string name in new[] { "tstMain", "tstWork" })
            {
                ToolStripItemCollection items = Field<ToolStrip>(main, name).Items;
                // Each strip ends with its chooser and one item after it. Entry i of the chooser's
                // list stands for item i of the strip, separators included, so one index reaches
                // both.
                var chooser = (ToolStripSplitButton)items[items.Count - 2];
                for (int i = 0; i < items.Count - 2; i++)
                    if (!(items[i] is ToolStripSeparator))
                    {
                        // Every button needs a tooltip, and the chooser entry repeats it word for
                        // word.
                        Assert.NotEqual("", items[i].ToolTipText);
                        Assert.Equal(items[i].ToolTipText, chooser.DropDownItems[i].Text);
                    }
            }
        }
        finally { main.Close(); }
    }

    // the entry of the main toolbar's chooser (wrench) that stands for the given button
    static ToolStripItem Chooser(FrmMain main, string button)
    {
        var strip = Field<ToolStrip>(main, "tstMain");
        // This relies on the chooser's entries lining up index for index with tstMain's items.
        int index = strip.Items.IndexOf(Field<ToolStripItem>(main, button));
        return Field<ToolStripSplitButton>(main, "tbuMainOptions").DropDownItems[index];
    }

    [Fact]
    public void ADeletedMeasurementLeavesItsFolderWithItsInfoFileAndTheExplorer()
    {
        // A measurement file with its .MWI beside it, in a folder of its own, hung under a folder
        // node as the explorer would show it.
        string runs = Directory.CreateDirectory(Path.Combine(folder, "runs")).FullName;
        File.WriteAllText(Path.Combine(runs, "Run 1.MWF"), "measurement");
        File.WriteAllText(Path.Combine(runs, "Run 1.MWI"), "info");
        var folderNode = new TreeNode(runs);
        var node = new MeasurementNode(new FileInfo(Path.Combine(runs, "Run 1.MWF")), 6);
        folderNode.Nodes.Add(node);

        using (var main = new FrmMain(new string[0]))
        {
            Field<TreeView>(main, "trvExplorer").Nodes.Add(folderNode);
            // Sets the selection the delete handler works on, as clicking the node would.
            main.GetType().GetField("currentNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, node);
            Invoke(main, "Explorer_DeleteMeasurement_Click", main, EventArgs.Empty);
        }

        // Both files end up in the trash, the folder is left empty and the node is gone from its
        // parent.
        Assert.Empty(Directory.GetFiles(runs));
        Assert.Equal(new[] { "Run 1.MWF", "Run 1.MWI" }, Directory.GetFiles(Path.Combine(folder, "data", "Trash", "files")).Select(Path.GetFileName).OrderBy(n => n));
        Assert.Empty(folderNode.Nodes);
    }

    // A color moved down or up in the options takes its name along, and the new order is saved.
    [Fact]
    public void AMovedColorKeepsItsNameAndItsPlaceIsSaved()
    {
        General.DefFolder = folder + "/";
        General.CreateDefSubFolders();
        string[] colors = (string[])General.Mainoptions.HTColors.Clone();
        using (var dialog = new FrmMainOptions())
        {
            dialog.Show();
            Pump();
            var list = Field<ListView>(dialog, "livColors");
            list.FocusedItem = list.Items[0];
            // Swaps the first two colors, and the move up then swaps the last two. With colors A,
            // B, C, D the saved order becomes B, A, D, C.
            Invoke(dialog, "butDown_Click", dialog, EventArgs.Empty);
            list.FocusedItem = list.Items[list.Items.Count - 1];
            Invoke(dialog, "butUp_Click", dialog, EventArgs.Empty);
            Invoke(dialog, "butOK_Click", dialog, EventArgs.Empty);
            foreach (ListViewItem item in list.Items)
                Assert.Equal(MainOptions.GetColorname(((System.Drawing.Color)item.Tag).Name), item.Text);
        }
        // The expected order assumes at least four colors, so the two swaps never touch the same
        // place.
        int last = colors.Length - 1;
        string[] moved = (string[])colors.Clone();
        moved[0] = colors[1]; moved[1] = colors[0];
        moved[last - 1] = colors[last]; moved[last] = colors[last - 1];
        Assert.Equal(moved, General.Mainoptions.HTColors);
    }

    // A Main.xml cut short is reported, and the start goes on with the designer's defaults.
    [Fact]
    public void ACutShortMainXmlIsReportedAndTheStartGoesOn()
    {
        // Main.xml breaks off inside an attribute value, so reading it fails.
        File.WriteAllText(Path.Combine(folder, "Main.xml"), "<Main><Location X=\"10\" Y=");
        var boxes = new List<string>();
        // A Windows Forms timer ticks on the UI thread. It therefore also runs inside the message
        // box's own loop and can close the box.
        var closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            // Message boxes are found by their type name; each title is kept and the box is
            // closed.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
            {
                boxes.Add(box.Text);
                box.Close();
            }
        };
        closer.Start();
        var main = new FrmMain(new string[0]);
        try
        {
            main.Show();
            Application.DoEvents();
            Assert.Equal(new[] { "Error" }, boxes);
            Assert.True(main.ControlBox);
        }
        finally
        {
            closer.Stop();
            main.Close();
        }
    }
}
