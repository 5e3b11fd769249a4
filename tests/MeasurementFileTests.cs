using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hydrocom6.Data;
using Hydrocom6.Resources;
using Xunit;
using MWFWrapper = ElroVio.MWFWrapper;

// Open, save, combine and the explorer's header, statistics and search of .MWF measurements,
// through Hydrocom6.Data.Measurement and MeasurementNode.
public class MeasurementFileTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "measurementfile-" + Guid.NewGuid().ToString("N"));

    public MeasurementFileTests() { Directory.CreateDirectory(folder); }
    public void Dispose() { Directory.Delete(folder, true); }

    // a pump run as an instrument stores it: p1 (bar) counts up from offset, T1 (°C), every 10 ms
    string Write(string name, int records, float offset)
    {
        string file = Path.Combine(folder, name);
        var w = new MWFWrapper();
        Assert.Equal(0, w.Create(file, true, true));
        w.SetNameMeasurement("Pump " + name);
        w.SetComment("pump run");
        w.SetScanRate(10000);
        w.AddChannel("p1");
        w.AddChannel("T1");
        w.SetChannelUnit(0, "bar");
        w.SetChannelUnit(1, "°C");
        w.SetChannelName(0, "Pressure");
        for (int i = 0; i < records; i++)
            w.AddRecord(new float[] { offset + i, 20 + i * 0.5f });
        Assert.Equal(0, w.CloseCreate());
        return file;
    }

    // as File > Open > Measurement loads the chosen file
    static Measurement Open(string file)
    {
        var m = new Measurement(file);
        m.Load(file, Measurement.SaveFormat.MWF, new DataExchange());
        return m;
    }

    [Theory]
    [InlineData(Measurement.SaveFormat.MWF)]
    [InlineData(Measurement.SaveFormat.MWF4)]
    [InlineData(Measurement.SaveFormat.MWFMultichannel)]
    public void SavedMeasurementOpensAgainWithItsChannelsUnitsAndValues(Measurement.SaveFormat format)
    {
        Measurement m = Open(Write("Run.MWF", 100, 3));
        string copy = Path.Combine(folder, "Copy.MWF");

        Assert.True(m.Save(copy, format, false));

        Measurement c = Open(copy);
        Assert.Equal(100, c.NoRecords);
        Assert.Equal(10000, c.Scanrate);
        Assert.Equal(new[] { "p1 bar", "T1 °C" }, c.Channels.Skip(1).Select(x => x.Variable + " " + x.Unit));
        Assert.Equal(m.Channels[0].XValues, c.Channels[0].XValues);
        Assert.Equal(m.Channels[1].YValues, c.Channels[1].YValues);
        Assert.Equal(m.Channels[2].YValues, c.Channels[2].YValues);
    }

    [Fact]
    public void TwoCompatibleMeasurementsCombineIntoOne()
    {
        Measurement a = Open(Write("A.MWF", 50, 0)), b = Open(Write("B.MWF", 50, 100));
        string combined = Path.Combine(folder, "AB.MWF");

        Assert.True(a.CanCombineWith(b));
        a.DoCombine(b);
        a.Save(combined, Measurement.SaveFormat.MWF, false);

        Measurement ab = Open(combined);
        Assert.Equal("p1 T1 p2 T2", string.Join(" ", ab.Channels.Skip(1).Select(c => c.Variable)));
        Assert.Equal(100.0, ab.Channels[3].YValues[0]);
        Assert.Equal(b.Channels[2].YValues, ab.Channels[4].YValues);
        // another number of records does not combine
        Assert.False(a.CanCombineWith(Open(Write("C.MWF", 40, 0))));
    }

    [Fact]
    public void AFileThatIsNoMeasurementIsRefused()
    {
        string file = Path.Combine(folder, "Notes.MWF");
        File.WriteAllText(file, "Time;p1\n0;1.5\n");

        string error = "";
        Assert.NotEqual(0, new Measurement(file).LoadHeader(ref error));
        Assert.Contains(RExceptionsIO.MWF_General, error);
        // opened anyway it has no records, which the viewer reports; the explorer marks it corrupt
        Assert.Equal(0, Open(file).NoRecords);
        var node = new MeasurementNode("Notes.MWF", 6);
        node.Load(new FileInfo(file));
        Assert.True(node.IsCorrupt);
    }

    [Fact]
    public void ExplorerShowsHeaderAndStatisticsAndTheSearchFindsTheMeasurement()
    {
        string file = Write("Run.MWF", 100, 3);

        var node = new MeasurementNode("Run.MWF", 6);
        node.Load(new FileInfo(file));
        Assert.False(node.IsCorrupt);
        Assert.Equal(new[] { "t", "p1 (Pressure)", "T1" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Contains(RMeasurement.Data_Records + " : 100", node.ToolTipText);

        Measurement m = Open(file);
        Assert.Equal(3.0, m.Channels[1].Min);
        Assert.Equal(102.0, m.Channels[1].Max);
        Assert.Equal(52.5, m.Channels[1].ArithMeans, 3);

        var hits = m.Search("PUMP").Cast<string>().ToList();
        Assert.Contains(RMeasurement.Name + " : Pump Run.MWF", hits);
        Assert.Contains(RMeasurement.Comment + " : pump run", hits);
        Assert.Empty(m.Search("valve"));

        // the header of an xMWF copy is read too, and the file is let go afterwards
        string copy = Path.Combine(folder, "Run.xMWF");
        m.Save(copy, Measurement.SaveFormat.XML, false);
        string error = "";
        Assert.Equal(0, new Measurement(copy).LoadHeader(ref error));
        using (new FileStream(copy, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
    }

    // The viewer's cursor, table and difference tools read a curve at an X through Find and
    // FindNearestPoint: by index on an evenly spaced channel, by bisection on a smoothed one.
    [Fact]
    public void ChannelIsReadAtAnXAlsoWhenItStartsLaterOrIsSmoothed()
    {
        Channel p1 = Open(Write("Run.MWF", 11, 0)).Channels[1];          // 0 .. 10 every 10 ms
        p1.XValues = p1.XValues.Select(x => x + 1).ToArray();            // from 1 s on
        Assert.Equal(5.5, p1.Find(1.055).Y, 6);
        Assert.Equal(6.0, p1.FindNearestPoint(1.058).Y);

        p1.IsSmooth = true;
        Assert.Equal(9.5, p1.Find(1.095).Y, 6);
        Assert.Equal(10.0, p1.FindNearestPoint(p1.XValues.Last()).Y);   // the last X
    }
}
