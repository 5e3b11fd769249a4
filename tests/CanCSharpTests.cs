using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Busframes;
using CanCSharp;
using CanCSharp.Usb2CanCSharp;
using CanFrameParsing;
using DeviceIdentity;
using DeviceStatus;
using DriverTypes;
using FirmwareInfo;
using Usb2CanDevices;
using Usb2CanHidDriver;
using Xunit;

namespace Hydrocom6.Tests
{
    public class CanCSharpTests
    {
        [Fact]
        public void ParseFrames_Report_GivesFramesAndStates()
        {
            DeviceIdState id = new DeviceIdState();
            FirmwareVersionState fw = new FirmwareVersionState();
            AutoResetEvent heartbeat = new AutoResetEvent(false);
            int error = 0;
            // The error callback only stores the code in the local variable, so the test can check
            // the last reported device error after parsing.
            FrameParser parser = new FrameParser(65, DateTime.Now, e => error = e, new DeviceStatusState(), id, fw, heartbeat);
            byte[] report = new byte[65];
            // Each record starts with a type byte. For type 0, the ID bytes 0xE0 0xA0 read as
            // 0xE0A0, and that value shifted right by 5 gives 0x705. The ID and firmware payloads
            // are little-endian.
            byte[] records = {
                0, 0xE0, 0xA0, 2, 0x11, 0x22,   // standard ID 0x705, DLC 2
                9, 0x78, 0x56, 0x34, 0x12,      // device ID 0x12345678
                7, 0x68, 0x00,                  // firmware 104
                6,                              // heartbeat
                2, 0x05,                        // device error 5
                0xFF, 0, 0x11, 0x11, 1, 0x99 }; // end: the rest is padding
            // Byte 0 of the report stays 0, so the records for the HID driver begin at byte 1.
            Array.Copy(records, 0, report, 1, records.Length);

            List<CANFrame> frames = parser.ParseFrames(report, DriverType.Hid);

            CANFrame frame = Assert.Single(frames);
            Assert.Equal(0x705, frame.Id);
            Assert.False(frame.ExtendedId);
            Assert.Equal(new byte[] { 0x11, 0x22 }, frame.Data);
            Assert.True(id.Received);
            Assert.Equal(0x12345678U, id.Value);
            Assert.Equal(104U, fw.Value);
            Assert.True(heartbeat.WaitOne(0));
            // The callback does not get the raw error 5; it gets 5 plus 0xF000000 plus 256.
            Assert.Equal(0xF000000 + 256 + 5, error);
        }

        [Fact]
        public void ParseFrames_VcpRecordCutAtTheBufferEnd_IsCompletedByTheNextRead()
        {
            FrameParser parser = new FrameParser(65, DateTime.Now, null, new DeviceStatusState(), new DeviceIdState(), new FirmwareVersionState(), new AutoResetEvent(false));
            byte[] first = new byte[65], second = new byte[65];
            // A byte of 1 is not a record that ends the scan, so the parser walks all 64 of these
            // bytes before it reaches 0xFF.
            for (int i = 1; i < 65; i++) first[i] = 1;        // bytes without a record
            // 0xFF starts a record (its next byte skipped); the frame of ID 0x705 is cut after its first ID byte
            first[61] = 0xFF; first[63] = 0; first[64] = 0xE0;
            // These bytes carry on the cut frame: the second ID byte, DLC 2, the two data bytes,
            // then 0xFF 0xFF.
            byte[] rest = { 0xA0, 2, 0x11, 0x22, 0xFF, 0xFF };
            Array.Copy(rest, 0, second, 0, rest.Length);

            // No frame comes out yet. The partial record is kept inside this parser, so the next
            // call has to go to the same instance.
            Assert.Empty(parser.ParseFrames(first, DriverType.Vcp));
            CANFrame frame = Assert.Single(parser.ParseFrames(second, DriverType.Vcp));
            Assert.Equal(0x705, frame.Id);
            Assert.Equal(new byte[] { 0x11, 0x22 }, frame.Data);
        }

