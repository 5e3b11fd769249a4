/*
 * Each test gets a temp folder holding settings, layouts and a six-record Pump.MWF. It also gets a
 * shown FrmMain whose explorer lists that file as the current node, so the menu handlers act on it
 * as if the user had picked it. A timer started in the constructor keeps running through the
 * handlers' modal loops: it notes and closes message boxes and gives the top modal dialog the
 * oldest queued answer. Tests call private handlers of FrmMain and FrmHTReport by name and check
 * grids, text, clipboard, printed PostScript and PDF. Dispose clears the viewer's changed flag
 * before closing the form, then restores General's statics and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hydrocom6.Data;
using Hydrocom6.Forms;
using Hydrocom6.Intern;
using Hydrocom6.Report;
using MWFWrapper = ElroVio.MWFWrapper;
using Xunit;
using static FormAccess;

// The table, text and picture elements of the viewer and the report designer,
// driven from FrmMain's menu handlers with a measurement opened from an .MWF. File dialogs are
// skipped where the program only passes the chosen name on (the method behind the dialog is
// called with it); the report's PDF dialog and the table definition dialog are answered.
public class TableTextReportTests : IDisposable
{
    /// <summary>
    /// A unique temp folder per test holds the settings, layouts, measurement files and every file
    /// a test writes.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "tabletext-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// The mutable statics of General as they were before this test, set back in Dispose after the
    /// constructor and tests have changed folders and options.
    /// </summary>
    readonly Dictionary<FieldInfo, object> general = typeof(General)
        .GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
    readonly List<string> messageBoxes = new List<string>();
    /// <summary>
    /// Queued dialog answers, oldest first. Each one gets the top modal form and returns true once
    /// it has dealt with it.
    /// </summary>
    readonly List<Func<Form, bool>> answers = new List<Func<Form, bool>>();
    /// <summary>
    /// A Windows Forms timer, so its ticks run on the UI thread, also inside the loops of modal
    /// dialogs and message boxes opened by the handlers under test.
    /// </summary>
    readonly Timer dialogs = new Timer { Interval = 200 };
    readonly FrmMain main;
    readonly Viewer viewer;
    readonly MeasurementNode node;

    public TableTextReportTests()
    {
        Directory.CreateDirectory(folder);
        General.AppDataFolder = General.SettingsFolder = folder + "/";
        General.DefLayoutFolder = folder + "/";
        // A message box is closed and remembered, a dialog is answered by the next answer given.
        dialogs.Tick += (s, e) =>
        {
            // The last match in OpenForms is taken as the form on top.
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Modal || f.GetType().Name.Contains("MessageBox")));
            if (top == null) return;
            if (top.GetType().Name.Contains("MessageBox"))
            {
                // The title and the text of every control are joined into one line, so the
                // recorded list shows what a box said.
                messageBoxes.Add(top.Controls.Cast<Control>().Aggregate(top.Text, (t, c) => t + " " + c.Text));
                top.Close();
            }
            else if (answers.Count > 0 && answers[0](top)) answers.RemoveAt(0);
        };
        // Started before FrmMain is built, so boxes shown while it starts are caught too.
        dialogs.Start();
        node = new MeasurementNode(new FileInfo(WriteMwf("Pump", 6)), 6);
        main = new FrmMain(new string[0]);
        main.Show();
        Pump();
        viewer = Field<Viewer>(main, "viewer");
        var folderNode = new TreeNode(folder);
        folderNode.Nodes.Add(node);
        Field<TreeView>(main, "trvExplorer").Nodes.Add(folderNode);
        // Sets the explorer's selection by hand, so handlers such as Explorer_AddToViewer_Click
        // act on Pump.MWF.
        main.GetType().GetField("currentNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, node);
    }

    public void Dispose()
    {
        viewer.IsChanged = false;
        main.Close();
        dialogs.Stop();
        foreach (var field in general) field.Key.SetValue(null, field.Value);
        Directory.Delete(folder, true);
    }

    // p1 (bar) = 1.5 * i, T1 (°C) = 20.25 - i, every 0.5 ms
    string WriteMwf(string name, int records)
    {
        string file = Path.Combine(folder, name + ".MWF");
        var w = new MWFWrapper();
        w.Create(file, true, true);
        w.SetNameMeasurement(name);
        w.SetDateTime(new DateTime(2021, 4, 9, 12, 30, 5));
        // 2000 records per second, 0.5 ms apart. Record 3, for example, holds p1 = 4.5 bar and T1
        // = 17.25 °C.
        w.SetScanRate(2000);
        w.AddChannel("p1");
        w.AddChannel("T1");
        w.SetChannelUnit(0, "bar");
        w.SetChannelUnit(1, "°C");
        for (int i = 0; i < records; i++)
            w.AddRecord(new float[] { 1.5f * i, 20.25f - i });
        w.CloseCreate();
        return file;
    }

    // A menu item of FrmMain clicked: its handler with the item as sender.
    void Click(string handler, string item)
    {
        // The item goes in as sender, as a real click would pass it, since one handler such as
        // v_Statistic_Click serves several items.
        Invoke(main, handler, Field<ToolStripItem>(main, item), EventArgs.Empty);
    }

    // The next save dialog gets this file name and is saved.
    void AnswerSave(string file)
    {
        answers.Add(f =>
        {
            // The file-name field is taken to be the first editable box of exactly type ComboBox,
            // so subclasses of ComboBox are passed over.
            f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = file;
            f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            return true;
        });
    }

    // The element type chosen in the viewer menu, then placed beside the current one.
    T AddElement<T>(string menuItem, string position) where T : Control
    {
        // Viewer_DropDownOpened, with the item as sender, picks the element type. Positions_Click
        // then places a new element of that type beside the current one, and the new element
        // becomes CurControl. The cast fails if an element of another type ends up current.
        Click("Viewer_DropDownOpened", menuItem);
        Click("Positions_Click", position);
        return (T)viewer.CurControl;
    }

    ViewerTable TableWithMeasurement()
    {
        Click("mitViewer_Element_Click", "mitViewer_Table");
        Invoke(main, "Explorer_AddToViewer_Click", main, EventArgs.Empty);
        return (ViewerTable)viewer.CurControl;
    }

    Tabledefinition Template()
    {
        var td = new Tabledefinition { Name = "Tpl" };
        // Two columns from formulas on p1. At record 3, Pressure is 4.5 and Double is 9.00, shown
        // with its two decimals.
        td.TableRows.Add(new Tablerow { Header = "Pressure", Formula = "p1", DecimalPlaces = 1 });
        td.TableRows.Add(new Tablerow { Header = "Double", Formula = "p1*2", DecimalPlaces = 2 });
        string file = Path.Combine(folder, "Tpl.TBF");
        Assert.True(td.Save(file));
        // as Format_Choose takes the chosen file
        var chosen = new Tabledefinition(file);
        chosen.Load();
        return chosen;
    }

    // Printed to a file (Mono and libgdiplus write the PostScript; Mono sends it to the printer too), with the given page handler.
    static string PrintToFile(object owner, string pageHandler, string file)
    {
        var document = new PrintDocument();
        // The printed output is written to a file, which is read back whole for the asserts.
        document.PrinterSettings.PrintToFile = true;
        document.PrinterSettings.PrintFileName = file;
        // The element's private page handler, found by name, draws each page. The asserts look for
        // the PostScript page count comment.
        MethodInfo handler = owner.GetType().GetMethod(pageHandler, BindingFlags.Instance | BindingFlags.NonPublic);
        document.PrintPage += (s, e) => handler.Invoke(owner, new[] { s, e });
        document.Print();
        return File.ReadAllText(file);
    }

    static string[] Headers(ViewerTable vt)
    {
        // A header text may span lines; each newline becomes a space, so "Time (s)" compares as
        // one line.
        return vt.HlDataGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText.Replace("\n", " ")).ToArray();
    }

    [Fact]
    public void TableShowsChannelValuesTemplateColumnsStatisticsAndCompactView()
    {
        ViewerTable vt = TableWithMeasurement();
        // Time plus the two channels, each with its unit in brackets.
        Assert.Equal(new[] { "Time (s)", "p1 (bar)", "T1 (°C)" }, Headers(vt));
        Assert.Equal(6, vt.HlDataGrid.RowCount);
        Assert.Equal(4.5, (double)vt.DataContainer.Rows[3][1], 5);
        Assert.Equal(17.25, (double)vt.DataContainer.Rows[3][2], 5);

        vt.Definition = Template();
        Assert.Equal(new[] { "Pressure", "Double" }, Headers(vt));
        // Cell 1 of row 3 is Double: 2 * 4.5, formatted with two decimals.
        Assert.Equal("9.00", vt.HlDataGrid.Rows[3].Cells[1].FormattedValue);

        // Five statistic rows. The maxima row holds 1.5 * 5 for p1, and the minima row holds 20.25
        // - 5 for T1.
        Click("v_Statistic_Click", "mitTable_Statistics");
        Assert.Equal(5, vt.DataContainer.Rows.Count);
        Assert.Equal(7.5, (double)vt.DataContainer.Rows[1][1], 5);          // maximum of p1
        Assert.Equal(15.25, (double)vt.DataContainer.Rows[0][2], 5);        // minimum of T1

        // Compact table: at most 3 of the 6 records, spread evenly (records 0, 2, 4).
        Click("Viewer_ClearContent_Click", "mitTable_ClearContent");
        vt = (ViewerTable)viewer.CurControl;
        Invoke(main, "Explorer_AddToViewer_Click", main, EventArgs.Empty);
        // Queued before the click, since the compact dialog is modal and the handler returns only
        // after the answer has closed it.
        answers.Add(f =>
        {
            Field<NumericUpDown>(f, "numMaxItems").Value = 3;
            Invoke(f, "butOK_Click", f, EventArgs.Empty);
            return true;
        });
        Click("v_Compacttable_Click", "tbuCompacttable");
        Assert.True(vt.Definition.IsCompacttable);
        // p1 of records 0, 2 and 4: 1.5 * 0, 1.5 * 2 and 1.5 * 4.
        Assert.Equal(new[] { 0.0, 3.0, 6.0 }, vt.DataContainer.Rows.Cast<System.Data.DataRow>().Select(r => Math.Round((double)r[1], 5)));
        Assert.Empty(messageBoxes);
    }

    [Fact]
    public void TableIsSavedToAFileCopiedAndRestoredFromAnArchive()
    {
        ViewerTable vt = TableWithMeasurement();
        vt.Definition = Template();
        string text = Path.Combine(folder, "Table.TXT");
        vt.SaveByFormat(text, Measurement.SaveFormat.Text, true);      // what SaveAsFile does with the chosen name
        // 7.50000 is the last p1 value, 1.5 * 5, written with five decimals.
        Assert.Contains("7.50000", File.ReadAllText(text));

        Click("v_Copy_Click", "mitTable_Copy");
        // Entry 1 of the copied text is the column headings, and entries 2 to 7 are the six
        // records. So copied[7] is the last record: Pressure 7.5 with one decimal, Double 15.00
        // with two.
        string[] copied = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
        Assert.Equal("Pressure\tDouble", copied[1]);
        Assert.Equal("7.5\t15.00", copied[7]);

        string archive = Path.Combine(folder, "Table.HYW");
        // The whole viewer, template included, goes into a .HYW archive and comes back after the
        // table has been emptied.
        Assert.True(viewer.Save(archive, false));
        Click("Viewer_ClearContent_Click", "mitTable_ClearContent");
        Assert.Equal(0, ((ViewerTable)viewer.CurControl).HlDataGrid.RowCount);
        Assert.True(viewer.Load(archive, false));
        vt = (ViewerTable)viewer.CurControl;
        Assert.Equal("Tpl", vt.Definition.Name);
        Assert.Equal(new[] { "Pressure", "Double" }, Headers(vt));
        // Double of the last record, 2 * 7.5, is still formatted by the restored template.
        Assert.Equal("15.00", vt.HlDataGrid.Rows[5].Cells[1].FormattedValue);
        Assert.Empty(messageBoxes);
    }

    [Fact]
    public void AMeasurementWithoutRecordsIsRefusedByTheTable()
    {
        var messages = new List<string>();
        // The table reports through the viewer's OnShowMessage event, not through a message box.
        viewer.OnShowMessage += (s, e) => messages.Add(e.Message);
        ViewerTable vt = TableWithMeasurement();
        var empty = new Measurement(WriteMwf("Empty", 0));
        string error = "";
        Assert.Equal(0, empty.LoadHeader(ref error));
        vt.AddMeasurement(empty, null);
        // The refusal message starts with the measurement's name, and the table keeps Pump and its
        // six rows.
        Assert.Contains(messages, m => m.StartsWith("Empty"));
        Assert.Equal("Pump", vt.Title);
        Assert.Equal(6, vt.HlDataGrid.RowCount);
    }

    [Fact]
    public void TextShowsTypedTextFontAlignmentDetailsAndStatisticsAndKeepsThem()
    {
        var vx = AddElement<ViewerText>("mitViewer_Text", "mitPositions_Right");
        vx.Text = "Pump test\r\n";
        vx.Font = new Font("DejaVu Sans", 14, FontStyle.Bold);             // as the font dialog sets it
        Pump();
        Assert.Equal(vx.Parent.DisplayRectangle.Height, vx.Height);          // still fills its panel
        // The menu item is checked first, as a click on it would leave it, before its handler
        // runs.
        Field<ToolStripMenuItem>(main, "mitText_AlignMiddle").Checked = true;
        Click("v_Align_Click", "mitText_AlignMiddle");
        General.Overwrite = false;
        // The explorer's detail and statistic lists are filled for the current node. The two
        // clicks then add details and statistics after the typed line.
        Invoke(main, "Explorer_FillDetail");
        Invoke(main, "Explorer_FillStatistics");
        Click("v_Statistic_Click", "mitText_Details");
        Click("v_Statistic_Click", "tbuStatistic");
        Assert.Equal(HorizontalAlignment.Center, vx.TextAlign);
        Assert.StartsWith("Pump test\r\n", vx.Text);
        Assert.Contains("Pump.MWF", vx.Text);                                 // a detail: the file
        Assert.Contains("7.5", vx.Text);                                      // a statistic: max of p1

        // One printed page, found by the PostScript page count comment.
        Assert.Contains("%%Pages: 1", PrintToFile(vx, "p_PrintPage", Path.Combine(folder, "Text.ps")));
        string hyd = Path.Combine(folder, "Text.HYD");
        // The element alone goes into a .HYD and the whole viewer into a .HYW. Each is loaded back
        // below into an emptied element.
        vx.Save(hyd);                                                         // what Format_New does with the chosen name
        string archive = Path.Combine(folder, "Text.HYW");
        Assert.True(viewer.Save(archive, false));
        Click("Viewer_ClearContent_Click", "mitText_ClearContent");
        vx = (ViewerText)viewer.CurControl;
        // Text, alignment and the bold 14-point font all come back from the .HYD.
        vx.Load(hyd);
        Assert.StartsWith("Pump test\r\n", vx.Text);
        Assert.Equal(HorizontalAlignment.Center, vx.TextAlign);
        Assert.True(vx.Font.Bold && vx.Font.Size == 14);
        Click("Viewer_ClearContent_Click", "mitText_ClearContent");
        // The archive brings back the text with its statistics, the font name and the alignment.
        Assert.True(viewer.Load(archive, false));
        vx = (ViewerText)viewer.CurControl;
        Assert.StartsWith("Pump test\r\n", vx.Text);
        Assert.Contains("7.5", vx.Text);
        Assert.Equal("DejaVu Sans", vx.Font.Name);
        Assert.Equal(HorizontalAlignment.Center, vx.TextAlign);

        // A .HYD that is not XML is read as plain text.
        File.WriteAllText(hyd, "plain notes");
        // Overwrites the .HYD with text that is not XML; Load shows it as it stands.
        vx.Load(hyd);
        Assert.Equal("plain notes", vx.Text);
        Assert.Empty(messageBoxes);
    }

    [Fact]
    public void PictureShowsImageFilesStretchedAndCentredAndIsCopiedAndKept()
    {
        Click("mitViewer_Element_Click", "mitViewer_Picture");
        var vp = (ViewerPicture)viewer.CurControl;
        foreach (ImageFormat format in new[] { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Bmp })
        {
            // Picture.png, Picture.jpeg and Picture.bmp, one per format, each a yellow 120 x 60
            // bitmap.
            string file = Path.Combine(folder, "Picture." + format.ToString().ToLower());
            using (var b = new Bitmap(120, 60))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Yellow);
                b.Save(file, format);
            }
            vp.Image = Image.FromFile(file);                                   // as Format_Choose takes the chosen file
            // With ImageLocation set, the PictureBox loads the file itself, and the load may
            // finish later. The loop below waits up to 100 * 20 ms = 2 s for the 120-pixel width.
            vp.ImageLocation = file;
            for (int i = 0; i < 100 && vp.Image.Width != 120; i++) { System.Threading.Thread.Sleep(20); Pump(); }
            Assert.Equal(new Size(120, 60), vp.Image.Size);
        }
        Click("v_Stretch", "tbuStretch");
        Assert.Equal(PictureBoxSizeMode.StretchImage, vp.SizeMode);
        // Clicked on the item rather than through a handler, then pumped before the check.
        Field<ToolStripMenuItem>(main, "mitPicture_Center").PerformClick();
        Pump();
        Assert.Equal(PictureBoxSizeMode.CenterImage, vp.SizeMode);

        Assert.Contains("%%Pages: 1", PrintToFile(vp, "p_PrintPage", Path.Combine(folder, "Picture.ps")));
        Click("v_Copy_Click", "mitPicture_Copy");
        Assert.True(Clipboard.ContainsImage());
        string archive = Path.Combine(folder, "Picture.HYW");
        // After the archive round trip, the image keeps its 120 x 60 size and the centred mode.
        Assert.True(viewer.Save(archive, false));
        Click("v_ClearContent_Click", "mitPicture_ClearContent");
        Assert.True(viewer.Load(archive, false));
        vp = (ViewerPicture)viewer.CurControl;
        Assert.Equal(new Size(120, 60), vp.Image.Size);
        Assert.Equal(PictureBoxSizeMode.CenterImage, vp.SizeMode);
        Assert.Empty(messageBoxes);
    }

    [Fact]
    public void ReportWithTextChartAndTableIsSavedReopenedPrintedToAFileAndWrittenAsPdf()
    {
        Invoke(main, "Explorer_AddToViewer_Click", main, EventArgs.Empty); // into the start line diagram
        // The start line diagram, a table to its right and a text below it, each filled as the
        // report will show them.
        AddElement<ViewerTable>("mitViewer_Table", "mitPositions_Right");
        Invoke(main, "Explorer_AddToViewer_Click", main, EventArgs.Empty);
        AddElement<ViewerText>("mitViewer_Text", "mitPositions_Bottom").Text = "Pump report";

        // Opens the report designer without blocking, so the form is found through OpenForms.
        Invoke(main, "mitReport_Click", main, EventArgs.Empty);
        FrmHTReport report = Application.OpenForms.OfType<FrmHTReport>().Single();
        try
        {
            var rep = Field<Hydrocom6.Report.Report>(report, "rep");
            int y = 20;
            foreach (string menu in new[] { "mitObjects_Chart", "mitObjects_Table", "mitObjects_Text" })
            {
                // The first entry of each Objects submenu adds an item of that kind, which becomes
                // SelectedItem. Each item is then moved 90 below the one before: Y = 20, 110, 200.
                Field<ToolStripMenuItem>(report, menu).DropDownItems[0].PerformClick();
                rep.SelectedItem.Y = y;                                        // moved below the one before
                y += 90;
            }
            Field<Panel>(report, "panReport").Refresh();
            Pump();
            Assert.Equal(new[] { "Chart", "Table", "Text" }, rep.Items.Select(i => i.TypeOfViewer.ToString()));

            string hpt = Path.Combine(folder, "Report.HPT");
            // Saved to .HPT, emptied and loaded back. Type, order, position and text all survive,
            // and the table item has an image again.
            rep.Save(hpt);                                                     // what mitFile_Save does with the chosen name
            rep.Items.Clear();
            rep.Load(hpt);                                                     // mitFile_Open after its questions
            Field<Panel>(report, "panReport").Refresh();
            Pump();
            Assert.Equal(new[] { "Chart", "Table", "Text" }, rep.Items.Select(i => i.TypeOfViewer.ToString()));
            Assert.Equal(new[] { 20, 110, 200 }, rep.Items.Select(i => i.Y));
            Assert.Equal("Pump report", ((ReportText)rep.Items[2]).Text);
            Assert.NotNull(rep.Items[1].Image);

            string ps = PrintToFile(report, "pDoc_PrintPage", Path.Combine(folder, "Report.ps"));
            Assert.StartsWith("%!PS", ps);
            Assert.Contains("%%Pages: 1", ps);

            string pdf = Path.Combine(folder, "Report.PDF");
            // Queued before the handler, whose save dialog is modal.
            AnswerSave(pdf);
            Invoke(report, "mitFile_SavePDF_Click", report, EventArgs.Empty);
            var page = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).Pages[0];
            Assert.Equal(3, page.Resources.Elements.GetDictionary("/XObject").Elements.Count);  // chart, table and text
            Assert.Empty(messageBoxes);
        }
        finally
        {
            Field<Hydrocom6.Report.Report>(report, "rep").Items.Clear();
            report.Close();
        }
    }

    // The report's table item shows the rows that fit its box at the table's font, whatever the
    // designer's zoom: a box of 170 x 60 mm holds the title, the two heading lines, the rule
    // under them and all 6 rows.
    [Fact]
    public void ReportTableItemShowsTheRowsThatFitItsBox()
    {
        TableWithMeasurement();
        Invoke(main, "mitReport_Click", main, EventArgs.Empty);
        FrmHTReport report = Application.OpenForms.OfType<FrmHTReport>().Single();
        try
        {
            var rep = Field<Hydrocom6.Report.Report>(report, "rep");
            Field<ToolStripMenuItem>(report, "mitObjects_Table").DropDownItems[0].PerformClick();
            // Width and height are set apart, to exactly 170 x 60 mm.
            rep.SelectedItem.HoldAspectratio = false;
            rep.SelectedItem.Width = 170;
            rep.SelectedItem.Height = 60;
            Field<Panel>(report, "panReport").Refresh();
            Pump();
            // The text lines of the drawn table: bands of pixel rows with ink, blank rows between.
            var image = (Bitmap)rep.SelectedItem.Image;
            int lines = 0;
            bool ink = false;
            // A line is counted where a row with ink follows a blank one, and any pixel darker
            // than 0.5 brightness is ink. Ten bands are expected, one per line the box holds.
            for (int y = 0; y < image.Height; y++)
            {
                bool row = Enumerable.Range(0, image.Width).Any(x => image.GetPixel(x, y).GetBrightness() < 0.5f);
                if (row && !ink) lines++;
                ink = row;
            }
            Assert.Equal(1 + 2 + 1 + 6, lines);
        }
        finally
        {
            Field<Hydrocom6.Report.Report>(report, "rep").Items.Clear();
            report.Close();
        }
    }

    // A dropped metafile becomes a picture item, and a landscape report gives a landscape PDF page.
    [Fact]
    public void ReportTakesADroppedMetafileAndWritesALandscapePdf()
    {
        Invoke(main, "mitReport_Click", main, EventArgs.Empty);
        FrmHTReport report = Application.OpenForms.OfType<FrmHTReport>().Single();
        try
        {
            var rep = Field<Hydrocom6.Report.Report>(report, "rep");
            string wmf = Path.Combine(folder, "Logo.WMF");                    // a placeable metafile of 100 x 50
            File.WriteAllBytes(wmf, Convert.FromBase64String("183GmgAAAAAAAGQAMgCgBQAAAADnUgEACQAAAwwAAAAAAAMAAAAAAAMAAAAAAA=="));
            // A drag of one file name in the file-drop format, handed straight to the drop
            // handler.
            Invoke(report, "panReport_DragDrop", report, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { wmf }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(new Size(100, 50), rep.Items.Single().Image.Size);

            // Checked first, as a click would leave it, before the toolbar handler turns the page.
            Field<ToolStripMenuItem>(report, "mitShow_Landscape").Checked = true;
            Invoke(report, "tbuLandscape_Click", report, EventArgs.Empty);
            string pdf = Path.Combine(folder, "Landscape.PDF");
            AnswerSave(pdf);
            Invoke(report, "mitFile_SavePDF_Click", report, EventArgs.Empty);
            var page = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).Pages[0];
            Assert.True(page.MediaBox.Width > page.MediaBox.Height);
            Assert.Empty(messageBoxes);
        }
        finally
        {
            Field<Hydrocom6.Report.Report>(report, "rep").Items.Clear();
            report.Close();
        }
    }

    // With width and height coupled, the other side follows by the same difference from the last
    // value (also one set while uncoupled) and stops at 0, and the coupling goes on working.
    [Fact]
    public void ReportTextSizeFollowsTheLastWidthAndStopsAtZero()
    {
        // The box starts at 100 x 20.
        var text = new ReportText(1, new Rectangle(20, 20, 100, 20)) { Text = "Pump" };
        using (var dialog = new Hydrocom6.Report.FrmText(new List<Control>(), text, false, false))
        {
            var width = Field<NumericUpDown>(dialog, "numWidth");
            var height = Field<NumericUpDown>(dialog, "numHeight");
            Field<CheckBox>(dialog, "chkAspectRatio").Checked = false;
            // Uncoupled: the width goes to 60 and the height stays 20.
            width.Value = 60;
            Field<CheckBox>(dialog, "chkAspectRatio").Checked = true;
            // Coupled again: the width goes from 60 to 50, a change of -10, so the height goes
            // from 20 to 10.
            width.Value = 50;
            Assert.Equal(10, height.Value);
            // From 50 to 20 is -30. The height would be 10 - 30 = -20, so it stops at 0.
            width.Value = 20;
            Assert.Equal(0, height.Value);
            // The height goes from 0 to 5, a change of +5, so the width goes from 20 to 25: the
            // coupling still works after the stop.
            height.Value = 5;
            Assert.Equal(25, width.Value);
        }
    }

    // The selected rows of the explorer's detail list are printed.
    [Fact]
    public void ExplorerDetailsArePrinted()
    {
        // The private workstatus field is set to its Details value by name, with the enum type
        // taken from the field.
        FieldInfo status = main.GetType().GetField("workstatus", BindingFlags.Instance | BindingFlags.NonPublic);
        status.SetValue(main, Enum.Parse(status.FieldType, "Details"));
        Invoke(main, "Explorer_FillDetail");
        // All detail rows are selected. BeginPrint gathers them into printList before the page
        // handler prints them on one page.
        foreach (ListViewItem item in Field<ListView>(main, "livDetail").Items) item.Selected = true;
        Invoke(main, "prdExplorer_BeginPrint", main, new PrintEventArgs());
        Assert.NotEmpty(Field<List<string>>(main, "printList"));
        Assert.Contains("%%Pages: 1", PrintToFile(main, "prdExplorer_PrintPage", Path.Combine(folder, "Details.ps")));
    }
}
