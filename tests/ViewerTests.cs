/*
 * These xUnit tests run the viewer of the main form in process and check what its line diagram,
 * layouts, archives, dialogs and output do with one generated measurement. The constructor writes
 * that measurement, opens it through File > Open measurement and leaves the viewer holding a line
 * diagram with two curves. The main form's dialogs are modal, so a Windows Forms timer answers
 * them from inside their message loops. Each answer is queued before the click that opens its
 * dialog, and message boxes are only recorded and closed. Static settings of General are saved
 * when a test object is built and put back on Dispose, so one test's folders and options do not
 * reach the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hydrocom6.Data;
using Hydrocom6.Forms;
using Hydrocom6.Intern;
using Hydrocom6.InternControls;
using MWFWrapper = ElroVio.MWFWrapper;
using Xunit;
using static FormAccess;
using ZedGraph;

// The viewer and its line diagram, driven from FrmMain's menu handlers with a
// measurement opened from an .MWF (File > Open measurement). The tools' dialogs are answered through their
// controls; where only a file name passes, the method behind the file dialog is called with it.
public class ViewerTests : IDisposable
{
    /// <summary>
    /// A fresh folder per test object holds the measurement, layouts, archives and PDFs, and
    /// Dispose deletes all of it.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Field initializers run before the constructor body, so this snapshot holds General's static
    /// fields before the constructor points them at the temp folder. Constants and readonly fields
    /// are left out because they cannot be set back.
    /// </summary>
    readonly Dictionary<FieldInfo, object> general = typeof(General)
        .GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
    /// <summary>
    /// The title and control texts of each message box the timer closed; most tests end by
    /// asserting it is empty.
    /// </summary>
    readonly List<string> messageBoxes = new List<string>();
    /// <summary>
    /// Queued answers, first in first out, each applied to the next modal form the timer finds that
    /// is not a message box; a modal form stays open until an answer is queued.
    /// </summary>
    readonly List<Action<Form>> answers = new List<Action<Form>>();
    /// <summary>
    /// This Windows Forms timer ticks on the UI thread, including inside a modal dialog's loop, so
    /// an answer runs while the test's Click call is still blocked in ShowDialog.
    /// </summary>
    readonly Timer dialogs = new Timer { Interval = 200 };
    readonly FrmMain main;

    public ViewerTests()
    {
        Directory.CreateDirectory(folder);
        // Settings, layouts and default files the program reads or writes land in the temp folder;
        // the layout test then finds Three.xHYL there.
        General.AppDataFolder = General.SettingsFolder = General.DefLayoutFolder = General.DefFolder = folder + "/";
        // The print test counts the jobs that reach the print queue, so the print preview option
        // is switched off.
        General.Mainoptions.PrinterUsePreview = false;
        dialogs.Tick += (s, e) =>
        {
            // The last open form that is visible and modal, or whose type name marks it as a
            // message box, is taken as the one in front.
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Modal || f.GetType().Name.Contains("MessageBox")));
            if (top == null) return;
            // Message boxes take priority over answers and never use one up, so an unexpected box
            // cannot swallow an answer meant for a dialog.
            if (top.GetType().Name.Contains("MessageBox"))
            {
                messageBoxes.Add(top.Controls.Cast<Control>().Aggregate(top.Text, (t, c) => t + " " + c.Text));
                top.Close();
            }
            else if (answers.Count > 0)
            {
                // The answer leaves the queue before it runs, so a tick raised while it is still
                // working cannot apply it a second time.
                Action<Form> answer = answers[0];
                answers.RemoveAt(0);
                answer(top);
            }
        };
        // The timer starts before the main form is created, so a message box shown while the form
        // starts up is also recorded and closed.
        dialogs.Start();
        main = new FrmMain(new string[0]);
        main.Show();
        Pump();
        // The file name is queued before the click because the open-measurement handler blocks in
        // the file dialog until the timer fills it in.
        AnswerFile(WriteMwf());
        Click("File_Open_Measurement_Click", "mitFile_Open_Measurement");
    }

    public void Dispose()
    {
        // Cleared before Close so the main form is closed with no unsaved change flagged.
        Viewer.IsChanged = false;
        main.Close();
        dialogs.Stop();
        // Puts back every General field captured by the initializer, undoing the folders set in
        // the constructor and in single tests.
        foreach (var field in general) field.Key.SetValue(null, field.Value);
        Directory.Delete(folder, true);
    }

    // p1 (bar) = 50 + 40 sin(i / 20), T1 (°C) = 20 + 0.05 i, every 0.1 ms, 200 records
    string WriteMwf()
    {
        string file = Path.Combine(folder, "Pump.MWF");
        var w = new MWFWrapper();
        w.Create(file, true, true);
        w.SetNameMeasurement("Pump");
        w.SetDateTime(new DateTime(2021, 4, 9, 12, 30, 5));
        // With 200 records and a step of 0.1 ms, the last record lies at 199 × 0.0001 = 0.0199 s,
        // the x maximum the tests expect.
        w.SetScanRate(100);
        w.AddChannel("p1");
        w.AddChannel("T1");
        w.SetChannelUnit(0, "bar");
        w.SetChannelUnit(1, "°C");
        for (int i = 0; i < 200; i++)
            w.AddRecord(new float[] { (float)(50 + 40 * Math.Sin(i / 20.0)), 20f + i * 0.05f });
        w.CloseCreate();
        return file;
    }

    static T Find<T>(Form f, string name) where T : Control
    {
        // Searches the whole control tree; Single throws if the name is missing or appears twice.
        return (T)f.Controls.Find(name, true).Single();
    }

    // A menu item of FrmMain clicked: its handler with the item as sender.
    void Click(string handler, string item = null)
    {
        // Without an item the main form itself is the sender, as for the v_ tool handlers, which
        // the tests call with no menu item.
        Invoke(main, handler, item == null ? (object)main : Field<ToolStripItem>(main, item), EventArgs.Empty);
    }

    // Mono's file dialog answered with a file name.
    void AnswerFile(string file)
    {
        answers.Add(f =>
        {
            // The file name box is the first plain ComboBox that can be typed into; the exact-type
            // check leaves out controls derived from ComboBox.
            f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = file;
            // The same answer serves save and open dialogs, whichever of the two buttons is
            // present.
            f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        });
    }

    /// <summary>
    /// Read again on each access, so after viewer_Initialize the tests see whichever viewer the
    /// main form holds at that moment.
    /// </summary>
    Viewer Viewer { get { return Field<Viewer>(main, "viewer"); } }
    /// <summary>
    /// The cast throws if the current element is not a line diagram, e.g. a table or histogram.
    /// </summary>
    ViewerLine Line { get { return (ViewerLine)Viewer.CurControl; } }

    void Undo()
    {
        Click("Viewer_Undo_Click", "mitViewer_Undo");
    }

    // The elements in the viewer, depth first, e.g. "[Horizontal ViewerLine | ViewerTable]".
    static string Tree(Control c)
    {
        var sc = c as SplitContainer;
        // Each split panel is expected to hold one control, at index 0; Panel1 is written before
        // Panel2.
        return sc == null ? c.GetType().Name
            : "[" + sc.Orientation + " " + Tree(sc.Panel1.Controls[0]) + " | " + Tree(sc.Panel2.Controls[0]) + "]";
    }

    /// <summary>
    /// The base panel's first control is the root of the viewer's split tree, or the single element
    /// when nothing is split.
    /// </summary>
    string Tree() { return Tree(Viewer.BasePanel.Controls[0]); }

    // The right mouse button at the point of the chart where the tools place new elements.
    void RightClick(double x, double y)
    {
        // Turns axis scale values into pixels: (0.01, 60) is the point at 10 ms and 60 on the
        // first y axis.
        PointF p = Line.GraphPane.GeneralTransform(x, y, CoordType.AxisXYScale);
        var e = new MouseEventArgs(MouseButtons.Right, 1, (int)p.X, (int)p.Y, 0);
        // Down and up with the same arguments make one right click at that pixel, as on the chart.
        Invoke(Line, "OnMouseDown", e);
        Invoke(Line, "OnMouseUp", e);
    }

    [Fact]
    public void LineDiagramOfAnOpenedMeasurementHasItsCurves()
    {
        // Each curve's label joins the channel name with its unit in brackets.
        Assert.Equal(new[] { "p1 (bar)", "T1 (°C)" }, Line.GraphPane.CurveList.Select(c => c.Label.Text));
        Assert.All(Line.GraphPane.CurveList, c => Assert.Equal(200, c.Points.Count));
        // Record 100 of p1 is 50 + 40 sin(100 / 20) = 50 + 40 sin(5), about 11.64.
        Assert.Equal(50 + 40 * Math.Sin(5), Line.GraphPane.CurveList[0].Points[100].Y, 4);
        Assert.Equal(0.0199, Line.GraphPane.XAxis.Scale.Max, 6);
    }

    [Fact]
    public void ZoomByRubberBoxChangesTheScaleAndUndoTakesItBack()
    {
        GraphPane pane = Line.GraphPane;
        RectangleF chart = pane.Chart.Rect;
        // The zoom tool is switched on first, so the left button drags a rubber box instead of
        // doing what it does by default.
        Click("v_ZoomFunction_Click");
        // The box runs from a quarter to half of the chart's width and from near its top down to
        // the middle.
        Invoke(Line, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)(chart.Left + chart.Width / 4), (int)(chart.Top + 10), 0));
        Invoke(Line, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (int)(chart.Left + chart.Width / 2), (int)(chart.Top + chart.Height / 2), 0));
        Invoke(Line, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, (int)(chart.Left + chart.Width / 2), (int)(chart.Top + chart.Height / 2), 0));
        // With the x axis spanning 0 to 0.0199 s, a quarter of the width is about 0.005 and half
        // is about 0.00995.
        Assert.InRange(Line.GraphPane.XAxis.Scale.Min, 0.004, 0.006);
        Assert.InRange(Line.GraphPane.XAxis.Scale.Max, 0.009, 0.011);
        // The box's lower edge at half height lies near 50 on the 0 to 100 axis, so the new
        // minimum is checked in 45 to 55.
        Assert.InRange(Line.GraphPane.YAxis.Scale.Min, 45, 55);
        // Once the zoom has been applied, the rubber box is not left behind on the chart.
        Assert.DoesNotContain(Line.GraphPane.GraphObjList, o => o is ZGraphRubberBox);

        // The viewer's own undo, not the zoom undo of the next test, restores the axes from its
        // snapshot.
        Undo();
        Assert.Equal(0, Line.GraphPane.XAxis.Scale.Min, 9);
        Assert.Equal(0.0199, Line.GraphPane.XAxis.Scale.Max, 6);
        Assert.Equal(new[] { 0.0, 100.0 }, new[] { Line.GraphPane.YAxis.Scale.Min, Line.GraphPane.YAxis.Scale.Max });
    }

    // Zoom undo (and Original, the same call) takes back a rubber-box zoom from the pane's zoom stack.
    [Fact]
    public void ZoomUndoTakesBackARubberBoxZoom()
    {
        RectangleF chart = Line.GraphPane.Chart.Rect;
        Click("v_ZoomFunction_Click");
        Invoke(Line, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)(chart.Left + chart.Width / 4), (int)(chart.Top + 10), 0));
        Invoke(Line, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (int)(chart.Left + chart.Width / 2), (int)(chart.Top + chart.Height / 2), 0));
        Invoke(Line, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, (int)(chart.Left + chart.Width / 2), (int)(chart.Top + chart.Height / 2), 0));
        Assert.InRange(Line.GraphPane.XAxis.Scale.Max, 0.009, 0.011);

        // Same drag as above, but this time the scale comes back through the line diagram's zoom
        // undo.
        Click("v_ZoomUndo_Click", "mitLine_ZoomUndo");
        Assert.Equal(0, Line.GraphPane.XAxis.Scale.Min, 9);
        Assert.Equal(0.0199, Line.GraphPane.XAxis.Scale.Max, 6);
        Assert.Equal(new[] { 0.0, 100.0 }, new[] { Line.GraphPane.YAxis.Scale.Min, Line.GraphPane.YAxis.Scale.Max });
    }

    [Fact]
    public void ElementsAreAddedReplacedAndUndoneAndALayoutIsSavedAndChosen()
    {
        Invoke(main, "viewer_Initialize");                                  // File > New after its question
        // The element type is chosen from the viewer menu first; the position click then places it
        // beside the current element.
        Click("Viewer_DropDownOpened", "mitViewer_Table");
        Click("Positions_Click", "mitPositions_Bottom");
        // Bottom splits horizontally, so the line diagram sits in Panel1 and the table in Panel2.
        Assert.Equal("[Horizontal ViewerLine | ViewerTable]", Tree());
        Undo();                                                             // the snapshot of the empty line diagram
        Assert.Equal("ViewerLine", Tree());
        // Redo brings the table back; the next steps add a second table to the right of the first.
        Click("Viewer_Redo_click", "mitViewer_Redo");
        Click("Viewer_DropDownOpened", "mitViewer_Line");
        Click("Positions_Click", "mitPositions_Right");
        Click("mitViewer_Element_Click", "mitViewer_Table");
        string layout = "[Horizontal ViewerLine | [Vertical ViewerTable | ViewerTable]]";
        Assert.Equal(layout, Tree());

        // One answer runs the layout dialog from start to end: it saves the current layout under
        // the name Three, selects it in the list and confirms.
        answers.Add(f =>
        {
            Find<TextBox>(f, "txtName").Text = "Three";
            Find<Button>(f, "butSave").PerformClick();
            Find<ListBox>(f, "lisLayouts").SelectedItem = "Three";
            Find<Button>(f, "butOK").PerformClick();
        });
        Click("Viewer_Layout_Click", "mitViewer_Layout");
        Assert.True(File.Exists(folder + "/Three.xHYL"));
        Assert.Equal(layout, Tree());
        // A layout named Default is what a new viewer is built from, as the next two lines check.
        File.Copy(folder + "/Three.xHYL", folder + "/Default.xHYL");
        Invoke(main, "viewer_Initialize");                                  // a new viewer starts with the default layout
        Assert.Equal(layout, Tree());
        Assert.Empty(messageBoxes);
    }

    [Fact]
    public void ArrowFrameSpotsDifferencesAndTextAreAddedAndUndone()
    {
        // Maps each chart tool's handler to the graph object type it places at the point of the
        // last right click.
        var tools = new Dictionary<string, Type>
        {
            { "v_AddArrow_Click", typeof(ZGraphArrow) }, { "v_AddFrame_Click", typeof(ZGraphFrame) },
            { "v_Spot_Click", typeof(ZGraphSpotline) }, { "v_Difference_Click", typeof(ZGraphDifferenceLine) },
            { "v_DifferenceSpot_Click", typeof(ZGraphDifferenceSpotline) }, { "v_AddText_Click", typeof(ZGraphText) },
        };
        // Of these tools only the text tool opens a dialog, so one queued answer serves the whole
        // loop.
        answers.Add(f => { Find<TextBox>(f, "txtLabel").Text = "Peak"; Find<Button>(f, "butOK").PerformClick(); });
        foreach (var tool in tools)
        {
            RightClick(0.01, 60);
            Click(tool.Key);
            Assert.Contains(Line.GraphPane.GraphObjList, o => o.GetType() == tool.Value);
            Undo();
            // After each undo only the chart's protected text is left, so every tool's object is
            // taken back completely.
            Assert.Equal(new[] { "ZGraphProtectedText" }, Line.GraphPane.GraphObjList.Select(o => o.GetType().Name));
        }

        // The spot's value box lies on the chart's axes, so a double-click finds the spot and opens its dialog.
        RightClick(0.01, 60);
        Click("v_Spot_Click");
        string opened = null;
        answers.Add(f => { opened = f.GetType().Name; Find<Button>(f, "butOK").PerformClick(); });
        // The spot's box is turned from chart coordinates into pixels; the double-click goes 3 px
        // below its top on its left edge.
        RectangleF spot = Line.GraphPane.GraphObjList.OfType<ZGraphSpotline>().Single().Location.TransformRect(Line.GraphPane);
        Line.ViewerZedGraph_DoubleClickEvent(Line, new MouseEventArgs(MouseButtons.Left, 2, (int)spot.X, (int)spot.Top + 3, 0));
        Assert.Equal("FrmSpot", opened);
        // Both queued answers were used: the text tool's in the loop and the spot dialog's here.
        Assert.Empty(answers);
        Assert.Empty(messageBoxes);
    }

    [Fact]
    public void ManualScaleMoveAndSmoothingChangeTheCurvesAndUndoTakesThemBack()
    {
        // Columns 4 and 5 of the scale grid hold minimum and maximum, and row 1 is p1's axis.
        answers.Add(f =>
        {
            DataGridView grid = Find<DataGridView>(f, "dagScale");
            grid.Rows[1].Cells[4].Value = 20.0;                              // p1 from 20 to 60
            grid.Rows[1].Cells[5].Value = 60.0;
            Find<Button>(f, "butOK").PerformClick();
        });
        Click("v_ScaleManual_Click");
        Assert.Equal(new[] { 20.0, 60.0 }, new[] { Line.GraphPane.YAxis.Scale.Min, Line.GraphPane.YAxis.Scale.Max });
        Undo();
        Assert.Equal(100.0, Line.GraphPane.YAxis.Scale.Max);

        // The move dialog shifts the selected curve in time by 0.002 s.
        answers.Add(f => { Find<NumericUpDown>(f, "numTime").Value = 0.002m; Find<Button>(f, "butOK").PerformClick(); });
        Click("v_Move_Click");
        // p1's first record, at x = 0, moves to 0.002.
        Assert.Equal(0.002, Line.GraphPane.CurveList[0].Points[0].X, 9);   // p1, the selected curve
        Undo();
        Assert.Equal(0, Line.GraphPane.CurveList[0].Points[0].X, 9);

        // The Pump lets the list's selection events run before OK is pressed.
        answers.Add(f => { Find<ListView>(f, "livMesaurements").Items[0].Selected = true; Pump(); Find<Button>(f, "butOK").PerformClick(); });
        Click("v_Planing_Click");
        // Smoothing adds a new curve for the smoothed channel after p1 and T1, so it is at index
        // 2.
        Assert.Equal(3, Line.GraphPane.CurveList.Count);
        Assert.True(((ZGraphLine)Line.GraphPane.CurveList[2]).Channel.IsSmooth);
        Undo();
        Assert.Equal(2, Line.GraphPane.CurveList.Count);
    }

    // The owner-drawn combos of the line and axis dialogs set the curve and the axis.
    [Fact]
    public void LineAndAxisPropertiesChosenInTheirDialogsChangeCurveAndAxis()
    {
        CurveItem p1 = Line.GraphPane.CurveList[0];
        // The line properties dialog is opened by the double-click below, so its answer is queued
        // first.
        answers.Add(f =>
        {
            ComboBox style = Find<ComboBox>(f, "cobStyle");
            Assert.Equal(DrawMode.OwnerDrawFixed, style.DrawMode);
            Assert.Equal(5, style.Items.Count);
            style.SelectedIndex = 1;                                          // the text of Dash
            Find<ComboBox>(f, "cobWidth").SelectedItem = "3";
            // The symbol combo holds display texts, so the item is looked up from the symbol name
            // through ComboBoxTemplates.
            Find<ComboBox>(f, "cobSymbol").SelectedItem = ComboBoxTemplates.GetSymboltext("Circle");
            Find<Button>(f, "butOK").PerformClick();
        });
        // Record 50 of p1, turned into pixels, is a point the double-click hits on the curve.
        PointF onCurve = Line.GraphPane.GeneralTransform(p1.Points[50].X, p1.Points[50].Y, CoordType.AxisXYScale);
        Line.ViewerZedGraph_DoubleClickEvent(Line, new MouseEventArgs(MouseButtons.Left, 2, (int)onCurve.X, (int)onCurve.Y, 0));
        var line = (LineItem)Line.GraphPane.CurveList[0];
        Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dash, line.Line.Style);
        Assert.Equal(3, line.Line.Width);
        Assert.Equal(SymbolType.Circle, line.Symbol.Type);

        answers.Add(f =>
        {
            Find<NumericUpDown>(f, "numMax").Value = 150;
            Find<TextBox>(f, "txtLabel").Text = "Pressure";
            Find<Button>(f, "butOK").PerformClick();
        });
        RectangleF chart = Line.GraphPane.Chart.Rect;
        // 15 px left of the plotting area at half height lies on the left y axis, so the axis
        // dialog opens.
        Line.ViewerZedGraph_DoubleClickEvent(Line, new MouseEventArgs(MouseButtons.Left, 2, (int)chart.Left - 15, (int)(chart.Top + chart.Height / 2), 0));
        // The axis is found by its new title, which also shows that the title was taken over.
        Assert.Equal(150, Line.GraphPane.YAxisList.Single(a => a.Title.Text == "Pressure").Scale.Max);
        Assert.Empty(answers);
    }

    // The shape curve's area between two formulas in x (sin in degrees).
    [Fact]
    public void ShapeCurveIsDrawnAtTheFormulaValuesAndASyntaxErrorIsReported()
    {
        string error = null;
        // The whole FrmShapeCurve session runs in one answer: first a broken formula, then the
        // valid one.
        answers.Add(f =>
        {
            Find<RadioButton>(f, "radFormula").Checked = true;
            TextBox top = Find<TextBox>(f, "txtTopFormula");
            // The open bracket leaves the formula unreadable, so the error provider holds a
            // message for this box.
            top.Text = "60+30*sin(x*";
            error = Field<ErrorProvider>(f, "errShape").GetError(top);
            top.Text = "60+30*sin(x*18000)";
            Find<TextBox>(f, "txtBottomFormula").Text = "40";
            // Calculate fills the points from the formulas before OK closes the dialog.
            Find<Button>(f, "butCalculate").PerformClick();
            Find<Button>(f, "butOK").PerformClick();
        });
        Click("v_ShapeCurve_New", "mitLine_ShapeCurve_New");
        Assert.NotEmpty(error);
        ZGraphShape shape = Line.GraphPane.GraphObjList.OfType<ZGraphShape>().Single();
        Assert.Equal(40, shape.Points.Length);                              // 20 x from 0 to 0.019 in steps of 0.001, there and back
        for (int i = 0; i < 20; i++)
        {
            // At x = 0.005 s the sine argument is 0.005 × 18000 = 90 degrees, so the top edge
            // reaches 60 + 30 = 90, checked below.
            Assert.Equal(60 + 30 * Math.Sin(shape.Points[i].X * 18000 * Math.PI / 180), shape.Points[i].Y, 6);
            Assert.Equal(40, shape.Points[39 - i].Y, 9);
        }
        Assert.Equal(90, shape.Points[5].Y, 4);
        Undo();
        Assert.Empty(Line.GraphPane.GraphObjList.OfType<ZGraphShape>());

        // A range away from zero counts its own points: 100 to 110 at 0.125 is 81 x.
        int rows = 0;
        // Two answers meet the same dialog: this one posts Calculate and returns, and on a later
        // tick, the dialog still modal, the next one reads the grid and cancels.
        answers.Add(f =>
        {
            Find<RadioButton>(f, "radManual").Checked = true;
            Find<NumericUpDown>(f, "numEnd").Value = 110;
            Find<NumericUpDown>(f, "numStart").Value = 100;
            Find<NumericUpDown>(f, "numScanrate").Value = 0.125m;
            f.BeginInvoke((Action)(() => Find<Button>(f, "butCalculate").PerformClick()));  // a refusal's message box is closed from the modal loop
        });
        answers.Add(f => { rows = Find<DataGridView>(f, "dagValues").RowCount; Find<Button>(f, "butCancel").PerformClick(); });
        Click("v_ShapeCurve_New", "mitLine_ShapeCurve_New");
        // (110 − 100) / 0.125 = 80 steps plus the start point gives 81 rows.
        Assert.Equal(81, rows);
    }

    // The shape curve's formulas as FrmShapeCurve checks them, with x registered: rules the shape
    // above does not take, and names that are refused.
    [Fact]
    public void ShapeCurveFormulasTakeSignBelowPowerFactorialAndDivisionAndRefuseUnknownNames()
    {
        var vf = new VariFormel.VariFormel();
        vf.NeuV(new VariFormel.VariFormel.Variable("x", 3));
        double result;
        // With x = 3: −x² is −9, so the sign binds below the power; 3! is 6; (3+1)/(3−1) is 2.
        Assert.True(vf.Neu("-x^2+3!+(x+1)/(x-1)", out result));
        Assert.Equal(-9 + 6 + 2, result, 9);
        // An unknown function and an unregistered variable are both refused.
        Assert.False(vf.Neu("foo(x)", out result));
        Assert.False(vf.Neu("y", out result));
    }

    [Fact]
    public void ArchiveSavedAndOpenedAgainRestoresTheElementsAndCurves()
    {
        // Right of the line diagram gives a vertical split, the orientation checked after loading.
        Click("Viewer_DropDownOpened", "mitViewer_Table");
        Click("Positions_Click", "mitPositions_Right");
        // The line diagram is made current again so the frame goes onto it and not onto the table.
        Viewer.CurControl = Viewer.ControlList[0];
        RightClick(0.01, 60);
        Click("v_AddFrame_Click");
        string archive = Path.Combine(folder, "Pump.HYW");
        Assert.True(Viewer.Save(archive, false));                          // what mitFile_SaveArchivs does with the chosen name
        Invoke(main, "viewer_Initialize");
        // A new viewer has only the line diagram, so the tree checked after Load comes from the
        // archive.
        Assert.Equal("ViewerLine", Tree());

        Assert.True(Viewer.Load(archive, false));                          // mitFile_Open_Archivs
        Assert.Equal("[Vertical ViewerLine | ViewerTable]", Tree());
        var line = (ViewerLine)Viewer.ControlList[0];
        Assert.Equal(new[] { "p1 (bar)", "T1 (°C)" }, line.GraphPane.CurveList.Select(c => c.Label.Text));
        Assert.Equal(200, line.GraphPane.CurveList[1].Points.Count);
        Assert.Single(line.GraphPane.GraphObjList.OfType<ZGraphFrame>());
        Assert.Empty(messageBoxes);
    }

    // Where the default printer, the cups-pdf queue, writes this user's jobs: the folder Out of
    // /etc/cups/cups-pdf.conf, where ${HOME} is the job owner's home in /etc/passwd (not $HOME).
    static string CupsPdfFolder()
    {
        string user = Environment.UserName;
        // Fields of /etc/passwd are split on ':'; index 5 is the home directory, and First throws
        // if the user has no entry.
        string home = File.ReadLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == user)[5];
        // The last Out line is the one used; "Out " is four characters, cut off before trimming.
        string pdfs = File.ReadLines("/etc/cups/cups-pdf.conf").Last(l => l.StartsWith("Out ")).Substring(4).Trim();
        // Both placeholders of the Out path are filled in for this user.
        return pdfs.Replace("${HOME}", home).Replace("${USER}", user);
    }

    // The queue writes each job as a PDF a few seconds after Print returns: the PDFs there once no job is left.
    static string[] PdfsWhenPrinted(string folder)
    {
        // lpstat -o prints nothing once no job is waiting; it is polled at most 300 times at 100
        // ms, about 30 s.
        for (int i = 0; i < 300 && Run("lpstat", "-o") != ""; i++) System.Threading.Thread.Sleep(100);
        // A missing folder counts as holding no PDFs, so the first list can be empty.
        return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
    }

    static string Run(string program, params string[] args)
    {
        var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(program,
            string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false, RedirectStandardOutput = true });
        // Standard output is read to the end before WaitForExit, so a full pipe cannot block the
        // process.
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    [Fact]
    public void PdfPrintAndCopyAllHoldTheImageOfTheViewer()
    {
        Click("Viewer_DropDownOpened", "mitViewer_Table");
        Click("Positions_Click", "mitPositions_Bottom");
        Pump();
        string pdf = Path.Combine(folder, "Viewer.PDF");
        AnswerFile(pdf);
        Click("mitFile_SavePDF_Click", "mitFile_SavePDF");
        var page = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).Pages[0];
        // The XObject dictionary of the first page holds one entry, the image the viewer was drawn
        // as.
        Assert.Single(page.Resources.Elements.GetDictionary("/XObject").Elements);

        string cupsPdf = CupsPdfFolder();
        // Listed only after the queue is empty, so the PDF of this test's job is the one new file
        // afterwards; Single fails on none or several.
        string[] before = PdfsWhenPrinted(cupsPdf);
        // The print dialog's OK button can sit inside a container, so buttons one level down are
        // searched too.
        answers.Add(f => f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c }))
            .OfType<Button>().First(b => b.Text == "OK").PerformClick());
        Click("File_Print_Click", "mitFile_Print");
        string printed = PdfsWhenPrinted(cupsPdf).Except(before).Single();
        // pdfinfo reports the page count; the job must be one page.
        Assert.Matches(@"Pages:\s+1\n", Run("pdfinfo", printed));
        // pdfimages -list begins with two header lines; the one remaining line is the image.
        Assert.Single(Run("pdfimages", "-list", printed).Split('\n').Skip(2), l => l != "");  // the captured viewer

        Click("mitViewer_CopyAll_Click", "mitViewer_CopyAll");
        Assert.True(Clipboard.ContainsImage());
        var image = Field<Bitmap>(Viewer, "printImage");
        Assert.Equal(Viewer.BasePanel.Size, image.Size);
        // Every fourth row down the middle column is sampled; more than three distinct colours
        // shows the image is not blank.
        Assert.True(Enumerable.Range(0, image.Height / 4).Select(y => image.GetPixel(image.Width / 2, y * 4)).Distinct().Count() > 3);
        Assert.Empty(messageBoxes);
    }

    // Basic takes the sub-menus from its disabled items only: Table keeps Top, Bottom, Left and Right.
    [Fact]
    public void BasicKeepsThePositionsOfTheTable()
    {
        // Top, Bottom, Left and Right remain under Table.
        Assert.Equal(4, Field<ToolStripMenuItem>(main, "mitViewer_Table").DropDownItems.Count);
        Assert.False(Field<ToolStripMenuItem>(main, "mitViewer_TableConfiguration").HasDropDownItems);
    }

    // The shared positions drop-down opened from the Table button adds a table.
    [Fact]
    public void PositionFromTheTableDropDownAddsATable()
    {
        // The drop-down is opened as the user would; the Pump lets its opening events run before
        // the item is clicked.
        Field<ToolStripSplitButton>(main, "tbuViewerTable").ShowDropDown();
        Pump();
        Field<ToolStripMenuItem>(main, "mitPositions_Bottom").PerformClick();
        Pump();
        Assert.Equal("[Horizontal ViewerLine | ViewerTable]", Tree());
    }

    // Leaving the loupe puts the enlarged element back into its own panel, with the focus.
    [Fact]
    public void LeavingTheLoupeGivesBackTheLayout()
    {
        Click("Viewer_DropDownOpened", "mitViewer_Table");
        Click("Positions_Click", "mitPositions_Bottom");
        Viewer.ControlList[0].Select();                                     // the line clicked
        Pump();
        Assert.Same(Viewer.ControlList[0], Viewer.CurControl);
        var loupe = Field<ToolStripMenuItem>(main, "mitViewer_Loupe");
        // The first click enlarges the current element, the second leaves the loupe.
        loupe.PerformClick();
        Pump();
        loupe.PerformClick();
        Pump();
        Assert.Equal("[Horizontal ViewerLine | ViewerTable]", Tree());
        Viewer.ControlList[1].Select();                                     // and the table can be chosen again
        Pump();
        Assert.Same(Viewer.ControlList[1], Viewer.CurControl);
    }

    // A line layout file left cut short by a failed save: File > New still makes the line diagram.
    [Fact]
    public void NewViewerStartsWithATruncatedLineLayoutFile()
    {
        // The attribute value and the element are never closed, so the XML cannot be parsed.
        File.WriteAllText(folder + "/ViewerLine.xml", "<ViewerLine><Title Font=");
        Invoke(main, "viewer_Initialize");
        Assert.Equal("ViewerLine", Tree());
        Assert.Empty(messageBoxes);
    }

    // A histogram opened from an archive holds its measurement without a file; saved again, the
    // archive opens with the same bars.
    [Fact]
    public void HistogramOpenedFromAnArchiveIsSavedAndOpenedAgain()
    {
        // Histogram definitions are read from and written to the temp folder.
        General.DefHistoFolder = folder + "/";
        var m = new Measurement(Path.Combine(folder, "Pump.MWF"));
        string message = "";
        // Only the header is loaded, enough to know the channels for the bars.
        m.LoadHeader(ref message);
        var hd = new Histodefinition { NoSections = 5 };
        // Only p1 and T1 are not time channels, so two bars are added and the histogram later
        // shows two curves.
        foreach (Channel c in m.Channels)
            if (!c.IsTimechannel)
                hd.Bars.Add(new HistoBar(c.Variable) { Channel = c, ScaleMin = 0, ScaleMax = 100, Show = true });
        // Saved as Default, the definition is there when the histogram element is created next.
        hd.Save(folder + "/Default.HIC");
        Click("mitViewer_Element_Click", "mitViewer_Histogram");
        AnswerFile(Path.Combine(folder, "Pump.MWF"));
        Click("File_Open_Measurement_Click", "mitFile_Open_Measurement");
        Assert.Equal(2, ((ViewerHisto)Viewer.CurControl).GraphPane.CurveList.Count);
        // The second round saves a viewer that was itself loaded from the first archive.
        foreach (string name in new[] { "First.HYW", "Second.HYW" })
        {
            string archive = Path.Combine(folder, name);
            Assert.True(Viewer.Save(archive, false));
            Assert.True(Viewer.Load(archive, false));
            Assert.Equal(2, ((ViewerHisto)Viewer.CurControl).GraphPane.CurveList.Count);
        }
        Assert.Empty(messageBoxes);
        // the range check of the histogram configuration's scale cells
        string error = "";
        // 2000000000 lies above the maximum 999999999, and its negative below the minimum
        // −999999999.
        Assert.Equal(Utils.NumericError.IsOversized, Utils.CheckNumeric("2000000000", "-999999999", "999999999", ref error));
        Assert.Equal(Utils.NumericError.IsUndersized, Utils.CheckNumeric("-2000000000", "-999999999", "999999999", ref error));
    }

    // Layouts keep colours by name; a colour without one (e.g. from a number) is saved as its
    // ARGB hex name and must load back as that colour.
    [Fact]
    public void ColoursWithoutANameComeBackFromASavedLayout()
    {
        // Not a known colour, so Color.Name gives the ARGB value in hex, ff0a78c8.
        Color custom = Color.FromArgb(255, 10, 120, 200);
        var channel = new Channel(1) { Variable = "p1", Description = "", Unit = "bar", Color = custom };
        var frame = new ZGraphFrame { FillColor = custom };
        frame.Border.Color = custom;
        var text = new StringWriter();
        using (var xw = new System.Xml.XmlTextWriter(text))
        {
            xw.WriteStartElement("Layout");
            new Gridproperties(custom, 5, 1, false, true).Save(xw);
            frame.Save(xw);
            channel.Save(xw, false);
            xw.WriteEndElement();
        }
        var doc = new System.Xml.XmlDocument();
        doc.LoadXml(text.ToString());
        // Each Save above wrote one element, so the child nodes come in that order: grid, frame,
        // channel.
        System.Xml.XmlNodeList nodes = doc.DocumentElement.ChildNodes;

        var grid = new Gridproperties();
        grid.Load(nodes[0]);
        var loadedFrame = new ZGraphFrame();
        loadedFrame.Load(nodes[1]);
        var loadedChannel = new Channel(1);
        loadedChannel.Load(nodes[2], false);
        // ToArgb is compared because Color's Equals also looks at the name and whether a colour is
        // known.
        Assert.Equal(custom.ToArgb(), grid.GridColor.ToArgb());
        Assert.Equal(custom.ToArgb(), loadedFrame.FillColor.ToArgb());
        Assert.Equal(custom.ToArgb(), loadedFrame.Border.Color.ToArgb());
        Assert.Equal(custom.ToArgb(), loadedChannel.Color.ToArgb());
    }

    // The line diagram's dialogs open on the values their elements hold and keep them: a frame's
    // negative end point, the difference spot's step value, a hidden curve's axis; Cancel puts
    // back the spot option the dialog set.
    [Fact]
    public void LineDialogsOpenOnTheStoredValuesAndKeepThem()
    {
        RightClick(0.01, 60);
        Click("v_AddFrame_Click");
        ZGraphFrame frame = Line.GraphPane.GraphObjList.OfType<ZGraphFrame>().Single();
        frame.Location.X = -0.01;                                           // end point about (-0.006, -30)
        frame.Location.Y = -10;
        double endX = frame.Location.X2;
        // The dialog is built and at once disposed without OK; X2 must not have moved.
        using (new Hydrocom6.Forms.ViewerZGraph.FrmFrame(frame, Line)) { }
        Assert.Equal(endX, frame.Location.X2, 3);

        RightClick(0.01, 60);
        Click("v_DifferenceSpot_Click");
        // The difference spot object is a part; its Parent holds the definition and options the
        // dialog edits.
        var spot = Line.GraphPane.GraphObjList.OfType<ZGraphDifferenceSpotline>().First().Parent;
        spot.SpotDef.StepValue = 5;
        spot.SpotDef.XIncrement = 0.001f;                                   // the least the dialog shows
        var dlg = new Hydrocom6.Forms.ViewerZGraph.FrmDifferencespot(spot, Line);
        // Toggling the checkbox, whatever its state, gives the dialog a change to apply on OK.
        Find<CheckBox>(dlg, "chkShowSpotname").Checked ^= true;
        Invoke(dlg, "butOK_Click", dlg, EventArgs.Empty);
        Assert.Equal(5, spot.SpotDef.StepValue);
        dlg = new Hydrocom6.Forms.ViewerZGraph.FrmDifferencespot(spot, Line);
        // Cancel must undo the option that the checkbox set when it was checked.
        Find<CheckBox>(dlg, "chkBoth").Checked = true;
        Invoke(dlg, "butCancel_Click", dlg, EventArgs.Empty);
        Assert.False(spot.UseBothSpots);

        var t1 = (ZGraphLine)Line.GraphPane.CurveList[1];
        // With the curve hidden, OK in its dialog must still leave its y axis visible.
        t1.IsVisible = false;
        var lineDlg = new Hydrocom6.Forms.ViewerZGraph.FrmLineProperties(t1, Line);
        Invoke(lineDlg, "butOK_Click", lineDlg, EventArgs.Empty);
        Assert.True(t1.GetYAxis(Line.GraphPane).IsVisible);
        Assert.Empty(messageBoxes);
    }

    // Save and then OK in the axis dialog move the axis to the right once.
    [Fact]
    public void AxisMovedRightBySaveAndOkIsMovedOnce()
    {
        // The axis dialog's Save writes to the folders set here.
        General.DefKBFFolder = General.DefKBFFolderUpper = folder + "/";
        GraphPane pane = Line.GraphPane;
        Axis t1 = pane.CurveList[1].GetYAxis(pane);
        // Axis counts on the left and right before the move.
        int left = pane.YAxisList.Count, right = pane.Y2AxisList.Count;
        answers.Add(f =>
        {
            Find<CheckBox>(f, "chkAxisRight").Checked = true;
            Find<Button>(f, "butSave").PerformClick();
            Find<Button>(f, "butOK").PerformClick();
        });
        // The dialog is shown modally here, so the queued answer runs inside ShowDialog.
        using (var dlg = new Hydrocom6.Forms.ViewerZGraph.FrmAxisProperties(t1, pane))
            dlg.ShowDialog();
        // One axis leaves the left list and one joins the right; an axis moved twice would change
        // these counts again.
        Assert.Equal(left - 1, pane.YAxisList.Count);
        Assert.Equal(right + 1, pane.Y2AxisList.Count);
        Assert.Same(pane.Y2AxisList.Last(), pane.CurveList[1].GetYAxis(pane));
        Assert.Empty(answers);
    }

    // Smoothing again after the smooth channels were removed gives the dialog back to the user.
    [Fact]
    public void SmoothingWithTheSmoothChannelsRemovedLeavesTheDialogUsable()
    {
        // Both flags are read inside the answer, while the dialog is still open, and checked after
        // it closes.
        bool busy = true, ok = false;
        answers.Add(f =>
        {
            ListView items = Find<ListView>(f, "livMesaurements");
            items.Items[0].Selected = items.Items[1].Selected = true;
            Pump();
            // Waits at most 500 × 20 ms = 10 s for the first smoothing to finish, pumping so it
            // can run.
            for (int i = 0; i < 500 && Field<bool>(f, "isSmoothing"); i++) { System.Threading.Thread.Sleep(20); Pump(); }
            // Handlers are called directly with the dialog as sender, as the menu and trackbar
            // would call them.
            Invoke(f, "removeSmoothchannelToolStripMenuItem_Click", f, EventArgs.Empty);
            TrackBar level = Find<TrackBar>(f, "trbSmooth");
            Invoke(f, "trbSmooth_KeyUp", level, new KeyEventArgs(Keys.Right));   // any key on the level smooths again
            busy = Field<bool>(f, "isSmoothing");
            ok = Find<Button>(f, "butOK").Enabled;
            // Close ends the dialog's ShowDialog, so the Click below returns.
            f.Close();
        });
        Click("v_Planing_Click");
        Assert.False(busy);
        Assert.True(ok);
        Assert.Empty(answers);
    }

    // The text dialog's Cancel takes away an arrow it connected, and a frame width that is no
    // number leaves the label editable.
    [Fact]
    public void TextDialogCancelRemovesItsArrowAndAnUnreadableWidthIsIgnored()
    {
        answers.Add(f => { Find<TextBox>(f, "txtLabel").Text = "Peak"; Find<Button>(f, "butOK").PerformClick(); });
        RightClick(0.01, 60);
        Click("v_AddText_Click");
        // The exact-type check leaves out objects of derived types, such as the protected text.
        Func<ZGraphText> label = () => Line.GraphPane.GraphObjList.OfType<ZGraphText>().Single(t => t.GetType() == typeof(ZGraphText));
        var dlg = new Hydrocom6.Forms.ViewerZGraph.FrmText(label(), Line);
        // Checking the box adds the arrow end to the chart at once, before OK or Cancel.
        Find<CheckBox>(dlg, "chkConnectWith").Checked = true;
        Assert.Contains(Line.GraphPane.GraphObjList, o => o is ZGraphArrowEnd);
        Invoke(dlg, "butCancel_Click", dlg, EventArgs.Empty);
        Assert.DoesNotContain(Line.GraphPane.GraphObjList, o => o is ZGraphArrow || o is ZGraphArrowEnd);

        dlg = new Hydrocom6.Forms.ViewerZGraph.FrmText(label(), Line);
        // A width that is not a number must not stop the label text from being saved.
        Find<ComboBox>(dlg, "cobWidth").Text = "x";
        Find<TextBox>(dlg, "txtLabel").Text = "Peak 2";
        Invoke(dlg, "butOK_Click", dlg, EventArgs.Empty);
        Assert.Equal("Peak 2", label().Text);
        Assert.Empty(messageBoxes);

        // Over T1 as x (a channel dropped on the x axis), the x value takes T1's unit.
        Invoke(Line, "AddNewTimechannel", Line.GraphPane.CurveList.OfType<ZGraphLine>().First().Channel.Parent.Channels.Single(c => c.Variable == "T1"));
        dlg = new Hydrocom6.Forms.ViewerZGraph.FrmText(label(), Line);
        Find<CheckBox>(dlg, "chkConnectWith").Checked = true;
        Find<CheckBox>(dlg, "chkShowXValues").Checked = true;
        // The x value is on the label's second line and ends in T1's unit.
        Assert.EndsWith(" °C", label().Text.Split('\n')[1]);
        Invoke(dlg, "butOK_Click", dlg, EventArgs.Empty);
    }
}