        [Fact]
        public void SendFrames_ReportsParseBackToTheSameFrames()
        {
            string path = Path.GetTempFileName();
            try
            {
                CANFrame[] sent = new CANFrame[8];
                for (int i = 0; i < sent.Length; i++)
                {
                    sent[i] = new CANFrame(0x600 + i, new byte[] { 0x40, (byte)i, 0x10, 0, 1, 2, 3, 4 });
                }
                // Turning frame 3 into a 29-bit extended ID checks that the extended flag survives
                // the round trip.
                sent[3].Id = 0x1ABCDEF5;
                sent[3].ExtendedId = true;
                using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                {
                    // The FileStream stands in for the device handle, so each report the channel
                    // writes ends up in the file.
                    Usb2CanChannel channel = new Usb2CanChannel(new Usb2CanCollection.DeviceInfo(), stream, new DeviceIdState(), new FirmwareVersionState());
                    Assert.Equal(0, channel.SendFrames(sent));
                }

                // 8 frames of 12-14 bytes do not fit one 65-byte report, so SendFrames writes two.
                byte[] written = File.ReadAllBytes(path);
                // 130 is two reports of 65 bytes.
                Assert.Equal(130, written.Length);
                FrameParser parser = new FrameParser(65, DateTime.Now, null, new DeviceStatusState(), new DeviceIdState(), new FirmwareVersionState(), new AutoResetEvent(false));
                List<CANFrame> received = new List<CANFrame>();
                // The file is split back into 65-byte reports and fed to a single parser in order.
                // This keeps the received frames in the same order as the sent ones.
                for (int offset = 0; offset < written.Length; offset += 65)
                {
                    byte[] report = new byte[65];
                    Array.Copy(written, offset, report, 0, 65);
                    received.AddRange(parser.ParseFrames(report, DriverType.Hid));
                }

                Assert.Equal(sent.Length, received.Count);
                for (int i = 0; i < sent.Length; i++)
                {
                    Assert.Equal(sent[i].Id, received[i].Id);
                    Assert.Equal(sent[i].ExtendedId, received[i].ExtendedId);
                    Assert.Equal(sent[i].Data, received[i].Data);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AdapterClosedAfterAnotherBitRateIsFoundAndOpenedAgain()
        {
            // the CAN stand-in on a link of its own: an adapter whose sensor runs at 250 kbit/s
            string link = Path.Combine(Path.GetTempPath(), "usb2can-" + Guid.NewGuid().ToString("N"));
            string exe = Path.Combine(Path.GetDirectoryName(typeof(CanCSharpTests).Assembly.Location), "usb2can");
            Process standIn = Process.Start(new ProcessStartInfo(exe, "-p " + link + " -b 250") { UseShellExecute = false, RedirectStandardOutput = true });
            standIn.StandardOutput.ReadLine();
            string variable = Environment.GetEnvironmentVariable("USB2CAN_DEVICE");
            Environment.SetEnvironmentVariable("USB2CAN_DEVICE", link);
            try
            {
                uint[] devices;
                // closed after the wrong rate, the adapter leaves no read behind that takes its
                // answer to the next search
                foreach (Baudrate rate in new[] { Baudrate.CAN_BAUDRATE_500K, Baudrate.CAN_BAUDRATE_250K })
                {
                    // Each pass searches again, so the 250K open only succeeds if the 500K close
                    // left nothing behind.
                    Assert.Equal(ErrorCode.ERROR_NONE, Usb2Can.FindUsbDevices(out devices));
                    Assert.Equal(ErrorCode.ERROR_NONE, Usb2Can.OpenUsbDevice(devices[0], rate, (d, f) => { }, (d, e) => { }));
                    Usb2Can.CloseUsbDevice(devices[0]);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("USB2CAN_DEVICE", variable);
                standIn.Kill();
                standIn.WaitForExit();
                File.Delete(link);
            }
        }
    }
}
