using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Hydrocom6.Data.Instrument;
using Xunit;

public class InstrumentDialogsTests
{
    [Fact]
    public void HTTrackUsers_SaveThenLoad_KeepsUsersInstrumentsLastChoiceAndServer()
    {
        string file = Path.Combine(Path.GetTempPath(), "HTTrackUsers_" + Guid.NewGuid().ToString("N") + ".xml");
        try
        {
            HTTrackUsers users = new HTTrackUsers();
            HTTrackUsers.User user = new HTTrackUsers.User { UserName = "Anna" };
            user.Instruments.Add(new HTTrackUsers.HTTRackInstrument { ImeiNumber = "356938035643809", DeviceName = "MS5060" });
            user.Instruments.Add(new HTTrackUsers.HTTRackInstrument { ImeiNumber = "356938035643810", DeviceName = "MS4010" });
            users.Users.Add(user);
            users.Users.Add(new HTTrackUsers.User { UserName = "Ben" });
            users.LastUser = "Anna";
            users.LastInstrument = "356938035643810";
            users.Server = "127.0.0.1:9999";
            users.Save(file);

            HTTrackUsers loaded = new HTTrackUsers();
            loaded.Load(file);

            Assert.Equal(new[] { "Anna", "Ben" }, loaded.Users.ConvertAll(u => u.ToString()).ToArray());
            Assert.Equal(new[] { "356938035643809", "356938035643810" }, loaded.Users[0].Instruments.ConvertAll(i => i.ToString()).ToArray());
            Assert.Equal("MS4010", loaded.Users[0].Instruments[1].DeviceName);
            Assert.Empty(loaded.Users[1].Instruments);
            Assert.Equal("Anna", loaded.LastUser);
            Assert.Equal("356938035643810", loaded.LastInstrument);
            Assert.Equal("127.0.0.1:9999", loaded.Server);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void HttpClient_SendFile_PostsTheBytesForTheImeiAndKeepsTheAnswer()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            byte[] payload = { 0, 1, 2, 255, 13, 10, 13, 10, 42 };
            Task<Tuple<string, byte[]>> server = Task.Run(() => ReceiveOne(listener, "HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nOK"));

            HttpClient client = new HttpClient("127.0.0.1:" + port, "upload.example", "3569");
            Assert.True(client.connectServer());
            Assert.True(client.sendFile("gcw", "My Set.cfg", payload));
            client.disconnectServer();

            Assert.True(server.Wait(10000));
            string head = server.Result.Item1;
            Assert.StartsWith("POST /gcw/My%20Set.cfg?imei=3569 HTTP/1.1\r\n", head);
            Assert.Contains("\r\nHost: upload.example\r\n", head);
            Assert.Equal(payload, server.Result.Item2);
            Assert.Equal("HTTP/1.1 200 OK OK", client.response);
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void HttpClient_ServerDown_ConnectFailsWithAResponse()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        HttpClient client = new HttpClient("127.0.0.1:" + port, "upload.example", "3569");
        Assert.False(client.connectServer());
        Assert.Contains("127.0.0.1:" + port, client.response);
        client.disconnectServer();
    }

    /// <summary>
    /// Takes one request: the head up to the empty line, then Content-Length bytes; sends answer.
    /// </summary>
    private static Tuple<string, byte[]> ReceiveOne(TcpListener listener, string answer)
    {
        using (TcpClient connection = listener.AcceptTcpClient())
        {
            NetworkStream stream = connection.GetStream();
            StringBuilder head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n")) head.Append((char)stream.ReadByte());
            int length = 0;
            foreach (string line in head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None))
                if (line.StartsWith("Content-Length:")) length = int.Parse(line.Substring(15).Trim());
            byte[] body = new byte[length];
            int read = 0;
            while (read < length) read += stream.Read(body, read, length - read);
            byte[] reply = Encoding.ASCII.GetBytes(answer);
            stream.Write(reply, 0, reply.Length);
            return Tuple.Create(head.ToString(), body);
        }
    }
}
