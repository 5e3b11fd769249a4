/*
 * Drives one HID CAN adapter over a stream of 65-byte reports. The constructor takes an already
 * opened stream and wires a FrameParser to this object's device ID, firmware and status state, its
 * heartbeat event and RaiseError. Open checks the firmware, reopens the device if Close dropped
 * the stream, sends the bit rate and starts a chain of asynchronous reads. Each completed read
 * starts the next one and hands its report to the parser, whose frames go to the receive callback
 * and whose state changes feed GetDeviceId, GetFirmwareVersion and Heartbeat. SendFrames packs
 * frames into reports, and Close ends the read chain and releases the handle.
 */
using Busframes;
using CanCSharp;
using CanFrameParsing;
using DeviceIdentity;
using DeviceStatus;
using DriverTypes;
using FirmwareInfo;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Usb2CanDevices;
using CanCSharp.Usb2CanCSharp;

namespace Usb2CanHidDriver
{
    public class Usb2CanChannel
    {
        /// <summary>
        /// One report ID byte followed by 64 payload bytes; every read and write uses exactly this
        /// length.
        /// </summary>
        private const int ReportLength = 65;

        /// <summary>
        /// Held while OnReadCompleted queues a receive callback.
        /// </summary>
        private Mutex receiveMutex;

        /// <summary>
        /// Lets calls to onError run one at a time, whichever thread raises them.
        /// </summary>
        private Mutex errorMutex;

        private Usb2CanCollection.DeviceInfo deviceInfo;

        /// <summary>
        /// Raw handle of the stream, compared with Usb2CanCollection.InvalidHandleValue before
        /// opening, writing and closing.
        /// </summary>
        private IntPtr deviceHandle;

        /// <summary>
        /// Set to null by Close; OnReadCompleted treats null as closed, and Open treats it as
        /// needing a reopen.
        /// </summary>
        private FileStream deviceStream;

        /// <summary>
        /// Reused for every outgoing report, so Open and SendFrames must not run at the same time
        /// on one channel.
        /// </summary>
        private byte[] sendBuffer;

        /// <summary>
        /// Used only by the synchronous reads in Open; the asynchronous chain gets a new buffer for
        /// each read.
        /// </summary>
        private byte[] receiveBuffer;

        /// <summary>
        /// True from a successful Open until Close; a second Open is refused while it is set.
        /// </summary>
        private bool isOpen;

        /// <summary>
        /// Latest read started by BeginAsyncRead, checked by Close to see whether one is still
        /// waiting.
        /// </summary>
        private IAsyncResult pendingRead;

        private DateTime baseTime;

        /// <summary>
        /// Set by the parser when a heartbeat answer arrives, and waited on by Heartbeat.
        /// </summary>
        private AutoResetEvent heartbeatEvent;

        private OnReceivceEventHandler onReceive;

        private OnErrorEventHandler onError;

        /// <summary>
        /// Used as the FileStream buffer size when Open reopens the device.
        /// </summary>
        private short inputReportLength;

        private FrameParser frameParser;

        private DeviceStatusState deviceStatus;

        /// <summary>
        /// Passed in with values already received; the parser overwrites them when new replies
        /// arrive.
        /// </summary>
        private DeviceIdState deviceId;

        private FirmwareVersionState firmwareVersion;

        /// <summary>
        /// Takes an adapter that Usb2CanCollection has already opened and identified: the stream
        /// stays open, so Open only sets the bit rate and starts reading.
        /// </summary>
        internal Usb2CanChannel(Usb2CanCollection.DeviceInfo deviceInfo, FileStream deviceStream, DeviceIdState deviceId, FirmwareVersionState firmwareVersion)
        {
            this.deviceInfo = deviceInfo;
            this.deviceStream = deviceStream;
            // The raw handle lets the other methods detect an invalid device by comparing it with
            // InvalidHandleValue.
            this.deviceHandle = deviceStream.SafeFileHandle.DangerousGetHandle();
            this.inputReportLength = Usb2CanChannel.ReportLength;
            this.sendBuffer = new byte[Usb2CanChannel.ReportLength];
            this.receiveBuffer = new byte[Usb2CanChannel.ReportLength];
            this.receiveMutex = new Mutex();
            this.errorMutex = new Mutex();
            this.baseTime = DateTime.Now;
            this.heartbeatEvent = new AutoResetEvent(false);
            this.deviceStatus = new DeviceStatusState();
            this.deviceId = deviceId;
            this.firmwareVersion = firmwareVersion;
            // RaiseError and the three state objects are passed by reference, so errors and
            // replies parsed on any read reach this channel's callback and fields.
            this.frameParser = new FrameParser(Usb2CanChannel.ReportLength, this.baseTime, this.RaiseError, this.deviceStatus, this.deviceId, this.firmwareVersion, this.heartbeatEvent);
        }

