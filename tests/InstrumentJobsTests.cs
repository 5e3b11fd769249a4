/*
 * Drives the program's instrument features from xUnit by building a real FrmMain and reaching its
 * private menu items, controls, fields and handlers through reflection. Each test instance points
 * the four General folders at a fresh temp folder, turns on HTSIM_INSTRUMENT and records every
 * message the instrument raises. Dispose closes leftover forms, disconnects, and restores the
 * folders and the variable. Get and Call read fields and invoke handlers, and Click fires a menu
 * item. Pump runs the Windows Forms message loop until a condition or a timeout, and RunModal lets
 * a timer act inside a modal dialog's loop. StartServer and Stop start and end the out-of-process
 * servers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BarGraph;
using Hydrocom6.Data.Instrument;
using Hydrocom6.Forms;
using Hydrocom6.Forms.Instruments;
using Hydrocom6.Intern;
using Hydrocom6.Intern.Instrument;
using Hydrocom6.Resources;
using HTOnOffDisplay;
using Xunit;

// The simulated instrument is one per process, so tests that use it share this collection.
[CollectionDefinition("Simulated instrument", DisableParallelization = true)]
public class SimulatedInstrumentCollection { }

/// <summary>
/// The instrument jobs as the user starts them: FrmMain's instrument menu items (Instrument.cs)
/// and the dialogs they open, answered by the simulated instrument (stubs/instrument) and the
/// loopback servers (htinstserver, stubs/httrack). Dialogs are driven by their own controls and
/// button handlers; those that the program shows modally are shown here modelessly, or modally
/// with a timer that drives and closes them (RunModal), so none stays open.
/// </summary>
[Collection("Simulated instrument")]
public class InstrumentJobsTests : IDisposable
{
    /// <summary>
    /// Covers private and static members as well as public ones, so the helpers below can reach
    /// designer fields and event handlers.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets a folder of its own and no
    /// test sees another's files.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "instrumentjobs-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Holds the value from before the constructor changes it; Dispose writes it back, and a null
    /// here removes the variable again.
    /// </summary>
    readonly string presence = Environment.GetEnvironmentVariable("HTSIM_INSTRUMENT");
    /// <summary>
    /// Field initializers run before the constructor body, so this captures the folders before they
    /// are pointed at the temp folder.
    /// </summary>
    readonly string[] settings = { General.InstrumentFolder, General.WorkingFolder, General.DefLayoutFolder, General.SettingsFolder };
    readonly FrmMain main;
    readonly Instrument instrument;
    /// <summary>
    /// Filled by the OnShowMessage handler set in the constructor; tests read its last entry to
    /// check which program message a job produced.
    /// </summary>
    readonly List<string> messages = new List<string>();

    public InstrumentJobsTests()
    {
        Directory.CreateDirectory(folder);
        // Set before FrmMain is created; the no-instrument test clears it again so that the
        // connect fails.
        Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", "1");
        Environment.SetEnvironmentVariable("USB2CAN_DEVICE", null);
        // The program's settings (Instrument.xml, Default.onl, WOnline.xml, HTTrackUsers.xml) and
        // its recordings go to this test's folder.
        General.InstrumentFolder = General.WorkingFolder = General.DefLayoutFolder = General.SettingsFolder = folder + "/";
        main = new FrmMain(new string[0]);
        Call(main, "LoadImages");                                              // as FrmMain_Load does (status icons)
        // The menu handlers act on this same instance, so tests can check its state after a click.
        instrument = Get<Instrument>(main, "instrument");
        instrument.OnShowMessage += (s, e) => messages.Add(e.Message);
    }

    public void Dispose()
    {
        // ToList takes a snapshot of OpenForms, because disposing a form removes it from that
        // collection while it would still be enumerated; the main form is left for its own Dispose
        // below.
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList()) f.Dispose();
        instrument.Disconnect();
        main.Dispose();
        // Restores the static folders in the order they were captured, so later tests see the
        // program's own settings again.
        General.InstrumentFolder = settings[0];
        General.WorkingFolder = settings[1];
        General.DefLayoutFolder = settings[2];
        General.SettingsFolder = settings[3];
        Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", presence);
        // A recursive delete removes the settings and recordings the test wrote.
        Directory.Delete(folder, true);
    }

    static T Get<T>(object o, string name)
    {
        // A missing field makes GetValue run on null and throw, and a wrong type fails the cast,
        // so a renamed control fails the test at once.
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    static object Call(object o, string name, params object[] args)
    {
        MethodInfo m = o.GetType().GetMethod(name, Any);
        // A method with two parameters that gets no arguments is taken as an event handler and
        // receives (null, EventArgs.Empty). For example, Call(options, "butOK_Click") runs
        // butOK_Click(null, EventArgs.Empty), while StartSaving's two arguments are passed as
        // given.
        return m.Invoke(o, m.GetParameters().Length == 2 && args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
    }

    void Click(string item)
    {
        // PerformClick runs the item's Click handlers synchronously, so whatever the handler does
        // has happened when this returns.
        Get<ToolStripMenuItem>(main, item).PerformClick();
    }

    static void Pump(int ms, Func<bool> until = null)
    {
        Stopwatch sw = Stopwatch.StartNew();
        // Stops at the time limit or as soon as until returns true. Without until it always runs
        // the full time; Pump(300), for example, makes at most about 30 rounds of 10 ms each.
        while (sw.ElapsedMilliseconds < ms && (until == null || !until()))
        {
            // DoEvents lets Windows Forms timers and painting run on this thread, which a plain
            // Sleep would hold up.
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    static T Open<T>() where T : Form
    {
        // Single throws when no form of the type is open or more than one is, so a test also fails
        // if a job left an extra window.
        return Application.OpenForms.OfType<T>().Single();
    }

    /// <summary>
    /// The main window's instrument status label, which shows the connected device and is empty
    /// after a disconnect.
    /// </summary>
    string Status => Get<ToolStripStatusLabel>(main, "mitStatus_Instrument").Text;

    /// <summary>Starts a loopback server and waits for its first line ("... on address").</summary>
    static Process StartServer(string file, string args, bool toStdout = false)
    {
        // Only one stream is redirected: the server's first line is awaited on stderr by default,
        // or on stdout when toStdout is set. The ReadLine below blocks until that line arrives, so
        // the test goes on only after the server has announced its address.
        Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = !toStdout, RedirectStandardOutput = toStdout });
        (toStdout ? p.StandardOutput : p.StandardError).ReadLine();
        return p;
    }

    static void Stop(Process p)
    {
        p.Kill();
        // Waits at most five seconds for the killed process to end; the result is not checked.
        p.WaitForExit(5000);
    }

    /// <summary>Shows the dialog modally; the action drives it and must close it.</summary>
    static void RunModal(Form dialog, Action action)
    {
        // The action runs inside the dialog's modal loop; its exception is held here and rethrown,
        // wrapped, once ShowDialog has returned.
        Exception failure = null;
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // The timer is stopped first so the action runs only once, even when the action takes
            // longer than the interval or pumps messages itself.
            timer.Stop();
            try { action(); }
            catch (Exception ex) { failure = ex; }
            // If the action left the dialog open, it is closed here so that ShowDialog returns and
            // the test cannot hang.
            if (!dialog.IsDisposed && dialog.Visible) dialog.Close();
        };
        timer.Start();
        // Blocks in the modal loop; the timer's first tick, about 100 ms later, runs the action
        // inside it.
        dialog.ShowDialog();
        if (failure != null) throw new TargetInvocationException(failure);
    }

    static int FreePort()
    {
        // Port 0 lets the system pick a free loopback port; the listener is stopped at once, so
        // the number can be handed to a server started later.
        var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    [Fact]
    public void ConnectAndDisconnectOverUsbFromTheMenu()
    {
        Click("mitConnect");
        Assert.True(instrument.IsConnected);
        Assert.Equal("MS5060 Sim", Status);
        Assert.Equal(General.DeviceTypes.MS5060, instrument.DeviceType);
        Assert.True(instrument.IsFirmwareAccepted);
        Click("mitDisconnect");
        Assert.False(instrument.IsConnected);
        Assert.Equal("", Status);
    }

    [Fact]
    public void InterfaceOptionsSwitchToTcpAndConnectToTheLoopbackServer()
    {
        // The program always connects to port 4000; a server already there is used as it is.
        Process server = StartServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "htinstserver"), "-a 127.0.0.1 -p 4000");
        try
        {
            // Shown modelessly so its fields can be set and butOK_Click called directly, with no
            // modal loop to wait on.
            FrmConnect options = new FrmConnect(instrument);
            options.Show();
            // every field holds a valid value, so OK is offered
            Assert.True(Get<Button>(options, "butOK").Enabled);
            // butOK_Click turns this TCP choice into instrument.InterfaceTyp, which is checked
            // below.
            Get<RadioButton>(options, "radTCPIP").Checked = true;
            Get<TextBox>(options, "txtTCPAdress").Text = "127.0.0.1";
            Call(options, "butOK_Click");
            Assert.Equal(DialogResult.OK, options.DialogResult);
            Assert.Equal(CHTComLib.HTCL_TYP_INTERFACE.TCP, instrument.InterfaceTyp);

            Click("mitConnect");
            Assert.True(instrument.IsConnected);
            Assert.Equal("MS5060 Sim", Status);
            // Reads the unit of online channel 0 straight through the communication library over
            // the TCP link.
            Assert.Equal("bar", instrument.ComLib.GetOnlineChannelUnit(instrument.DeviceIndex, 0));
            Click("mitDisconnect");
            Assert.False(instrument.IsConnected);
        }
        finally
        {
            if (!server.HasExited) Stop(server);
        }
    }

    [Fact]
    public void WithoutAnInstrumentConnectAndOnlineModeShowTheProgramsMessages()
    {
        // Cleared for this test only; Dispose restores the value from before the constructor.
        Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", null);
        // at the start the items are offered before any connect
        Click("mitOnlineMode");
        // The message begins with the resource text and may carry more after it, hence StartsWith.
        Assert.StartsWith(RExceptions.IGetNumberOnlineChannel, messages.Last());
        // The online configuration window still opens, but without channel rows.
        Assert.Equal(0, Get<DataGridView>(Open<FrmOnlineConfig>(), "dgvChannels").Rows.Count);

        Click("mitConnect");
        Assert.False(instrument.IsConnected);
        Assert.Equal(RMain.NoInstrumentDetected, messages.Last());
        // a failed connect leaves only connect, options and help offered
        Assert.False(Get<ToolStripMenuItem>(main, "mitOnlineMode").Enabled);
        Assert.True(Get<ToolStripMenuItem>(main, "mitConnect").Enabled);
    }

    [Fact]
    public void DeviceListAndDeviceParametersShowWhatTheInstrumentReports()
    {
        Click("mitConnect");
        // Both items are gated by the licence (Standard or better); the dialogs are reached here
        // directly, behind that check.
        bool licensed = General.Licenstype >= HTLicense.VersionType.Standard;
        Assert.Equal(licensed, Get<ToolStripMenuItem>(main, "mitDeviceList").Enabled);
        Assert.Equal(licensed, Get<ToolStripMenuItem>(main, "mitDeviceParameter").Enabled);

        FrmDevicelist list = new FrmDevicelist(instrument);             // scans while it is shown
        // Single fails unless the scan found exactly one device, whose row then has four cells.
        ListViewItem device = Assert.Single(Get<ListView>(list, "livDevices").Items.Cast<ListViewItem>());
        Assert.Equal(new[] { "0", "MS5060 Sim", "6.1a", "60123" }, device.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
        // OK takes the selected row as the device to use, which is index 0 here.
        Call(list, "butOK_Click");
        Assert.Equal(0, instrument.DeviceIndex);

        FrmDeviceparameter parameters = new FrmDeviceparameter(instrument);
        Assert.Equal("5060", Get<TextBox>(parameters, "txtType").Text);
        Assert.Equal("6.1a", Get<TextBox>(parameters, "txtVersion").Text);
        Assert.EndsWith(": 60123", Get<GroupBox>(parameters, "grpParameter").Text);
        // Disposed directly, since it was never shown.
        parameters.Dispose();
    }

    [Fact]
    public void DeviceListShownModallyClosesWithOkAndCancelAndGivesTheMainWindowBack()
    {
        // The main window must be shown so it has a handle whose native enabled state can be read
        // after the modal list closes.
        main.Show();
        Click("mitConnect");
        // XplatUI.IsEnabled is internal to the Windows Forms assembly; it reports the enabled
        // state of the native window behind a handle, alongside the Enabled property.
        MethodInfo isEnabled = Type.GetType("System.Windows.Forms.XplatUI, System.Windows.Forms").GetMethod("IsEnabled", Any);
        // Each button gets its own round, and each round opens the list afresh.
        foreach (string button in new[] { "butOK", "butCancel" })
        {
            bool usable = false, closed = false;
            // Created before the modal call below, because that call blocks until the list closes
            // and only this timer can act meanwhile.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // the constructor's scan comes first, then ShowDialog runs the list modally
                FrmDevicelist list = Application.OpenForms.OfType<FrmDevicelist>().SingleOrDefault();
                // Ticks keep returning until the list is open, modal and visible, so the scan in
                // its constructor may take several intervals.
                if (list == null || !list.Modal || !list.Visible) return;
                timer.Stop();
                // Before the click, the modal list itself must accept input, by its property and
                // by its native state.
                usable = list.Enabled && (bool)isEnabled.Invoke(null, new object[] { list.Handle });
                Get<Button>(list, button).PerformClick();
                // closed records whether the button alone disposed the list; otherwise the list is
                // disposed here so the modal call returns and the next round finds a new list.
                closed = list.IsDisposed;
                if (!closed) list.Dispose();
            };
            timer.Start();
            Call(instrument, "DeviceList");                                     // as the Device list item does, behind its licence check
            // The assertion message names the button that failed.
            Assert.True(usable && closed, button);
            // Once the modal list is gone, the main window must accept input again.
            Assert.True(main.Enabled && (bool)isEnabled.Invoke(null, new object[] { main.Handle }), button);
        }
    }

    [Fact]
    public void OnlineModeShowsLiveValuesRaisesTheAlarmAndSavesAnMwf()
    {
        Click("mitConnect");
        Click("mitOnlineMode");
        FrmOnlineConfig config = Open<FrmOnlineConfig>();
        DataGridView grid = Get<DataGridView>(config, "dgvChannels");
        // Display types in the order rows 0 to 3 get them; the displays below are expected in that
        // same order.
        string[] modes = { "Digital meter", "Bar graph", "Analog meter", "On/off display" };
        for (int i = 0; i < modes.Length; i++)
        {
            // Column 0 selects the channel and column 7 chooses its display.
            grid.Rows[i].Cells[0].Value = true;
            grid.Rows[i].Cells[5].Value = i == 0 ? "400" : "100";
            grid.Rows[i].Cells[7].Value = modes[i];
        }
        Get<CheckBox>(config, "chkStopManual").Checked = true;
        // A scan rate of 50 set here is read back from the saved file as 50000 below.
        Get<NumericUpDown>(config, "numScanrate").Value = 50;
        Digitalmeter template = Get<Digitalmeter>(config, "templateDigital");
        // The alarm is set on the dialog's template meter; the alarm events counted below come
        // from the meter built in the online window.
        template.DigitAlarmEvent = true;
        template.DigitAlarmValue = 100;                                          // P1 runs from 60 to 300 bar
        Call(config, "butStart_Click");

        FrmOnline online = Open<FrmOnline>();
        // Start hands over to the online window and disposes the configuration.
        Assert.True(config.IsDisposed);
        // The panel holds one display per selected channel, in row order.
        Control[] displays = Get<TableLayoutPanel>(online, "tlpOnline").Controls.Cast<Control>().ToArray();
        Digitalmeter meter = Assert.IsType<Digitalmeter>(displays[0]);
        BarGraph.BarGraph bar = Assert.IsType<BarGraph.BarGraph>(displays[1]);
        Assert.IsType<Analogmeter>(displays[2]);
        Assert.IsType<HTOnOff>(displays[3]);
        int alarms = 0;
        meter.DigitAlarm += (s, e) => alarms++;

        // Values arrive only while the message loop is pumped below.
        Call(online, "mitStart_Click");
        var seen = new HashSet<double>();
        // Each pumped round adds the meter's current value to the set. The wait ends early once
        // more than three distinct values and at least one alarm have been seen, or else after 6
        // s.
        Pump(6000, () => { seen.Add(meter.DigitValue); return seen.Count > 3 && alarms > 0; });
        Assert.True(seen.Count > 3);                                             // the value changes
        Assert.True(alarms > 0);
        Assert.InRange(bar.BarValue, 30f, 90f);                                  // P2 in bar
        Assert.NotEqual(0.0, ((Analogmeter)displays[2]).Value);
        Assert.Equal("p (bar)", meter.DigitTitle);
        // a value past the alarm limit is shown in the alarm colour, as a value, not as "OVER"
        meter.DigitValue = 250;
        // Refresh paints the panel at once, and the paint computes valueShow; 250 then reads as
        // 250.00, with two decimals.
        Get<Panel>(meter, "panValue").Refresh();
        Assert.Equal("250.00", Get<string>(meter, "valueShow"));

        Call(online, "mitStop_Click");
        Pump(300);
        string file = Path.Combine(folder, "Online test.MWF");
        // a move that fails (no such folder) leaves the recording unsaved and Save offered
        using (var boxes = new System.Windows.Forms.Timer { Interval = 100 })
        {
            // Closes any message box, found by its internal form type name, so the error box from
            // the failed save cannot block the test.
            boxes.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
            boxes.Start();
            Call(online, "StartSaving", Path.Combine(folder, "none", "x.MWF"), "");
        }
        Assert.True(Get<ToolStripMenuItem>(online, "mitSave").Enabled);
        Assert.True(Get<bool>(online, "mustSave"));
        Call(online, "StartSaving", file, "pump run");                         // as Save as does after its dialog
        online.Close();

        ElroVio.MWFWrapper mwf = new ElroVio.MWFWrapper();
        // OpenRead returns 0 on success; the file is closed in finally even when an assertion
        // fails.
        Assert.Equal(0, mwf.OpenRead(file));
        try
        {
            // Four channels as selected, more than five records from the run, and the comment
            // passed to StartSaving.
            Assert.Equal(4, mwf.GetNoChannels());
            Assert.True(mwf.GetNoRecords() > 5);
            Assert.Equal(50000, mwf.GetScanRate());
            string comment = "";
            mwf.GetComment(ref comment);
            Assert.Equal("pump run", comment);
        }
        finally
        {
            mwf.CloseRead();
        }
    }

    [Fact]
    public void OnlineChannelsKeepTheInstrumentsChannelNamesOnScreenAndInTheMwf()
    {
        Click("mitConnect");
        Click("mitOnlineMode");
        FrmOnlineConfig config = Open<FrmOnlineConfig>();
        DataGridView grid = Get<DataGridView>(config, "dgvChannels");
        grid.Rows[0].Cells[0].Value = grid.Rows[1].Cells[0].Value = true;          // P1 and P2, both variable p
        Get<CheckBox>(config, "chkStopManual").Checked = true;
        Get<NumericUpDown>(config, "numScanrate").Value = 50;
        Call(config, "butStart_Click");

        FrmOnline online = Open<FrmOnline>();
        ZedGraph.GraphPane pane = Get<ZedGraph.ZedGraphControl>(online, "zg").GraphPane;
        // Y axes are titled with the channel name only, and curves with the name and the unit in
        // brackets.
        Assert.Equal(new[] { "P1", "P2" }, pane.YAxisList.Select(a => a.Title.Text));
        Assert.Equal(new[] { "P1 (bar)", "P2 (bar)" }, pane.CurveList.Select(c => c.Label.Text));
        Call(online, "mitStart_Click");
        Pump(500);
        Call(online, "mitStop_Click");
        Pump(300);
        string file = Path.Combine(folder, "Names.MWF");
        Call(online, "StartSaving", file, "");
        online.Close();

        ElroVio.MWFWrapper mwf = new ElroVio.MWFWrapper();
        Assert.Equal(0, mwf.OpenRead(file));
        try
        {
            string first = "", second = "";
            // The names in the file are the instrument's channel names, not the variable name p.
            mwf.GetChannelName(ref first, 0);
            mwf.GetChannelName(ref second, 1);
            Assert.Equal(new[] { "P1", "P2" }, new[] { first, second });
        }
        finally
        {
            mwf.CloseRead();
        }
    }

    [Fact]
    public void DisplaySettingsDialogsChangeTheirDisplayAndLeaveTheOnlineWindowUsable()
    {
        // The displays are created on their own, without an online window, so each settings dialog
        // is tested in isolation.
        var digital = new Digitalmeter();
        var bar = new BarGraph.BarGraph();
        var analog = new Analogmeter();
        var onOff = new HTOnOff();
        // each dialog as FrmOnline opens it on a double click, driven by its own controls and OK
        var dm = new FrmDigitalmeter(digital, true);
        dm.Show();
        // Each dialog is changed through its own control and applied with OK, and the display must
        // take the new value.
        Get<NumericUpDown>(dm, "numMaxAlarmvalue").Value = 150;
        Call(dm, "butOK_Click");
        Assert.Equal(150.0, digital.DigitAlarmValue);
        var bg = new FrmBargraph(bar, true);
        bg.Show();
        Get<NumericUpDown>(bg, "numEndvalue").Value = 250;
        Call(bg, "butOK_Click");
        Assert.Equal(250f, bar.BarMax);
        // a bar of more than 100 segments, as the dialog allows over a wide range, opens again
        bar.BarSecments = 200;
        var bg2 = new FrmBargraph(bar, true);
        // 200 comes back unchanged, so the dialog's segment control accepts values past 100.
        Assert.Equal(200, Get<NumericUpDown>(bg2, "numSegment").Value);
        bg2.Dispose();
        var am = new FrmAnalogmeter(analog, true);
        am.Show();
        Get<NumericUpDown>(am, "numEndvalue").Value = 250;
        Call(am, "butOK_Click");
        Assert.Equal(250.0, analog.MaxValue);
        var od = new FrmOnOffDisplay(onOff, true);
        od.Show();
        Get<TextBox>(od, "txtTitel").Text = "Valve";
        Call(od, "butOK_Click");
        Assert.Equal("Valve", onOff.Title);
        // OK hides each of the four dialogs.
        Assert.True(new Form[] { dm, bg, am, od }.All(f => !f.Visible));

        // Shown modally from the (modeless) online window, OK must give that window back.
        var owner = new Form();
        // Shown before the modal dialog, so it is an open window while the dialog runs and has a
        // handle to check afterwards.
        owner.Show();
        var dialog = new FrmDigitalmeter(digital, true);
        RunModal(dialog, () => Call(dialog, "butOK_Click"));
        // Read before the owner is disposed, since the check needs its live handle.
        bool enabled = (bool)Type.GetType("System.Windows.Forms.XplatUI, System.Windows.Forms").GetMethod("IsEnabled", Any).Invoke(null, new object[] { owner.Handle });
        owner.Dispose();
        Assert.True(enabled);
    }

    [Fact]
    public void ReadMemoryListsTheSeriesAndDownloadsTheChosenOneIntoAnMwf()
    {
        Click("mitConnect");
        Click("mitReadMemory");
        FrmDevicememory memory = Open<FrmDevicememory>();
        ListView series = Get<ListView>(memory, "livSeries");
        // Subitem 1 of each row holds the series name, in the order the instrument lists the
        // series.
        Assert.Equal(new[] { "PUMP TEST", "LOAD CYCLE", "WARM UP" }, series.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        series.Items[2].Selected = true;
        Call(memory, "butRead_Click");
        // The download runs on the dialog's transfer timer; this waits up to 10 s for that timer
        // to switch itself off.
        Pump(10000, () => !Get<System.Windows.Forms.Timer>(memory, "timTransfer").Enabled);
        // The ready message may be anywhere in the list, not only last.
        Assert.Contains(RMain.ReadyLoadMeasurement, messages);
        Assert.False(memory.IsDisposed);                                         // after one series it stays open
        // Single fails unless exactly one MWF was written to the test folder, whatever its name.
        string file = Assert.Single(Directory.GetFiles(folder, "*.MWF"));

        ElroVio.MWFWrapper mwf = new ElroVio.MWFWrapper();
        Assert.Equal(0, mwf.OpenRead(file));
        try
        {
            // The chosen series holds 360 records on 2 channels.
            Assert.Equal(360, mwf.GetNoRecords());
            Assert.Equal(2, mwf.GetNoChannels());
        }
        finally
        {
            mwf.CloseRead();
        }
    }

    [Fact]
    public void LinearisationShowsTheTableOfAChannelAndAWrittenTableIsReadBack()
    {
        Click("mitConnect");
        var lin = new FrmLinearisierung(instrument);
        lin.Show();
        Get<ComboBox>(lin, "cobChannel").SelectedIndex = 3;                      // Q1 : Q (l/min)
        DataGridView table = Get<DataGridView>(lin, "dgvTable");
        // Choosing the channel loads its table at once, named after the channel.
        Assert.Equal("LIN Q1", Get<TextBox>(lin, "txtTable").Text);
        Assert.Equal("60.5", table.Rows[1].Cells[1].Value);
        // The edited cell is written to the instrument and then read back over the grid, so the 66
        // must come from the instrument.
        table.Rows[1].Cells[1].Value = "66";
        Call(lin, "butWrite_Click");
        Call(lin, "butRead_Click");
        Assert.Equal("66", table.Rows[1].Cells[1].Value);
        // The grid's trailing new row is left out, leaving four table entries.
        Assert.Equal(4, table.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        lin.Close();
    }

    [Fact]
    public void MemorySettingsAreSavedAsCfgAndUploadedForAUserKeptAfterARestart()
    {
        // the item is offered only when the program is started with the argument HTTrack
        Assert.False(Get<ToolStripMenuItem>(main, "mitDeviceMemorySettings").Available);
        // A second main window started with the argument, disposed right away; only its menu item
        // is checked.
        using (var withHTTrack = new FrmMain(new[] { "HTTrack" }))
            Assert.True(Get<ToolStripMenuItem>(withHTTrack, "mitDeviceMemorySettings").Available);

        // HTTrackUsers is saved with this port, which tells the upload dialog where to send.
        int port = FreePort();
        string store = Path.Combine(folder, "store");
        new HTTrackUsers { Server = "127.0.0.1:" + port }.Save();
        var settings = new FrmDeviceMemorySettings(instrument);
        settings.Show();
        ListView channels = Get<ListView>(settings, "livChannels");
        channels.Items[0].Checked = channels.Items[12].Checked = true;         // 1 and GPS
        Call(settings, "SaveValues");                                            // as Save does after its file dialog
        MemorySettings ms = Get<MemorySettings>(settings, "ms");
        string cfg = Path.Combine(folder, "Demo.cfg");
        // Saved to a file the test chooses instead of through the save dialog.
        ms.Save(cfg);
        // List items 0 and 12 are written as channel numbers 1 and 16, each followed by a space.
        Assert.Contains("Channels=\"1 16 \"", File.ReadAllText(cfg));

        // This server prints its first line on stdout. Its script is found relative to the test
        // binaries, and uploads land under store.
        Process server = StartServer("python3", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/httrack/httrack_server.py") + " --port " + port + " --store " + store, true);
        var track = new FrmHTTrack(ms);
        try
        {
            // shown modally as Upload does, filled in, sent and closed by its own buttons
            RunModal(track, () =>
            {
                Get<ComboBox>(track, "cobUserName").Text = "Anna";
                Get<ComboBox>(track, "cobImeiNr").Text = "356938035643809";
                Get<TextBox>(track, "txtDeviceName").Text = "MS5060";
                Call(track, "butSend_Click");
                Call(track, "butCancel_Click");
            });
            // The server keeps the upload under the entered IMEI number and a gcw folder, and its
            // bytes must equal the saved cfg.
            Assert.Equal(File.ReadAllBytes(cfg), File.ReadAllBytes(Path.Combine(store, "356938035643809", "gcw", "Demo.cfg")));
        }
        finally
        {
            // Stopped here so that the later send finds no server.
            Stop(server);
        }

        // A new dialog starts with the user, IMEI number and device name of the last send.
        track = new FrmHTTrack(ms);
        track.Show();
        Assert.Equal("Anna", Get<ComboBox>(track, "cobUserName").Text);
        Assert.Equal("356938035643809", Get<ComboBox>(track, "cobImeiNr").Text);
        Assert.Equal("MS5060", Get<TextBox>(track, "txtDeviceName").Text);
        // with the server down the dialog shows the client's answer
        Call(track, "butSend_Click");
        // The port in the message is the one saved in HTTrackUsers.
        Assert.StartsWith("Connection to 127.0.0.1:" + port + " failed", Get<Label>(track, "labMessages").Text);
        track.Dispose();

        // connected, the dialog starts with the instrument's type and channels
        Click("mitConnect");
        settings = new FrmDeviceMemorySettings(instrument);
        settings.Show();
        Assert.Equal("MS5060", Get<ComboBox>(settings, "cobInstrument").Text);
        // Connected, the channel list holds 24 entries.
        Assert.Equal(24, Get<ListView>(settings, "livChannels").Items.Count);

        // a cfg written where the decimal separator is a comma loads with the same trigger level
        ms.ConditionValue = 1.5f;
        var culture = Thread.CurrentThread.CurrentCulture;
        // The culture is changed only around the save and restored in finally, so the rest of the
        // test keeps its own.
        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try { ms.Save(cfg); }
        finally { Thread.CurrentThread.CurrentCulture = culture; }
        Assert.Contains("ConditionValue=\"1,5\"", File.ReadAllText(cfg));
        MemorySettings loaded = new MemorySettings();
        // Loaded under the restored culture, the comma form must still give 1.5.
        loaded.Load(cfg);
        Assert.Equal(1.5f, loaded.ConditionValue);
    }
}
