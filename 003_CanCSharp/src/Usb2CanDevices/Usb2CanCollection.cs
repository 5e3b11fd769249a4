using Busframes;
using CanCSharp;
using CanFrameParsing;
using DeviceIdentity;
using DeviceStatus;
using DriverTypes;
using FirmwareInfo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Usb2CanHidDriver;

namespace Usb2CanDevices
{
    /// <summary>
    /// Finds the USB-to-CAN adapters and keeps one channel per adapter, keyed by the adapter ID
    /// that the adapter reports. On Linux the adapters are hidraw devices, found by the HID_ID
    /// line of /sys/class/hidraw/*/device/uevent. Device files named in the environment
    /// variable USB2CAN_DEVICE (separated by ':') are taken as adapters as well.
    /// </summary>
    internal class Usb2CanCollection
    {
        public static readonly IntPtr InvalidHandleValue = new IntPtr(-1);

        public const string DevicePathVariable = "USB2CAN_DEVICE";

        private const int ReportLength = 65;

        /// <summary>
        /// Time an adapter has to answer the ID and firmware request while devices are searched.
        /// </summary>
        private const int IdentifyTimeout = 2000;

        private Dictionary<uint, Usb2CanChannel> channels = new Dictionary<uint, Usb2CanChannel>();

        public class DeviceInfo
        {
            public string DevicePath;
        }

        /// <summary>
        /// Opens every adapter with the given vendor and product ID and asks it for its ID and
        /// firmware version (commands 9 and 7). Devices that do not answer are closed again.
        /// </summary>
        public int FindUsbDevices(int vendorId, int productId)
        {
            List<string> paths;
            try
            {
                paths = FindHidrawDevices(vendorId, productId);
                string variable = Environment.GetEnvironmentVariable(DevicePathVariable);
                if (!string.IsNullOrEmpty(variable))
                {
                    paths.AddRange(variable.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            catch (Exception)
            {
                return ErrorCode.FINDDEVICES_ERROR_FIND_DEVICES;
            }
            foreach (string path in paths)
            {
                DeviceInfo info = new DeviceInfo();
                info.DevicePath = path;
                Usb2CanChannel channel = Identify(info);
                if (channel != null)
                {
                    uint id;
                    channel.GetDeviceId(out id);
                    channels[id] = channel;
                }
            }
            if (channels.Count == 0)
            {
                return ErrorCode.ERROR_DEVICE_NOT_FOUND;
            }
            return ErrorCode.ERROR_NONE;
        }

        public uint[] GetDeviceList()
        {
            return channels.Keys.ToArray();
        }

        public int OpenDevice(uint device, Baudrate baudrate, OnReceivceEventHandler onReceive, OnErrorEventHandler onError)
        {
            Usb2CanChannel channel;
            if (!channels.TryGetValue(device, out channel))
            {
                return ErrorCode.ERROR_DEVICE_NOT_FOUND;
            }
            return channel.Open(baudrate, onReceive, onError);
        }

        public int CloseDevice(uint device)
        {
            Usb2CanChannel channel;
            if (!channels.TryGetValue(device, out channel))
            {
                return ErrorCode.ERROR_DEVICE_NOT_FOUND;
            }
            return channel.Close();
        }

        public int GetDeviceVersion(uint device, out uint version)
        {
            version = 0U;
            Usb2CanChannel channel;
            if (!channels.TryGetValue(device, out channel))
            {
                return ErrorCode.ERROR_DEVICE_NOT_FOUND;
            }
            return channel.GetFirmwareVersion(out version);
        }

        public int SendCanFrames(uint device, CANFrame[] canFrames)
        {
            Usb2CanChannel channel;
            if (!channels.TryGetValue(device, out channel))
            {
                return ErrorCode.ERROR_DEVICE_NOT_FOUND;
            }
            return channel.SendFrames(canFrames);
        }

        /// <summary>
        /// The report protocol of the channel has no reset command, so a known device answers
        /// ERROR_NOT_SUPPORTED.
        /// </summary>
        public int ResetDevice(uint device)
        {
            if (!channels.ContainsKey(device))
            {
                return ErrorCode.ERROR_DEVICE_NOT_FOUND;
            }
            return ErrorCode.ERROR_NOT_SUPPORTED;
        }

        public Usb2CanChannel GetDeviceInstance(uint device)
        {
            Usb2CanChannel channel;
            channels.TryGetValue(device, out channel);
            return channel;
        }

        /// <summary>
        /// hidraw devices whose uevent has HID_ID=bus:vendor:product (hex) with the given IDs,
        /// e.g. HID_ID=0003:000004D8:0000FC23 gives /dev/hidraw0.
        /// </summary>
        private static List<string> FindHidrawDevices(int vendorId, int productId)
        {
            List<string> paths = new List<string>();
            const string hidrawClass = "/sys/class/hidraw";
            if (!Directory.Exists(hidrawClass))
            {
                return paths;
            }
            foreach (string dir in Directory.GetDirectories(hidrawClass))
            {
                string uevent = Path.Combine(dir, "device/uevent");
                if (!File.Exists(uevent))
                {
                    continue;
                }
                foreach (string line in File.ReadAllLines(uevent))
                {
                    if (!line.StartsWith("HID_ID="))
                    {
                        continue;
                    }
                    string[] ids = line.Substring(7).Split(':');
                    if (ids.Length == 3 && Convert.ToInt32(ids[1], 16) == vendorId && Convert.ToInt32(ids[2], 16) == productId)
                    {
                        paths.Add("/dev/" + Path.GetFileName(dir));
                    }
                }
            }
            return paths;
        }

        /// <summary>
        /// Opens the device file and waits for the ID and firmware replies; the channel then keeps
        /// the open stream. Null if the file cannot be opened or the device does not answer.
        /// </summary>
        private static Usb2CanChannel Identify(DeviceInfo info)
        {
            FileStream stream = null;
            try
            {
                stream = new HidReportStream(info.DevicePath);
                DeviceIdState deviceId = new DeviceIdState();
                FirmwareVersionState firmwareVersion = new FirmwareVersionState();
                FrameParser parser = new FrameParser(ReportLength, DateTime.Now, null, new DeviceStatusState(), deviceId, firmwareVersion, new AutoResetEvent(false));
                byte[] request = new byte[ReportLength];
                request[1] = 9;
                request[2] = 0;
                request[3] = 7;
                request[4] = byte.MaxValue;
                stream.Write(request, 0, ReportLength);
                DateTime end = DateTime.Now.AddMilliseconds(IdentifyTimeout);
                byte[] buffer = new byte[ReportLength];
                while (!deviceId.Received || !firmwareVersion.Received)
                {
                    IAsyncResult read = stream.BeginRead(buffer, 0, ReportLength, null, null);
                    int wait = (int)Math.Max(0, (end - DateTime.Now).TotalMilliseconds);
                    if (!read.AsyncWaitHandle.WaitOne(wait))
                    {
                        stream.Close();
                        return null;
                    }
                    stream.EndRead(read);
                    parser.ParseFrames(buffer, DriverType.Hid);
                }
                return new Usb2CanChannel(info, stream, deviceId, firmwareVersion);
            }
            catch (Exception)
            {
                if (stream != null)
                {
                    stream.Close();
                }
                return null;
            }
        }
    }
}