        [DllImport("kernel32.dll", EntryPoint = "CreateFile", SetLastError = true)]
        protected internal static extern IntPtr CreateFile([MarshalAs(UnmanagedType.LPStr)] string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        protected internal static extern bool CloseHandle(IntPtr handle);

        [DllImport("hid.dll", EntryPoint = "HidP_GetCaps", SetLastError = true)]
        protected internal static extern int HidP_GetCaps(IntPtr preparsedData, out HidCapabilities capabilities);

        [DllImport("hid.dll", EntryPoint = "HidD_GetPreparsedData", SetLastError = true)]
        protected internal static extern bool HidD_GetPreparsedData(IntPtr device, out IntPtr preparsedData);

        [DllImport("hid.dll", EntryPoint = "HidD_SetNumInputBuffers", SetLastError = true)]
        protected internal static extern bool HidD_SetNumInputBuffers(IntPtr device, uint numberBuffers);

        /// <summary>
        /// Raised with the device ID and ONERROR_DEVICE_NOT_CONNECTED when the read chain fails,
        /// after onError has been told.
        /// </summary>
        public event ChannelEventHandler ErrorOccurred;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDeviceId(out uint id)
        {
            id = 0U;
            // Received is set only by the parser on a tag 9 reply, so until then the ID stays 0
            // and ERROR_NOT_SUPPORTED is returned.
            if (this.deviceId.Received)
            {
                id = this.deviceId.Value;
            }
            else
            {
                return ErrorCode.ERROR_NOT_SUPPORTED;
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Open(Baudrate baudrate, OnReceivceEventHandler onReceiveCallback, OnErrorEventHandler onErrorCallback)
        {
            int result;
            // Checks run in order (already open, invalid handle, unknown or old firmware), and the
            // first that fails gives the result.
            if (this.isOpen)
            {
                result = ErrorCode.OPENDEVICE_DEVICE_ALREADY_OPEN;
            }
            else
            {
                if (this.deviceHandle == Usb2CanCollection.InvalidHandleValue)
                {
                    result = ErrorCode.OPENDEVICE_ERROR_OPENING_DEVICE;
                }
                else
                {
                    // Firmware below 104 is refused.
                    if (!this.firmwareVersion.Received || this.firmwareVersion.Value < Usb2Can.CAN_MIN_SUPPORTED_FIRMWARE_VERSION)
                    {
                        result = ErrorCode.OPENDEVICE_UNSUPPORTED_FIRMWARE_VERSION;
                    }
                    else
                    {
                        // The stream is null only after Close; the first Open uses the stream
                        // given to the constructor and skips this block.
                        if (this.deviceStream == null)
                        {
                            // GENERIC_READ | GENERIC_WRITE, shared read and write, OPEN_EXISTING
                            // and FILE_FLAG_OVERLAPPED; the overlapped flag matches the
                            // asynchronous FileStream made below.
                            this.deviceHandle = Usb2CanChannel.CreateFile(this.deviceInfo.DevicePath, 3221225472U, 3U, IntPtr.Zero, 3U, 1073741824U, IntPtr.Zero);
                            // Asks the HID driver to queue up to 256 input reports, so reports
                            // arriving between reads are kept.
                            Usb2CanChannel.HidD_SetNumInputBuffers(this.deviceHandle, 256U);
                            if (this.deviceHandle != Usb2CanCollection.InvalidHandleValue)
                            {
                                // Clearing both flags makes the loop below wait for fresh replies;
                                // the old ID is kept to compare with.
                                this.deviceId.Received = false;
                                this.firmwareVersion.Received = false;
                                uint previousDeviceId = this.deviceId.Value;
                                // ownsHandle is false, so disposing this stream leaves the
                                // CreateFile handle open.
                                this.deviceStream = new FileStream(new SafeFileHandle(this.deviceHandle, false), FileAccess.ReadWrite, (int)this.inputReportLength, true);
                                // One report asks for both the device ID (tag 9) and the firmware
                                // version (tag 7), ended by 0xFF.
                                this.sendBuffer[0] = 0;
                                this.sendBuffer[1] = 9;
                                this.sendBuffer[2] = 0;
                                this.sendBuffer[3] = 7;
                                this.sendBuffer[4] = byte.MaxValue;
                                this.deviceStream.Write(this.sendBuffer, 0, Usb2CanChannel.ReportLength);
                                // Both replies must arrive within 2 seconds, as in the device search;
                                // a device that does not answer is closed and the open fails.
                                DateTime end = DateTime.Now.AddMilliseconds(2000);
                                while (!this.deviceId.Received || !this.firmwareVersion.Received)
                                {
                                    IAsyncResult read = this.deviceStream.BeginRead(this.receiveBuffer, 0, Usb2CanChannel.ReportLength, null, null);
                                    // The wait gets the time left until the deadline, clamped at
                                    // zero, so a late reply fails at once rather than passing a
                                    // negative timeout.
                                    if (!read.AsyncWaitHandle.WaitOne((int)Math.Max(0, (end - DateTime.Now).TotalMilliseconds)))
                                    {
                                        this.Close();
                                        return ErrorCode.OPENDEVICE_ERROR_OPENING_DEVICE;
                                    }
                                    this.deviceStream.EndRead(read);
                                    // Parsing fills deviceId and firmwareVersion through the
                                    // shared state objects; the returned frames are dropped here.
                                    this.frameParser.ParseFrames(this.receiveBuffer, DriverType.Hid);
                                }
                                // A different ID means another adapter now sits at this device
                                // path, so the open is refused.
                                if (previousDeviceId != this.deviceId.Value)
                                {
                                    this.Close();
                                    return ErrorCode.OPENDEVICE_ERROR_OPENING_DEVICE;
                                }
                            }
                            else
                            {
                                return ErrorCode.OPENDEVICE_ERROR_OPENING_DEVICE;
                            }
                        }
                        this.isOpen = true;
                        this.onReceive = onReceiveCallback;
                        this.onError = onErrorCallback;
                        this.sendBuffer.Initialize();
                        // Bit rate report: tag 3, the Baudrate value as one byte, then 0xFF.
                        this.sendBuffer[1] = 3;
                        this.sendBuffer[2] = (byte)baudrate;
                        this.sendBuffer[3] = byte.MaxValue;
                        try
                        {
                            this.deviceStream.Write(this.sendBuffer, 0, Usb2CanChannel.ReportLength);
                            // The read chain starts only after the bit rate has been written.
                            this.BeginAsyncRead();
                        }
                        catch (Exception)
                        {
                            return ErrorCode.OPENDEVICE_ERROR_OPENING_DEVICE;
                        }
                        result = 0;
                    }
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeginAsyncRead()
        {
            // A fresh buffer per read lets one report still be parsed while the next read fills
            // another; the buffer travels as the read's AsyncState.
            byte[] buffer = new byte[Usb2CanChannel.ReportLength];
            if (this.deviceStream != null)
            {
                this.pendingRead = this.deviceStream.BeginRead(buffer, 0, Usb2CanChannel.ReportLength, new AsyncCallback(this.OnReadCompleted), buffer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnReadCompleted(IAsyncResult result)
        {
            byte[] buffer = (byte[])result.AsyncState;
            try
            {
                // A null stream means Close has run; returning without a new read ends the chain.
                if (this.deviceStream != null)
                {
                    this.deviceStream.EndRead(result);
                }
                else
                {
                    return;
                }
                // The next read starts before parsing, so a read is waiting while frames are
                // handled.
                this.BeginAsyncRead();
                List<CANFrame> frames = this.frameParser.ParseFrames(buffer, DriverType.Hid);
                if (frames.Count > 0 && this.onReceive != null)
                {
                    this.receiveMutex.WaitOne();
                    // BeginInvoke queues the callback asynchronously, so this thread goes back to
                    // reading without waiting for it; the mutex covers only the queueing.
                    this.onReceive.BeginInvoke(this.deviceId.Value, frames, null, null);
                    this.receiveMutex.ReleaseMutex();
                }
            }
            catch (Exception)
            {
                // Any failure here, such as EndRead on a removed device, is reported as not
                // connected to both callbacks, and then the channel is closed.
                this.RaiseError(ErrorCode.ONERROR_DEVICE_NOT_CONNECTED);
                if (this.ErrorOccurred != null)
                {
                    this.ErrorOccurred(this.deviceId.Value, ErrorCode.ONERROR_DEVICE_NOT_CONNECTED);
                }
                this.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RaiseError(int error)
        {
            if (this.onError != null)
            {
                this.errorMutex.WaitOne();
                this.onError(this.deviceId.Value, error);
                this.errorMutex.ReleaseMutex();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Close()
        {
            try
            {
                if (this.deviceHandle == Usb2CanCollection.InvalidHandleValue)
                {
                    return ErrorCode.CLOSEDEVICE_ERROR_CLOSING_DEVICE;
                }
                // Clearing deviceStream first makes a read completing during Close return without
                // starting another.
                this.isOpen = false;
                FileStream stream = this.deviceStream;
                this.deviceStream = null;
                // On Linux closing the device file does not end a read pending on it, and that read
                // would take the device's next report, meant for whoever opens it next. The answer
                // to a heartbeat request ends it first; with the stream gone no read follows.
                if (this.pendingRead != null && !this.pendingRead.IsCompleted)
                {
                    byte[] request = new byte[Usb2CanChannel.ReportLength];
                    request[1] = 6;
                    request[2] = byte.MaxValue;
                    stream.Write(request, 0, Usb2CanChannel.ReportLength);
                    // Close goes on after 2.5 seconds even if the read has not ended.
                    this.pendingRead.AsyncWaitHandle.WaitOne(2500);
                }
                // A stream that Open made over its own CreateFile handle does not own it, so
                // CloseHandle releases that handle once. The stream from Usb2CanCollection owns
                // its file and closes it itself.
                stream.Close();
                stream.Dispose();
                Usb2CanChannel.CloseHandle(this.deviceHandle);
            }
            catch (Exception)
            {
                // A second Close finds the stream null; the resulting exception lands here and
                // this error code is returned.
                return ErrorCode.CLOSEDEVICE_ERROR_CLOSING_DEVICE;
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SendFrames(CANFrame[] frames)
        {
            try
            {
                this.sendBuffer.Initialize();
                uint index = 1U;
                for (uint frameIndex = 0U; frameIndex < frames.Length; frameIndex++)
                {
                    // Record layout matches the parser's tag 0 case: tag, two or four ID bytes,
                    // DLC, then data.
                    this.sendBuffer[index++] = 0;
                    if (frames[frameIndex].ExtendedId)
                    {
                        this.sendBuffer[index++] = Convert.ToByte(frames[frameIndex].Id >> 21 & 255);
                        // Extended ID: the first byte holds bits 21 to 28, the next holds bits 18
                        // to 20 in its top three bits plus the flag 8 and bits 16 and 17, then
                        // come bits 8 to 15 and 0 to 7.
                        this.sendBuffer[index] = Convert.ToByte(frames[frameIndex].Id >> 13 & 224);
                        this.sendBuffer[index] += 8;
                        this.sendBuffer[index++] += Convert.ToByte(frames[frameIndex].Id >> 16 & 3);
                        this.sendBuffer[index++] = Convert.ToByte(frames[frameIndex].Id >> 8 & 255);
                        this.sendBuffer[index++] = Convert.ToByte(frames[frameIndex].Id & 255);
                    }
                    else
                    {
                        // Bits 3 to 10, then bits 0 to 2 in the top three bits; ID 0x123 becomes
                        // 0x24 and 0x60.
                        this.sendBuffer[index++] = Convert.ToByte(frames[frameIndex].Id >> 3 & 255);
                        this.sendBuffer[index++] = Convert.ToByte((frames[frameIndex].Id & 7) << 5);
                    }
                    this.sendBuffer[index++] = frames[frameIndex].Dlc;
                    // Data is read up to Dlc, so an array shorter than Dlc throws and the whole
                    // call returns the send error.
                    for (uint dataIndex = 0U; dataIndex < frames[frameIndex].Dlc; dataIndex++)
                    {
                        this.sendBuffer[index++] = frames[frameIndex].Data[dataIndex];
                    }
                    // One byte is held back for the 0xFF terminator; after one standard frame with
                    // 8 data bytes, index is 13 and 51 bytes are free.
                    uint freeBytes = (uint)Usb2CanChannel.ReportLength - index - 1U;
                    if (frameIndex + 1U < frames.Length)
                    {
                        // The next frame needs its tag, two ID bytes and DLC (4), two more for an
                        // extended ID, plus its data; a full extended frame needs 14.
                        uint neededBytes = 4U;
                        if (frames[frameIndex + 1U].ExtendedId)
                        {
                            neededBytes += 2U;
                        }
                        neededBytes += frames[frameIndex + 1U].Dlc;
                        if (freeBytes < neededBytes)
                        {
                            // When the next frame does not fit, the current report is closed with
                            // 0xFF and written, and packing restarts at index 1.
                            this.sendBuffer[index] = byte.MaxValue;
                            int writeResult = this.WriteSendBuffer();
                            if (writeResult == 0)
                            {
                                this.sendBuffer.Initialize();
                                index = 1U;
                            }
                        }
                    }
                }
                // The last report is always written, so an empty array sends a report holding only
                // the terminator.
                this.sendBuffer[index] = byte.MaxValue;
                return this.WriteSendBuffer();
            }
            catch (Exception)
            {
                return ErrorCode.SENDCANFRAMES_ERROR_SENDING_FRAMES;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int WriteSendBuffer()
        {
            if (this.deviceHandle == Usb2CanCollection.InvalidHandleValue)
            {
                return ErrorCode.SENDCANFRAMES_ERROR_SENDING_FRAMES;
            }
            // Writes the full report length, however many bytes were packed.
            this.deviceStream.Write(this.sendBuffer, 0, Usb2CanChannel.ReportLength);
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetFirmwareVersion(out uint version)
        {
            version = 0U;
            // As with GetDeviceId, the value is the one the parser stored from a tag 7 reply.
            if (this.firmwareVersion.Received)
            {
                version = this.firmwareVersion.Value;
            }
            else
            {
                return ErrorCode.GETDEVICEVERSION_ERROR_READING_DEVICE_VERSION;
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSerialNumber(out string serialNumber)
        {
            // Gives an empty string with success code 0.
            serialNumber = "";
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Heartbeat()
        {
            byte[] buffer = new byte[Usb2CanChannel.ReportLength];
            buffer[0] = 0;
            // Tag 6 requests the heartbeat answer that the parser's tag 6 case signals.
            buffer[1] = 6;
            buffer[2] = byte.MaxValue;
            try
            {
                this.deviceStream.Write(buffer, 0, Usb2CanChannel.ReportLength);
                // Waits up to 2.5 seconds for the read chain to parse the answer; without a
                // running read chain nothing sets the event.
                bool answered = this.heartbeatEvent.WaitOne(2500);
                // Clears a signal that came after the wait ended, so a later call waits for its
                // own answer.
                this.heartbeatEvent.Reset();
                if (!answered)
                {
                    return ErrorCode.ERROR_RESETING_DEVICE;
                }
            }
            catch (Exception)
            {
                // A null stream or a failed write ends here.
                return ErrorCode.ERROR_RESETING_DEVICE;
            }
            return 0;
        }

        /// <summary>
        /// Managed layout of the HIDP_CAPS structure filled by HidP_GetCaps; Reserved is 17 shorts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        protected internal struct HidCapabilities
        {
            public short Usage;
            public short UsagePage;
            public short InputReportByteLength;
            public short OutputReportByteLength;
            public short FeatureReportByteLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public short[] Reserved;
            public short NumberLinkCollectionNodes;
            public short NumberInputButtonCaps;
            public short NumberInputValueCaps;
            public short NumberInputDataIndices;
            public short NumberOutputButtonCaps;
            public short NumberOutputValueCaps;
            public short NumberOutputDataIndices;
            public short NumberFeatureButtonCaps;
            public short NumberFeatureValueCaps;
            public short NumberFeatureDataIndices;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        protected internal struct HidDeviceAttributes
        {
            public uint Size;
            public uint VendorId;
            public uint ProductId;
            public uint VersionNumber;
            public IntPtr Reserved;
        }

        /// <summary>
        /// Signature for ErrorOccurred: device ID and error code.
        /// </summary>
        public delegate void ChannelEventHandler(uint device, int error);
    }
}
