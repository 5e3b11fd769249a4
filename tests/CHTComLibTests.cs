using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class CHTComLibTests
{
    [Fact]
    public void ErrorCodeToStringReadsNegativeIntAsUnsignedCode()
    {
        // 0xE0000012 comes from the native side as a negative int; the text table is keyed by the unsigned value.
        Assert.Equal("No instrument is connected", CHTComLib.ErrorCodeToString(unchecked((int)0xE0000012)));
        Assert.Equal("", CHTComLib.ErrorCodeToString(0x7777));
    }

    [Fact]
    public void ValueToTextShowsADigitalChannelsBitsInHex()
    {
        Assert.Equal("~1A", CHTComLib.ValueToText(26f, (short)CHTComLib.MNG.MNG_BIT));
    }

    [Fact]
    public void GetNamesOfSeriesOfADeviceIndexBeyondTheListGivesTheErrorCode()
    {
        string presence = Environment.GetEnvironmentVariable("HTSIM_INSTRUMENT");
        Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", "1");
        CHTComLib comLib = new CHTComLib();
        try
        {
            Assert.Equal(1, comLib.OpenInterface((short)CHTComLib.HTCL_TYP_INTERFACE.USB, 0, 0));
            Assert.Equal(0, comLib.DetectInstrument(0));
            int error = 0;
            Assert.Equal(3, Array.FindAll(comLib.GetNamesOfSeries(0, ref error), n => n.Trim() != "").Length);
            // The first channel of the first stored series is P1, a pressure: its variable is "p", cut at the first NUL.
            Assert.Equal("p", comLib.GetSeriesChannelVariable(0, 0, 0));
            comLib.GetNamesOfSeries(1, ref error);
            Assert.Equal(unchecked((int)0xE0000017), error);
        }
        finally
        {
            comLib.CloseInterface();
            Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", presence);
        }
    }

    [Fact]
    public void TcpIntSendAndWaitOnAnswerGivesAFailedSendAsFailure()
    {
        // The TCPint stand-in library has no send function, so each send fails. Connect sets up
        // slot 0 before it refuses the address.
        CHTTcpIntLib tcpInt = new CHTTcpIntLib();
        Assert.Equal(unchecked((long)0xE0000009), tcpInt.Connect(0, "no address", "", 4000));
        byte[] p = { (byte)'Z' };
        Assert.InRange(tcpInt.SendAndWaitOnAnswer(0, ref p, 1, 100), long.MinValue, 0);
    }

    [Fact]
    public void MemoryStatusOverTcpAfterTheInstrumentIsGoneGivesTheErrorCode()
    {
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Process server = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "htinstserver"), "-a 127.0.0.1 -p " + port) { UseShellExecute = false, RedirectStandardError = true });
        server.StandardError.ReadLine();
        CHTTcpLib tcp = new CHTTcpLib();
        try
        {
            Assert.Equal((long)CHTTcpLib.HTCLCodes.YES, tcp.Connect(0, "127.0.0.1", "", port));
            byte[] v = { (byte)'V' };
            Assert.True(tcp.SendAndWaitOnAnswer(0, ref v, 1, 2000) > 0);      // the answer stays in the receive buffer
            server.Kill();
            server.WaitForExit(5000);
            tcp.Send(0, ref v, 1);                                             // the instrument's side resets the connection
            System.Threading.Thread.Sleep(200);
            // the send of the status command fails: that is no answer, and no status is read from the old one
            short state = 0, progress = 0;
            Assert.Equal(unchecked((int)CHTTcpLib.HTCLCodes.ERR_COMMUNICATION), tcp.GetMemoryStatus(0, ref state, ref progress));
        }
        finally
        {
            tcp.Disconnect(0);
            if (!server.HasExited) server.Kill();
        }
    }
}
