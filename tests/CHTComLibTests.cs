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
}
