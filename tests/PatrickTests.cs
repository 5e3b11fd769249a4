using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hydrocom6.Data;
using Hydrocom6.Forms.Instruments;
using Hydrocom6.Intern;
using Hydrocom6.Intern.Instrument;
using Xunit;
using static FormAccess;

// The CAN sensor job: Connect on USB finds the USB-to-CAN adapter and the sensor behind it
// (the CAN stand-in stubs/out/usb2can, started per test on its own pty link), and FrmPatrick
// shows what the sensor sends. The program's Connect also opens the instrument stand-in's USB
// port, so these tests share its collection.
[Collection("Simulated instrument")]
public class PatrickTests : IDisposable
{
    readonly string link = Path.Combine(Path.GetTempPath(), "usb2can-" + Guid.NewGuid().ToString("N"));
    readonly string folder = Path.Combine(Path.GetTempPath(), "patrick-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
    readonly string presence = Environment.GetEnvironmentVariable("HTSIM_INSTRUMENT");
    readonly string instrumentFolder = General.InstrumentFolder;
    readonly ToolStripMenuItem mitInstruments = new ToolStripMenuItem();
    readonly ToolStrip tstMain = new ToolStrip();
    readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
    Process standIn;
    Instrument instrument;
    string message;

    public PatrickTests()
    {
        Directory.CreateDirectory(folder);
        General.InstrumentFolder = folder;      // Instrument.xml, PatrickOnline.xml of this test
        Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", null);
        Environment.SetEnvironmentVariable("USB2CAN_DEVICE", link);
    }

    public void Dispose()
    {
        if (instrument != null) instrument.Disconnect();
        if (standIn != null)
        {
            standIn.Kill();
            standIn.WaitForExit();
            File.Delete(link);
        }
        Environment.SetEnvironmentVariable("USB2CAN_DEVICE", null);
        Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", presence);
        General.InstrumentFolder = instrumentFolder;
        Directory.Delete(folder, true);
    }

    void StartStandIn()
    {
        string exe = Path.Combine(Path.GetDirectoryName(typeof(PatrickTests).Assembly.Location), "usb2can");
        standIn = Process.Start(new ProcessStartInfo(exe, "-p " + link + " -b 1000") { UseShellExecute = false, RedirectStandardOutput = true });
        standIn.StandardOutput.ReadLine();      // the link stands once it has said where
    }

    /// <summary>The instrument menu and toolbar as FrmMain gives them to Instrument.</summary>
    Instrument NewInstrument()
    {
        foreach (string name in new[] { "mitConnect", "mitDisconnect", "mitOptions", "mitReadMemory", "mitOnlineMode", "mitConfigRS485",
                                        "mitLinearisation", "mitDeviceParameter", "mitDeviceList", "mitDeviceMemorySettings", "mitInstrumentHelp" })
            mitInstruments.DropDownItems.Add(new ToolStripMenuItem(name) { Name = name });
        for (int n = 0; n < 7; n++) tstMain.Items.Add(new ToolStripButton());
        foreach (string name in new[] { "tbuConnect", "tbuDisconnect", "tbuOption", "tbuReadMemory", "tbuOnlineMode", "tbuLinearisation",
                                        "tbuDeviceparameter", "tbuDevicelist", "tbuSep2" })
            tstMain.Items.Add(new ToolStripButton(name) { Name = name });
        Instrument i = new Instrument(mitInstruments, tstMain, (ToolStripMenuItem)mitInstruments.DropDownItems["mitOnlineMode"], status);
        i.MitInterfaceType = new ToolStripStatusLabel();
        i.OnShowMessage += (s, e) => { if (e.Message != "") message = e.Message; };
        i.OnFileChanged += (s, e) => { };       // FrmMain listens to both; the online forms pass them on
        i.OnEndReading += (s, e) => { };
        i.InterfaceTyp = CHTComLib.HTCL_TYP_INTERFACE.USB;
        i.CANBaudRate = CanCSharp.Baudrate.CAN_BAUDRATE_1000K;
        return i;
    }

    [Fact]
    public void UsbConnectFindsTheSensorAndFrmPatrickShowsItsClassesAndReadsItsHistory()
    {
        StartStandIn();
        instrument = NewInstrument();

        mitInstruments.DropDownItems["mitConnect"].PerformClick();

        Assert.True(instrument.IsConnected);
        Assert.Equal(General.DeviceTypes.Patrick, instrument.DeviceType);
        Assert.Equal("Patrick", status.Text);
        Assert.Equal(100234, instrument.PatrickDevice.PatrickSerialNo);
        Assert.Equal(10, instrument.PatrickDevice.SampleTime);

        // With the shorter sample time the sensor finishes a measurement each second: classes to
        // show and history records to read.
        instrument.PatrickDevice.SampleTime = 1;
        double[] meters = null, classes = null;
        int step = 0;
        string pdfStatus = null;
        DateTime end = DateTime.Now.AddSeconds(30);
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            FrmPatrick form = Application.OpenForms.OfType<FrmPatrick>().FirstOrDefault();
            if (form == null) return;
            Digitalmeter[] digs = new[] { "dig4", "dig6", "dig14", "dig21" }.Select(n => Field<Digitalmeter>(form, n)).ToArray();
            Button butSaveMemory = Field<Button>(form, "butSaveMemory");
            if (step == 0 && digs[3].DigitValue > 0 && butSaveMemory.Enabled)
            {
                // The sensor's data change on the CAN thread: the meters are compared with data
                // that stayed the same while the form refreshed them.
                PatrickData shown = Field<PatrickData>(form, "curData");
                classes = new double[] { shown.ISO4, shown.ISO6, shown.ISO14, shown.ISO21 };
                form.GetType().GetMethod("RefreshValues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                meters = digs.Select(d => d.DigitValue).ToArray();
                if (!classes.SequenceEqual(new double[] { shown.ISO4, shown.ISO6, shown.ISO14, shown.ISO21 })) return;
                // Read memory into a file of this test, keeping the sensor's history.
                form.GetType().GetField("localMemoryFolder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, folder);
                Field<TextBox>(form, "txtReadMemory").Text = "memory";
                Field<CheckBox>(form, "chkDeleteHistory").Checked = false;
                butSaveMemory.PerformClick();
                step = 1;
            }
            else if (step == 1 && Field<Label>(form, "labStatus").Text == Hydrocom6.Resources.RMeasurement.MeasurementSaved)
            {
                step = 2;       // the report as the File > PDF menu item saves it
                PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfFontResolver();
                form.GetType().GetMethod("SavePDF", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { folder + "patrick.pdf" });
                pdfStatus = Field<Label>(form, "labStatus").Text;
            }
            else if (step == 2 || DateTime.Now > end)
            {
                timer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray()) f.Close();
                Field<Button>(form, "butCancel").PerformClick();
            }
        };
        timer.Start();
        mitInstruments.DropDownItems["mitOnlineMode"].PerformClick();     // FrmPatrick, modal till the timer closes it

        Assert.False(instrument.IsOnline);
        Assert.Equal(classes, meters);
        // Fewer particles the larger they are: each size in its own meter.
        Assert.True(meters[0] > meters[1] && meters[1] > meters[2] && meters[2] > meters[3]);
        Assert.Equal(Hydrocom6.Resources.RMain.PropertiesSaved, pdfStatus);
        Measurement memory = new Measurement();
        memory.UseListOnly = true;
        memory.Load(folder + "memory.xMWF", Measurement.SaveFormat.XML, new DataExchange());
        Channel iso4 = memory.Channels.Single(c => c.Description == "ISO 4"), iso21 = memory.Channels.Single(c => c.Description == "ISO 21");
        Channel flow = memory.Channels.Single(c => c.Description == "Flow rate");
        Assert.NotEmpty(iso4.Measurepoints);
        for (int i = 0; i < iso4.Measurepoints.Count; i++)
        {
            // The history records are the sensor's counts of the measurements just shown.
            Assert.InRange(iso4.Measurepoints[i].Y, meters[0] - 1, meters[0] + 1);
            Assert.InRange(iso21.Measurepoints[i].Y, meters[3] - 1, meters[3] + 1);
            Assert.InRange(flow.Measurepoints[i].Y, 60, 100);   // ml/min
        }
    }

    [Fact]
    public void HistoryCountIsTakenFromTheHistoryAnswerWhileAnotherFrameArrives()
    {
        PatrickCANDevice device = new PatrickCANDevice(CanCSharp.Baudrate.CAN_BAUDRATE_250K);
        // the flow answer (81 ml/min), received on the CAN thread while the count answer is handled
        typeof(PatrickCANDevice).GetField("canFrame", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(device, new Busframes.CANFrame(0x585, new byte[] { 0x4B, 0x05, 0x20, 0x00, 81, 0, 0, 0 }));
        Busframes.CANFrame count = new Busframes.CANFrame(0x585, new byte[] { 0x43, 0x00, 0x21, 0x02, 2, 0, 0, 0 });
        typeof(PatrickCANDevice).GetMethod("CheckHistorie", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(device, new object[] { count });
        Assert.Equal(2, device.NoHistoryData);
    }

    [Fact]
    public void UsbConnectWithoutAdapterAndInstrumentSaysNoInstrument()
    {
        instrument = NewInstrument();

        mitInstruments.DropDownItems["mitConnect"].PerformClick();

        Assert.False(instrument.IsConnected);
        Assert.Null(instrument.PatrickDevice);
        Assert.Equal(Hydrocom6.Resources.RMain.NoInstrumentDetected, message);
    }
}
