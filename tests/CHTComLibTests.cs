using System;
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
    public void GetSeriesChannelVariableEndsAtTheVariablesLastCharacter()
    {
        string presence = Environment.GetEnvironmentVariable("HTSIM_INSTRUMENT");
        Environment.SetEnvironmentVariable("HTSIM_INSTRUMENT", "1");
        CHTComLib comLib = new CHTComLib();
        try
        {
            Assert.Equal(1, comLib.OpenInterface((short)CHTComLib.HTCL_TYP_INTERFACE.USB, 0, 0));
            Assert.Equal(0, comLib.DetectInstrument(0));
            // The first channel of the first stored series is P1, a pressure: its variable is "p".
            Assert.Equal("p", comLib.GetSeriesChannelVariable(0, 0, 0));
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
}
