using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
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
    public void TcpConnectKeepsZeroOctetsOfTheAddress()
    {
        // A loopback stand-in that greets like a 4070, so Connect answers 4070 as soon as it got through.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var server = new Thread(() =>
        {
            try
            {
                using (Socket s = listener.AcceptSocket())
                {
                    s.Send(Encoding.ASCII.GetBytes("Hello 4070\0"));
                    Thread.Sleep(500);
                }
            }
            catch (SocketException) { }   // nobody came: the listener was stopped
        });
        server.Start();
        try
        {
            // Before the mend "127.0.0.1" became "127.0..1" and Connect gave ERR_IP_ADR.
            Assert.Equal(4070, new CHTTcpLib().Connect(0, "127.0.0.1", "", port));
        }
        finally
        {
            listener.Stop();
            server.Join(5000);
        }
    }
}
