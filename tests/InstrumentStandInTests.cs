using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// The instrument jobs through CHTComLib's own code, answered by the instrument stand-in
// (stubs/instrument: HT_DeviceLib and the port libraries; the loopback TCP/IP server htinstserver).
// The simulated instrument is one per process, so tests that use it share this collection.
[CollectionDefinition("Simulated instrument", DisableParallelization = true)]
public class SimulatedInstrumentCollection { }

[Collection("Simulated instrument")]
public class InstrumentStandInTests : IDisposable
{
    const short USB = 0;
    readonly CHTComLib comLib = new CHTComLib();
    readonly string presence = Environment.GetEnvironmentVariable("HTSIM_INSTRUMENT");

    public InstrumentStandInTests() { Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", "1"); }

    public void Dispose()
    {
        comLib.CloseInterface();
        Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", presence);
    }

    void Connect()
    {
        Assert.Equal(1, comLib.OpenInterface(USB, 1, 0, 0));
        Assert.Equal(0, comLib.DetectInstrument(0));
    }

    [Fact]
    public void ConnectOverUsbDetectsTheInstrumentWithNameVersionAndChannels()
    {
        Connect();
        Assert.Equal("MS5060 Sim", comLib.GetDeviceName(0));
        Assert.Equal("6.1a", comLib.GetDeviceVersion(0));
        Assert.Equal(0x5060, comLib.GetDeviceType(0));
        Assert.Equal(5, comLib.GetNumberOnlineChannel(0));
        Assert.Equal("°C", comLib.GetOnlineChannelUnit(0, 2));
    }

    [Fact]
    public void WithoutTheInstrumentUsbFindsNoneAndDetectionIsRefused()
    {
        Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", null);
        Assert.Equal(0, comLib.OpenInterface(USB, 1, 0, 0));
        // DetectInstrument is refused by CHTComLib itself: no interface open.
        Assert.Equal(unchecked((int)0xE0000003), comLib.DetectInstrument(0));
    }

    [Fact]
    public void OnlineModeDeliversChangingRecordsAtTheScanRateUntilStopped()
    {
        Connect();
        Assert.Equal(unchecked((int)0xE0000021), comLib.StartOnlineMode(0, 0x3, 5, 0));   // faster than 10 ms
        Assert.Equal(0, comLib.StartOnlineMode(0, 0x3, 20, 0));
        float[] first = ReadRecord(), second = ReadRecord();
        Assert.NotEqual(first[0], second[0]);
        Assert.InRange(first[1], 30f, 90f);                                                  // P2 in bar
        Assert.Equal(0, comLib.StopOnlineMode(0));
        float[] buf = new float[2];
        short[] state = new short[2];
        Assert.Equal(unchecked((int)0xE0000023), comLib.GetOnlineRecordWithState(0, ref buf, ref state));
    }

    float[] ReadRecord()
    {
        float[] buf = new float[2];
        short[] state = new short[2];
        Stopwatch sw = Stopwatch.StartNew();
        int ret;
        while ((ret = comLib.GetOnlineRecordWithState(0, ref buf, ref state)) == unchecked((int)0xE0000023) && sw.ElapsedMilliseconds < 2000)
            Thread.Sleep(5);
        Assert.Equal(0, ret);
        return buf;
    }

    [Fact]
    public void MemorySeriesIsListedAndTransferredIntoAnMwfFile()
    {
        Connect();
        int error = 0;
        string[] names = comLib.GetNamesOfSeries(0, ref error);
        Assert.Equal(0, error);
        Assert.Equal(new[] { "PUMP TEST", "LOAD CYCLE", "WARM UP" }, Array.FindAll(names, n => n != ""));
        Assert.Equal(unchecked((int)0xE0000032), comLib.SeriesToMwf(0, 5, 0, Path.GetTempFileName()));   // free place
        string file = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N") + ".MWF");
        try
        {
            Assert.Equal(0, comLib.SeriesToMwf(0, 2, 0, file));
            ElroVio.MWFWrapper mwf = new ElroVio.MWFWrapper();
            Assert.Equal(0, mwf.OpenRead(file));
            Assert.Equal(360, mwf.GetNoRecords());
            Assert.Equal(2, mwf.GetNoChannels());
            Assert.Equal(1000000, mwf.GetScanRate());
            mwf.CloseRead();
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void LinearisationTableIsWrittenAndReadBackAndAFallingTableRefused()
    {
        Connect();
        float[] table = new float[32];
        float[] pairs = { 0, 0, 100, 104, 250, 255 };
        Array.Copy(pairs, table, pairs.Length);
        float count = 3;
        Assert.Equal(0, comLib.WriteLinTable(0, 1, ref table, ref count));
        float[] read = new float[32];
        float n = 0;
        Assert.Equal(0, comLib.ReadLinTable(0, 1, ref read, ref n));
        Assert.Equal(3f, n);
        Assert.Equal(104f, read[3]);
        float[] falling = new float[32];
        falling[0] = 10; falling[2] = 5;
        float two = 2;
        Assert.Equal(unchecked((int)0xE0000057), comLib.WriteLinTable(0, 1, ref falling, ref two));
    }

    // CHTComLib takes the port as a short, so a free one below 32768.
    static int FreePort()
    {
        for (int port = 20000 + Process.GetCurrentProcess().Id % 10000; ; port++)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, port);
            try { probe.Start(); probe.Stop(); return port; }
            catch (SocketException) { }
        }
    }

    [Fact]
    public void TcpConnectToTheLoopbackServerDetectsTheInstrument()
    {
        int port = FreePort();
        Process server = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "htinstserver"), "-p " + port) { UseShellExecute = false, RedirectStandardError = true });
        try
        {
            server.StandardError.ReadLine();                                                 // "... listening on"
            Assert.Equal(1, comLib.OpenInterface("127.0.0.1", (short)port, "secret"));
            Assert.Equal(0, comLib.DetectInstrument(0));
            Assert.Equal("MS5060 Sim", comLib.GetDeviceName(0));
            Assert.Equal(60123u, comLib.GetDeviceSerialNumber(0));
            Assert.Equal("bar", comLib.GetOnlineChannelUnit(0, 0));
        }
        finally
        {
            comLib.CloseInterface();
            server.Kill();
            server.WaitForExit(5000);
        }
    }
}
