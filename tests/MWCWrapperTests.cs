using System;
using System.IO;
using MWCLibrary;
using Xunit;

public class MWCWrapperTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "mwcwrapper-" + Guid.NewGuid().ToString("N"));

    public MWCWrapperTests() { Directory.CreateDirectory(folder); }
    public void Dispose() { Directory.Delete(folder, true); }

    [Fact]
    public void ClassificationFileReadsBackWithTheSameCounts()
    {
        // One channels x X-classes matrix per Y class, as MWCReader.Save writes them; [0,0] above 0
        // makes the wrapper read a record twice.
        double[][,] records = { new double[,] { { 4, 0, 1 }, { 2, 2, 0 } },
                                new double[,] { { 0, 7, 1 }, { 3, 0, 0 } },
                                new double[,] { { 5, 1, 0 }, { 0, 0, 9 } } };
        string file = Path.Combine(folder, "Test.MWC");
        var w = new MWCWrapper();
        Assert.True(w.Create(file));
        Assert.True(w.SetMethod(2) && w.SetValueType(1) && w.SetStandardisation(2));
        Assert.True(w.SetNameMeasurement("Pump test") && w.SetInstrument("") && w.SetDate("09.04.2021") && w.SetTime("12:30:05"));
        Assert.True(w.SetNumberXVariables(2) && w.SetClassXNumber(3));
        Assert.True(w.SetClassXVar(0, "p1") && w.SetClassXVar(1, "Q1") && w.SetClassXUnit(1, "l/min") && w.SetClassXStartVal(1, -5.0));
        Assert.True(w.SetClassYNumber(3) && w.SetClassYVar("T1") && w.SetClassYEndVal(80.0));
        foreach (double[,] record in records)
            Assert.True(w.AddRecord(record));
        Assert.True(w.CloseCreate());

        var r = new MWCWrapper();
        Assert.True(r.OpenRead(file));
        string name = "", time = "", instrument = "x", unit = "";
        Assert.True(r.GetNameMeasurement(ref name) && r.GetTime(ref time) && r.GetInstrument(ref instrument) && r.GetClassXUnit(1, ref unit));
        Assert.Equal("Pump test 12:30:05  l/min", name + " " + time + " " + instrument + " " + unit);
        Assert.Equal(new short[] { 2, 2, 3, 3 }, new[] { r.GetMethod(), r.GetNumberXVariables(), r.GetClassXNumber(), r.GetClassYNumber() });
        Assert.Equal(-5.0, r.GetClassXStartVal(1));
        Assert.Equal(80.0, r.GetClassYEndVal());
        var first = new double[2, 3];
        Assert.Equal(0, r.ReadFirstRecord(first));
        Assert.Equal(records[0], first);
        for (int y = 1; y < records.Length; y++)
        {
            var next = new double[2, 3];
            Assert.Equal(0, r.ReadNextRecord(next));
            Assert.Equal(records[y], next);
        }
        Assert.True(r.ReadNextRecord(new double[2, 3]) < 0);
        r.CloseRead();
    }

    [Fact]
    public void OpeningAFileThatIsNoClassificationFails()
    {
        string file = Path.Combine(folder, "Other.MWC");
        File.WriteAllText(file, "not a classification file");
        var r = new MWCWrapper();
        Assert.False(r.OpenRead(file));
        Assert.NotEqual(0, r.GetLastError());
    }
}
