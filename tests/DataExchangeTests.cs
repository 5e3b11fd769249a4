/*
 * Tests export and import of a measurement as CSV, XML and text through Measurement.Save and Load
 * with a DataExchange. Source writes a small two-channel MWF and loads its header and points;
 * RoundTrip saves it in a format, loads it back and compares each channel's variable, unit, record
 * count and X and Y values to nine decimals. The other tests cover the text format's information
 * lines, an unsorted curve kept in XML, and the exceptions for a CSV header without units and a
 * file that is no XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MWFWrapper = ElroVio.MWFWrapper;
using Hydrocom6.Data;
using Hydrocom6.Resources;
using Xunit;

public class DataExchangeTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "dataexchange-" + Guid.NewGuid().ToString("N"));

    public DataExchangeTests() { Directory.CreateDirectory(folder); }
    public void Dispose() { Directory.Delete(folder, true); }

    // A measurement as Export gets it: an MWF file opened by header and points.
    Measurement Source()
    {
        string file = Path.Combine(folder, "Pump.MWF");
        var w = new MWFWrapper();
        w.Create(file, true, true);
        w.SetNameMeasurement("Pump");
        w.SetDateTime(new DateTime(2021, 4, 9, 12, 30, 5));
        // 2000 is the scan rate checked after the CSV round trip.
        w.SetScanRate(2000);
        w.AddChannel("p1");
        w.AddChannel("T1");
        w.SetChannelUnit(0, "bar");
        w.SetChannelUnit(1, "°C");
        for (int i = 0; i < 4; i++)
            w.AddRecord(new float[] { 1.5f * i, 20.25f - i });
        w.CloseCreate();
        var m = new Measurement(file);
        string message = "";
        Assert.Equal(0, m.LoadHeader(ref message));
        Assert.True(m.LoadPoints());
        return m;
    }

    Measurement RoundTrip(Measurement.SaveFormat sf, string ext)
    {
        Measurement m = Source();
        string file = Path.Combine(folder, "Pump" + ext);
        m.Save(file, sf, true);
        var back = new Measurement(file);
        back.Load(file, sf, new DataExchange());
        Assert.Equal(m.Channels.Count, back.Channels.Count);
        // From index 1, so the time channel at index 0 is not compared field by field; its values
        // still appear as each channel's X values.
        for (int i = 1; i < m.Channels.Count; i++)
        {
            Assert.Equal(m.Channels[i].Variable, back.Channels[i].Variable);
            Assert.Equal(m.Channels[i].Unit, back.Channels[i].Unit);
            Assert.Equal(m.Channels[i].NoRecords, back.Channels[i].NoRecords);
            for (int j = 0; j < m.Channels[i].NoRecords; j++)
            {
                Assert.Equal(m.Channels[i].XValues[j], back.Channels[i].XValues[j], 9);
                Assert.Equal(m.Channels[i].YValues[j], back.Channels[i].YValues[j], 9);
            }
        }
        return back;
    }

    [Fact]
    public void CsvExportImportsWithSameChannelsUnitsAndValues()
    {
        Assert.Equal(2000, RoundTrip(Measurement.SaveFormat.CSV, ".CSV").Scanrate, 6);

        // a header without "(unit)" fails the import: the error goes to the caller, which shows it
        // once, and the measurement does not count as loaded (a box shown meanwhile is closed)
        string file = Path.Combine(folder, "Plain.CSV");
        // The header "t;p;" lacks the "(unit)" form the importer needs.
        File.WriteAllText(file, "t;p;\n0;1.5;\n0.002;2.5;\n");
        var plain = new Measurement(file);
        using (var boxes = new Timer { Interval = 100 })
        {
            boxes.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
            boxes.Start();
            // Assert.Throws needs exactly Exception, not a subclass of it.
            Assert.Throws<Exception>(() => plain.Load(file, Measurement.SaveFormat.CSV, new DataExchange()));
        }
        Assert.False(plain.PointsLoaded);
    }

    [Fact]
    public void XmlExportImportsWithSameChannelsUnitsAndValues()
    {
        Assert.Equal("Pump", RoundTrip(Measurement.SaveFormat.XML, ".XML").Name.Trim());

        // a curve left unsorted (f(x) without sorting) keeps its points in the list
        Measurement m = Source();
        // Channel 2 is T1, whose values fall; the XML must give them back in this list order.
        m.Channels[2].Sort(false);
        string file = Path.Combine(folder, "Unsorted.XML");
        m.Save(file, Measurement.SaveFormat.XML, true);
        var back = new Measurement(file);
        back.Load(file, Measurement.SaveFormat.XML, new DataExchange());
        Assert.Equal(m.Channels[2].Measurepoints.Select(p => p.Y), back.Channels[2].Measurepoints.Select(p => p.Y));
    }

    [Fact]
    public void TextExportWritesTheCommentOverTheFourInformationLines()
    {
        Measurement m = Source();
        // 81 characters: 73 fill the first information line and the rest goes to the second.
        m.Coment = new string('c', 73) + "pump run";
        string file = Path.Combine(folder, "Pump.TXT");
        m.Save(file, Measurement.SaveFormat.Text, true);
        var info = File.ReadAllLines(file).Where(l => l.Contains(RMeasurement.Information));
        // Each line is compared from its first colon on, so the label before it is left out; the
        // two lines past the comment stay empty.
        Assert.Equal(new[] { ": " + new string('c', 73), ": pump run", ": ", ": " }, info.Select(l => l.Substring(l.IndexOf(':'))));
    }

    [Fact]
    public void XmlImportOfAFileNotInTheFormatThrowsTheReadError()
    {
        string file = Path.Combine(folder, "Pump.XML");
        File.WriteAllText(file, "t;p1(bar);\n0;1.5;\n");
        var ex = Assert.Throws<Exception>(() => new Measurement(file).Load(file, Measurement.SaveFormat.XML, new DataExchange()));
        // The XML parse error arrives as the inner exception of the one Load throws.
        Assert.IsType<XmlException>(ex.InnerException);
    }
}
