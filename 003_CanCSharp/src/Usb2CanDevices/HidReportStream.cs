using System.IO;

namespace Usb2CanDevices
{
    /// <summary>
    /// A Linux hidraw device file as the channel reads it. hidraw takes a write as report ID plus
    /// payload (65 bytes here), but a read gives the 64 payload bytes without the ID; Read puts
    /// report ID 0 in front, so byte 0 is the report ID as on Windows. Read fills the whole
    /// report, so a byte stream (a pty) serves as well as a hidraw file.
    /// </summary>
    internal class HidReportStream : FileStream
    {
        public HidReportStream(string path)
            : base(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1, false)
        {
        }

        public override int Read(byte[] array, int offset, int count)
        {
            array[offset] = 0;
            int received = 1;
            while (received < count)
            {
                int n = base.Read(array, offset + received, count - received);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                received += n;
            }
            return received;
        }
    }
}
