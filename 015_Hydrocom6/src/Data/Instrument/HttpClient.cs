using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Hydrocom6.Data.Instrument
{
    /// <summary>
    /// Client of the HTTrack upload server: connects by TCP, posts one file over HTTP/1.1
    /// (POST /folder/file?imei=..., raw bytes as body) and keeps the server's answer or the
    /// error text in response.
    /// </summary>
    public class HttpClient
    {
        #region Variables
        /// <summary>
        /// Answer of the server (status line and body) or the text of the error.
        /// </summary>
        public string response = "";

        private string server;
        private string host;
        private string imei;
        private TcpClient tcpClient = null;
        #endregion

        #region Constructor
        /// <param name="server">host:port to connect to (port 80 if none)</param>
        /// <param name="host">host name sent in the request</param>
        /// <param name="imei">IMEI number of the instrument the file is meant for</param>
        public HttpClient(string server, string host, string imei)
        {
            this.server = server;
            this.host = host;
            this.imei = imei;
        }
        #endregion

        #region Methods
        public bool connectServer()
        {
            try
            {
                string address = server;
                int port = 80;
                int colon = server.LastIndexOf(':');
                if (colon > 0)
                {
                    address = server.Substring(0, colon);
                    port = int.Parse(server.Substring(colon + 1));
                }
                tcpClient = new TcpClient();
                tcpClient.SendTimeout = tcpClient.ReceiveTimeout = 10000;
                tcpClient.Connect(address, port);
                response = "";
                return true;
            }
            catch (Exception ex)
            {
                response = "Connection to " + server + " failed: " + ex.Message;
                disconnectServer();
                return false;
            }
        }

        /// <summary>
        /// Posts data as file filename into folder; true when the server answers 2xx.
        /// </summary>
        public bool sendFile(string folder, string filename, byte[] data)
        {
            try
            {
                NetworkStream stream = tcpClient.GetStream();
                string header = "POST /" + Uri.EscapeDataString(folder) + "/" + Uri.EscapeDataString(filename)
                    + "?imei=" + Uri.EscapeDataString(imei) + " HTTP/1.1\r\n"
                    + "Host: " + host + "\r\n"
                    + "Content-Type: application/octet-stream\r\n"
                    + "Content-Length: " + data.Length.ToString() + "\r\n"
                    + "Connection: close\r\n\r\n";
                byte[] head = Encoding.ASCII.GetBytes(header);
                stream.Write(head, 0, head.Length);
                stream.Write(data, 0, data.Length);
                stream.Flush();

                // The server closes the connection after its answer.
                MemoryStream answer = new MemoryStream();
                stream.CopyTo(answer);
                string text = Encoding.UTF8.GetString(answer.ToArray());
                int end = text.IndexOf("\r\n\r\n");
                string statusLine = text.Split(new string[] { "\r\n" }, StringSplitOptions.None)[0];
                string body = end >= 0 ? text.Substring(end + 4).Trim() : "";
                response = body == "" ? statusLine : statusLine + " " + body;
                string[] status = statusLine.Split(' ');
                return status.Length > 1 && status[1].StartsWith("2");
            }
            catch (Exception ex)
            {
                response = "Upload of " + filename + " failed: " + ex.Message;
                return false;
            }
        }

        public void disconnectServer()
        {
            if (tcpClient != null) tcpClient.Close();
            tcpClient = null;
        }
        #endregion
    }
}
