using System;
using System.IO;
using ElroVio;
using Xunit;

public class MWFWrapperTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "mwfwrapper-" + Guid.NewGuid().ToString("N"));

    public MWFWrapperTests() { Directory.CreateDirectory(folder); }
    public void Dispose() { Directory.Delete(folder, true); }

    string Write(bool mwf4)
    {
        string file = Path.Combine(folder, "Test.MWF");
        var w = new MWFWrapper();
        Assert.Equal(0, mwf4 ? w.CreateEx(file, true, true, true, 1) : w.Create(file, true, true));
        Assert.Equal(0, w.SetNameMeasurement("Pump test"));
        Assert.Equal(0, w.SetDateTime(new DateTime(2021, 4, 9, 12, 30, 5)));
        Assert.Equal(0, w.SetScanRate(500));
        Assert.Equal(0, w.AddChannel("p1"));
        Assert.Equal(1, w.AddChannel("T1"));
        Assert.Equal(0, w.SetChannelUnit(0, "bar"));
        Assert.Equal(0, w.SetChannelUnit(1, "°C"));
        for (int i = 0; i < 3; i++)
            Assert.Equal(0, w.AddRecord(new float[] { 1.5f * i, 20 - i }));
        Assert.Equal(0, w.CloseCreate());
        return file;
    }

    [Fact]
    public void SavedMeasurementReadsBackWithHeaderChannelsAndValues()
    {
        string file = Write(false);
        var r = new MWFWrapper();
        Assert.Equal(0, r.OpenRead(file));
        string name = "", date = "", time = "", unit = "";
        r.GetNameMeasurement(ref name); r.GetDate(ref date); r.GetTime(ref time);
        Assert.Equal("Pump test 09.04.2021 12:30:05", name + " " + date + " " + time);
        Assert.Equal(500, r.GetScanRate());
        Assert.Equal(3, r.GetNoRecords());
        Assert.Equal(2, r.GetNoChannels());
        Assert.Equal(0, r.GetChannelUnit(ref unit, 1));
        Assert.Equal("°C", unit);
        var dp = new float[2];
        Assert.Equal(0, r.ReadFirstRecord(ref dp));
        Assert.Equal(0, r.ReadNextRecord(ref dp));
        Assert.Equal(0, r.ReadNextRecord(ref dp));
        Assert.Equal(new float[] { 3f, 18f }, dp);
        Assert.NotEqual(0, r.ReadNextRecord(ref dp));
        r.CloseRead();
    }

    [Fact]
    public void Mwf4ReadsByBlockWithStatisticsAndTakesAppendedRecords()
    {
        string file = Write(true);
        var m = new MWFWrapper();
        Assert.Equal(0, m.OpenModify(file));
        Assert.Equal(0, m.ModifyComment(" ", "appended"));
        Assert.Equal(0, m.AddRecord(new float[] { 9f, 7f }));
        Assert.Equal(0, m.CloseModify());

        var r = new MWFWrapper();
        Assert.Equal(0, r.OpenRead(file));
        Assert.Equal(4, r.GetVersion() >> 4);
        string comment = "";
        r.GetComment(ref comment);
        Assert.Equal("appended", comment);
        var rows = new float[10, 2];
        Assert.Equal(3, r.ReadRecords(2, 10, ref rows));
        Assert.Equal(9f, rows[2, 0]);
        Assert.NotEqual(0, r.GetFlagStatistics());
        Assert.Equal(7.0, r.GetChannelMinValue(1));
        Assert.Equal(9.0, r.GetChannelMaxValue(0));
        r.CloseRead();
    }

    [Fact]
    public void OpeningAFileThatIsNoMeasurementFails()
    {
        string file = Path.Combine(folder, "Text.MWF");
        File.WriteAllText(file, "Time;p1\n0;1.5\n");
        var r = new MWFWrapper();
        Assert.NotEqual(0, r.OpenRead(file));
        Assert.NotEqual(0, r.ErrorCode);
        Assert.NotEqual(0, r.OpenRead(Path.Combine(folder, "Missing.MWF")));
        r.CloseRead();
    }
}
