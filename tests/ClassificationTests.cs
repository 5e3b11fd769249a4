/*
 * Tests classification of a measurement: the three methods of ViewerClassifikation against
 * matrices counted in the test, saving as MWC and opening it through the explorer's
 * ClassificationNode, the definition dialog's points, the histogram viewer's bar counts and a raw
 * MWCWrapper round trip. The constructor points the static General.DefHistoFolder at the test's
 * folder, so the Default.HYC and Default.HIC files written by Classify and the histogram test sit
 * there. Expected values come from P1, Q1 and Class, which mirror the records Pump writes and the
 * five equal classes of a range.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Hydrocom6.Data;
using Hydrocom6.Forms;
using Hydrocom6.Intern;
using Xunit;
using CLASSMETHOD = HTClassification.HTClassification.CLASSMETHOD;
using MWFWrapper = ElroVio.MWFWrapper;

public class ClassificationTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "classification-" + Guid.NewGuid().ToString("N"));

    public ClassificationTests()
    {
        Directory.CreateDirectory(folder);
        // The trailing slash matters, as paths are made by appending file names directly.
        General.DefHistoFolder = folder + "/";
    }
    public void Dispose() { Directory.Delete(folder, true); }

    /// <summary>
    /// P1 repeats 10, 19, … 91 every 10 records and Q1 repeats 5, 18, … 83 every 7, so all values
    /// fall inside 0..100 and every record has a class there.
    /// </summary>
    static double P1(int i) => 10 + (i % 10) * 9;
    static double Q1(int i) => 5 + (i % 7) * 13;

    // A measurement opened from an .MWF: t, p1 (bar), Q1 (l/min), 50 records.
    Measurement Pump()
    {
        string file = Path.Combine(folder, "Pump.MWF");
        var w = new MWFWrapper();
        w.Create(file, true, true);
        w.SetNameMeasurement("Pump");
        w.SetDateTime(new DateTime(2021, 4, 9, 12, 30, 5));
        w.SetScanRate(1000);
        w.AddChannel("p1");
        w.AddChannel("Q1");
        w.SetChannelUnit(0, "bar");
        w.SetChannelUnit(1, "l/min");
        for (int i = 0; i < 50; i++)
            w.AddRecord(new float[] { (float)P1(i), (float)Q1(i) });
        w.CloseCreate();
        var m = new Measurement(file);
        string message = "";
        Assert.Equal(0, m.LoadHeader(ref message));
        return m;
    }

    /// <summary>
    /// Five equal classes over [min, max), -1 outside. Example: P1(5) = 55 over 0..100 gives 55 /
    /// 20 = 2.75, class 2; a spread of 40.5 over -60..40 is at or past max, so -1.
    /// </summary>
    static int Class(double v, double min, double max) => v < min || v >= max ? -1 : (int)((v - min) / ((max - min) / 5));

    // The element as the viewer menu makes it, with the definition the dialog's Default button saves.
    ViewerClassifikation Classify(CLASSMETHOD method, float xStart, float xEnd)
    {
        // XStart and XEnd match the ranges Class is given for the expected matrix of each method.
        var def = new Classifications { Method = method, XVariable = "p1", YVariable = "Q1", XStartvalue = xStart, XEndvalue = xEnd };
        Assert.True(def.Save(General.DefHistoFolder + "Default.HYC"));
        var vc = new ViewerClassifikation(new ContextMenuStrip());
        // Pump rewrites Pump.MWF on each call, so every Classify works on identical records.
        vc.AddMeasurement(Pump(), null);
        return vc;
    }

    [Fact]
    public void EachMethodClassifiesTheMeasurement()
    {
        double mean = 0;
        // The mean over five full cycles of P1 is 50.5, so spreads run from -40.5 to 40.5 and only
        // the 40.5 ones fall outside -60..40.
        for (int i = 0; i < 50; i++) mean += P1(i) / 50;
        var hist = new double[5, 5];
        var mvs = new double[5, 5];
        var fromTo = new double[5, 5];
        for (int i = 0; i < 50; i++)
        {
            // rows: Q1 (FromTo: p1 now), columns: p1 (MVS: its spread about the mean; FromTo: p1 next)
            int row = Class(Q1(i), 0, 100), col = Class(P1(i), 0, 100), spread = Class(P1(i) - mean, -60, 40);
            hist[row, col]++;
            if (spread >= 0) mvs[row, spread]++;
            // FromTo counts transitions between consecutive records, 49 of them for 50 records.
            if (i < 49) fromTo[Class(P1(i), 0, 100), Class(P1(i + 1), 0, 100)]++;
        }
        Assert.Equal(hist, Classify(CLASSMETHOD.Histogramm3D, 0, 100).GetMatrix());
        Assert.Equal(mvs, Classify(CLASSMETHOD.MeanValueSpread, -60, 40).GetMatrix());
        Assert.Equal(fromTo, Classify(CLASSMETHOD.FromTo, 0, 100).GetMatrix());
    }

    [Fact]
    public void SavedMwcIsListedAndOpensWithTheSameCounts()
    {
        ViewerClassifikation vc = Classify(CLASSMETHOD.MeanValueSpread, -60, 40);
        string file = Path.Combine(folder, "Pump.MWC");
        // as SaveAsMWC writes it
        var reader = new MWCReader();
        // Takes the viewer's private definition so the MWC carries the same classification the
        // viewer counted.
        reader.Definition = (Classifications)typeof(ViewerClassifikation).GetField("definition", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(vc);
        // An odd value, checked after opening to show ZNumberClass is stored in the file.
        reader.Definition.ZNumberClass = 7;
        Assert.True(reader.Save(file));

        // as the explorer lists and opens it
        var root = new TreeNode(folder);
        new TreeView().Nodes.Add(root);
        var node = new ClassificationNode(new FileInfo(file), 13);
        root.Nodes.Add(node);
        Assert.False(node.IsCorrupt);
        Assert.Single(node.Nodes);
        node.LoadClassification();
        // The control matrix is built from the loaded data only on this call, so it must come
        // before the comparison.
        node.Classification.CreateControlmatrix();
        Assert.Equal(vc.GetMatrix(), node.Classification.ControlMatrix);
        Assert.Equal(7, node.Classification.ZNumberClass);

        // the opened classification saved as .MWC again
        string again = Path.Combine(folder, "Again.MWC");
        // Saving the opened classification again must give the same counts, closing the save and
        // open round.
        Assert.True(node.Classification.SaveAsMWC(again));
        var copy = new Classifications(again);
        copy.CreateControlmatrix();
        Assert.Equal(vc.GetMatrix(), copy.ControlMatrix);
    }

    [Fact]
    public void AFileThatIsNoClassificationIsListedAsCorrupt()
    {
        string file = Path.Combine(folder, "Other.MWC");
        File.WriteAllText(file, "no classification");
        var node = new ClassificationNode(new FileInfo(file), 13);
        Assert.True(node.IsCorrupt);
        Assert.Empty(node.Nodes);
    }

    [Fact]
    public void DefinitionDialogGivesThePointsOfTheChosenChannels()
    {
        Measurement m = Pump();
        m.LoadPoints();
        var def = new Classifications { IsMWF = true, XVariable = "p1", YVariable = "Q1" };
        var f = new FrmClassificationDefinition(def, m, null);
        typeof(FrmClassificationDefinition).GetMethod("butOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
        Assert.Equal(DialogResult.OK, f.DialogResult);
        Assert.Equal("p1", f.Definition.XVariables[0]);
        // The definition passed in is not the one the dialog labels.
        Assert.Equal(" ", def.XAxis.Title);   // the dialog labels its own copy
        Assert.Equal(50, f.Values.Length);
        // For record 3 this is (44, 37): the point holds the Q1 value as X and the p1 value as Y.
        Assert.Equal(new PointF((float)Q1(3), (float)P1(3)), f.Values[3]);
        f.Dispose();
    }

    [Fact]
    public void HistogramCountsEachChannelsValuesInTheSectionsOfTheHic()
    {
        Measurement m = Pump();
        m.LoadPoints();
        // Five sections over 0..100 on every bar, the same classes Class gives for the expected
        // counts.
        var hd = new Histodefinition { NoSections = 5 };
        foreach (Channel c in m.Channels)
            if (c.Variable != "t")
                hd.Bars.Add(new HistoBar(c.Variable) { Channel = c, ScaleMin = 0, ScaleMax = 100, Show = true });
        hd.Save(General.DefHistoFolder + "Default.HIC");

        var menu = new ContextMenuStrip();
        // Gives the viewer a menu holding items with these names before it is made.
        foreach (string item in new[] { "mitHisto_Delete", "mitHisto_Add", "mitHisto_Undo" })
            menu.Items.Add(new ToolStripMenuItem(item) { Name = item });
        var vh = new ViewerHisto(menu);
        vh.AddMeasurement(m);

        var p1 = new double[5];
        var q1 = new double[5];
        for (int i = 0; i < 50; i++) { p1[Class(P1(i), 0, 100)]++; q1[Class(Q1(i), 0, 100)]++; }
        // Two curves, one per bar: the time channel was left out above.
        Assert.Equal(2, vh.GraphPane.CurveList.Count);
        foreach (ZedGraph.CurveItem bar in vh.GraphPane.CurveList)
            for (int i = 0; i < 5; i++)
                Assert.Equal(bar.Label.Text == "p1" ? p1[i] : q1[i], bar.Points[i].Y);
    }

    [Fact]
    public void MwcRecordsReadBackWithTheSignOfTheirFirstValue()
    {
        string file = Path.Combine(folder, "Signed.MWC");
        var w = new MWCLibrary.MWCWrapper();
        Assert.True(w.Create(file));
        w.SetNumberXVariables(1);
        w.SetClassXNumber(2);
        w.SetClassYNumber(2);
        // The first value is negative so the read back can show its sign is kept.
        Assert.True(w.AddRecord(new double[,] { { -3, 2 } }));
        Assert.True(w.AddRecord(new double[,] { { 4, 1 } }));
        Assert.True(w.CloseCreate());

        Assert.True(w.OpenRead(file));
        var m = new double[1, 2];
        Assert.Equal(0, w.ReadFirstRecord(m));
        Assert.Equal(new double[,] { { -3, 2 } }, m);
        Assert.Equal(0, w.ReadNextRecord(m));
        Assert.Equal(new double[,] { { 4, 1 } }, m);
        w.CloseRead();
    }
}
