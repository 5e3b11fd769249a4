using Busframes;
using DeviceIdentity;
using DeviceStatus;
using DriverTypes;
using FirmwareInfo;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace CanFrameParsing
{
    /// <summary>
    /// Turns received reports into CAN frames and writes the device ID, firmware version, status
    /// and heartbeat replies into state objects that it shares with the channel.
    /// </summary>
    internal class FrameParser
    {
        private uint bufferLength;

        private DateTime baseTime;

        private FrameParser.FrameStatusCallback onError;

        private DeviceStatusState statusState;

        private DeviceIdState deviceId;

        private FirmwareVersionState firmwareVersion;

        private AutoResetEvent receivedEvent;

        private byte[] pendingBytes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameParser(uint bufferLength, DateTime baseTime, FrameStatusCallback onError, DeviceStatusState statusState, DeviceIdState deviceId, FirmwareVersionState firmwareVersion, AutoResetEvent receivedEvent)
        {
            this.bufferLength = bufferLength;
            this.baseTime = baseTime;
            this.onError = onError;
            this.statusState = statusState;
            this.deviceId = deviceId;
            this.firmwareVersion = firmwareVersion;
            this.receivedEvent = receivedEvent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CANFrame> ParseFrames(byte[] recBuffer, DriverType driverVersion)
        {
            List<CANFrame> list = new List<CANFrame>();
            uint num = 0U;
            uint end = this.bufferLength;
            // Only the VCP path fills pendingBytes. It is the tail of a record cut off at the end
            // of the last read, which is joined to the front of this buffer.
            bool flag = this.pendingBytes != null;
            if (flag)
            {
                try
                {
                    byte[] array = new byte[this.pendingBytes.Length + recBuffer.Length + 1];
                    array[0] = 0;
                    Array.Copy(this.pendingBytes, 0, array, 1, this.pendingBytes.Length);
                    Array.Copy(recBuffer, 0, array, this.pendingBytes.Length + 1, recBuffer.Length);
                    recBuffer = array;
                    end += (uint)this.pendingBytes.Length + 1U;
                    this.pendingBytes = null;
                }
                catch (Exception)
                {
                }
            }
            try
            {
                // Byte 0 is the report ID, so parsing starts at 1. Each case moves num2 to the
                // last byte of its record, and the loop then steps past it.
                for (uint num2 = 1U; num2 < end; num2 += 1U)
                {
                    switch (recBuffer[num2])
                    {
                        case 0:
                            {
                                CANFrame canframe = new CANFrame(this.baseTime);
                                // Bit 0x08 of the second ID byte is the extended flag set by
                                // SendFrames. The shifts below undo the same bit layout.
                                bool flag2 = (recBuffer[num2 + 2U] & 8) > 0;
                                if (flag2)
                                {
                                    canframe.ExtendedId = true;
                                    canframe.Id = recBuffer[num2 + 1U] << 21;
                                    canframe.Id += (recBuffer[num2 + 2U] & 224) << 13;
                                    canframe.Id += (recBuffer[num2 + 2U] & 3) << 16;
                                    canframe.Id += recBuffer[num2 + 3U] << 8;
                                    canframe.Id += recBuffer[num2 + 4U];
                                    // The two extra ID bytes are skipped, so the DLC is always
                                    // found at num2 + 3 in both layouts.
                                    num2 += 2U;
                                }
                                else
                                {
                                    canframe.Id = ((recBuffer[num2 + 2U] & 224) >> 5) + (recBuffer[num2 + 1U] << 3);
                                    canframe.ExtendedId = false;
                                }
                                uint num4 = recBuffer[num2 + 3U];
                                num2 += 4U;
                                // A DLC of 0 or above 8 gives no frame, but its record is still
                                // skipped.
                                bool flag3 = num4 > 0U && num4 <= 8U;
                                if (flag3)
                                {
                                    byte[] array2 = new byte[num4];
                                    for (uint num5 = 0U; num5 < num4; num5 += 1U)
                                    {
                                        // This stops at end (bufferLength plus any joined pending
                                        // bytes), so the data bytes of a frame cut off at the
                                        // report end are left as zero.
                                        bool flag4 = num2 >= end;
                                        if (flag4)
                                        {
                                            break;
                                        }
                                        array2[num5] = recBuffer[num2];
                                        num2 += 1U;
                                    }
                                    canframe.Data = array2;
                                    list.Add(canframe);
                                }
                                // Steps back one byte, because the loop's own increment moves on
                                // to the next tag.
                                num2 -= 1U;
                                break;
                            }
                        case 2:
                            {
                                num2 += 1U;
                                int error = recBuffer[num2];
                                bool flag5 = this.onError != null;
                                if (flag5)
                                {
                                    // The device error byte is moved into its own code range, so
                                    // driver codes and device codes do not overlap.
                                    this.onError(error + 256 + 251658240);
                                }
                                break;
                            }
                        case 3:
                            num2 += 1U;
                            break;
                        case 5:
                            this.statusState.Received = true;
                            break;
                        case 6:
                            this.receivedEvent.Set();
                            break;
                        case 7:
                            num2 += 1U;
                            // The firmware version is two bytes, low byte first. For example, 0x68
                            // then 0x00 gives 104.
                            this.firmwareVersion.Value = Convert.ToUInt32(recBuffer[num2] + (recBuffer[num2 + 1U] << 8));
                            this.firmwareVersion.Received = true;
                            num2 += 1U;
                            break;
                        case 9:
                            {
                                // This reads the tag byte itself, which is always 9 in this case,
                                // and then moves past it. The four ID bytes after it are low byte
                                // first.
                                bool flag6 = recBuffer[num2++] == 9;
                                if (flag6)
                                {
                                    this.deviceId.Value = recBuffer[num2++];
                                    this.deviceId.Value += Convert.ToUInt32(recBuffer[num2++] << 8);
                                    this.deviceId.Value += Convert.ToUInt32(recBuffer[num2++] << 16);
                                    this.deviceId.Value += Convert.ToUInt32(recBuffer[num2] << 24);
                                    this.deviceId.Received = true;
                                }
                                break;
                            }
                        case 255:
                            {
                                bool flag7 = driverVersion == DriverType.Hid;
                                if (flag7)
                                {
                                    // For HID, 0xFF ends the report and the rest is padding. VCP
                                    // streams end only on a double 0xFF, and otherwise num
                                    // remembers where a record started.
                                    num2 = this.bufferLength;
                                }
                                else
                                {
                                    try
                                    {
                                        bool flag8 = recBuffer[num2 + 1U] == byte.MaxValue;
                                        if (flag8)
                                        {
                                            num2 = end;
                                        }
                                        else
                                        {
                                            num = num2;
                                            num2 += 1U;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        num2 = end;
                                    }
                                }
                                break;
                            }
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                // A read past the end of the buffer means a VCP record was cut off. Its bytes from
                // num onward are kept and joined to the next buffer.
                bool flag9 = driverVersion == DriverType.Vcp;
                if (flag9)
                {
                    try
                    {
                        this.pendingBytes = new byte[recBuffer.Length - (long)num];
                        Array.Copy(recBuffer, (long)num, this.pendingBytes, 0L, recBuffer.Length - (long)num);
                    }
                    catch (Exception)
                    {
                        this.pendingBytes = null;
                    }
                }
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] CreateFilledBuffer(int number, byte value)
        {
            byte[] array = new byte[number];
            bool flag = value != 0;
            if (flag)
            {
                for (int num = 0; num < number; num++)
                {
                    array[num] = value;
                }
            }
            return array;
        }

        public delegate void FrameStatusCallback(int err);
    }
}
