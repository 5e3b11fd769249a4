/*
 * Turns raw adapter reports into CANFrame lists and updates shared device state along the way.
 * ParseFrames walks a buffer from index 1, reading a tag byte and then that tag's payload. Tag 0
 * records become frames. The other tags raise errors, set the status, firmware and device ID state
 * objects, or signal the event the constructor received. Those state objects belong to the caller,
 * which reads them after parsing, so one parser must be fed every report of its device in order.
 * For VCP input, a record cut off at the buffer end is kept in pendingBytes and joined to the
 * front of the next buffer.
 */
using Busframes;
using CanCSharp;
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
    internal class FrameParser
    {
        /// <summary>
        /// Report length that sets where parsing of a plain buffer stops; a buffer with joined
        /// pending bytes is parsed further by their count plus one.
        /// </summary>
        private uint bufferLength;

        /// <summary>
        /// Time base handed to every CANFrame this parser creates.
        /// </summary>
        private DateTime baseTime;

        /// <summary>
        /// Receives device error codes from tag 2 records; when it is null those records are
        /// consumed without a callback.
        /// </summary>
        private FrameParser.FrameStatusCallback onError;

        private DeviceStatusState statusState;

        /// <summary>
        /// Filled from tag 9 records: Value is built from four bytes first, then Received is set.
        /// </summary>
        private DeviceIdState deviceId;

        private FirmwareVersionState firmwareVersion;

        /// <summary>
        /// Signalled once for each tag 6 record.
        /// </summary>
        private AutoResetEvent receivedEvent;

        /// <summary>
        /// Tail of a cut-off VCP record, from its 0xFF start byte to the buffer end; null when
        /// nothing is waiting, and joined and cleared at the start of the next call.
        /// </summary>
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
            List<CANFrame> frames = new List<CANFrame>();
            uint recordStart = 0U;
            uint end = this.bufferLength;
            if (this.pendingBytes != null)
            {
                try
                {
                    // Joined layout: index 0 is zero, then the kept bytes, then the new buffer, so
                    // the loop starting at 1 reads the kept record first; with 10 kept bytes and a
                    // 65-byte buffer, joined has 76 bytes and end grows from 65 to 76.
                    byte[] joined = new byte[this.pendingBytes.Length + recBuffer.Length + 1];
                    joined[0] = 0;
                    Array.Copy(this.pendingBytes, 0, joined, 1, this.pendingBytes.Length);
                    Array.Copy(recBuffer, 0, joined, this.pendingBytes.Length + 1, recBuffer.Length);
                    recBuffer = joined;
                    end += (uint)this.pendingBytes.Length + 1U;
                    this.pendingBytes = null;
                }
                catch (Exception)
                {
                }
            }
            try
            {
                // Byte 0 is the report ID, so parsing starts at 1. Each case moves pos to the
                // last byte of its record, and the loop then steps past it.
                for (uint pos = 1U; pos < end; pos += 1U)
                {
                    switch (recBuffer[pos])
                    {
                        case 0:
                            {
                                CANFrame canframe = new CANFrame(this.baseTime);
                                // Bit 3 of the second byte marks a 29-bit ID: byte 1 gives ID bits
                                // 21 to 28, the top three bits of byte 2 give bits 18 to 20, its
                                // low two bits give bits 16 and 17, and bytes 3 and 4 give the low
                                // 16 bits.
                                if ((recBuffer[pos + 2U] & 8) > 0)
                                {
                                    canframe.ExtendedId = true;
                                    canframe.Id = recBuffer[pos + 1U] << 21;
                                    canframe.Id += (recBuffer[pos + 2U] & 224) << 13;
                                    canframe.Id += (recBuffer[pos + 2U] & 3) << 16;
                                    canframe.Id += recBuffer[pos + 3U] << 8;
                                    canframe.Id += recBuffer[pos + 4U];
                                    // The two extra ID bytes are skipped, so the DLC is always
                                    // found at pos + 3 in both layouts.
                                    pos += 2U;
                                }
                                else
                                {
                                    // An 11-bit ID is byte 1 shifted left by three plus the top
                                    // three bits of byte 2; bytes 0x24 and 0x60 give 0x120 + 3 =
                                    // 0x123.
                                    canframe.Id = ((recBuffer[pos + 2U] & 224) >> 5) + (recBuffer[pos + 1U] << 3);
                                    canframe.ExtendedId = false;
                                }
                                uint dlc = recBuffer[pos + 3U];
                                // pos now points at the first data byte.
                                pos += 4U;
                                // A DLC of 0 or above 8 adds no frame, and parsing goes on at the
                                // byte after the DLC.
                                if (dlc > 0U && dlc <= 8U)
                                {
                                    byte[] data = new byte[dlc];
                                    for (uint i = 0U; i < dlc; i += 1U)
                                    {
                                        // This stops at end (bufferLength plus any joined pending
                                        // bytes), so the data bytes of a frame cut off at the
                                        // report end are left as zero.
                                        if (pos >= end)
                                        {
                                            break;
                                        }
                                        data[i] = recBuffer[pos];
                                        pos += 1U;
                                    }
                                    canframe.Data = data;
                                    frames.Add(canframe);
                                }
                                // After the data loop pos is one past the last data byte, and
                                // stepping back lets the loop increment land on the next tag; a
                                // standard frame at pos 1 with DLC 2 has its DLC at 4 and data at
                                // 5 and 6, pos ends at 7, is set to 6, and the next tag is read at
                                // 7.
                                pos -= 1U;
                                break;
                            }
                        case 2:
                            {
                                pos += 1U;
                                // The error byte is passed on added to ErrorCode.ONERROR_NOERRROR,
                                // so a device byte of 0 reports that code itself.
                                int error = recBuffer[pos];
                                if (this.onError != null)
                                {
                                    this.onError(error + ErrorCode.ONERROR_NOERRROR);
                                }
                                break;
                            }
                        case 3:
                            // Tag 3 carries one byte, which is skipped.
                            pos += 1U;
                            break;
                        case 5:
                            // Tag 5 has no payload and only marks the status as received.
                            this.statusState.Received = true;
                            break;
                        case 6:
                            // Tag 6 has no payload; the channel's Heartbeat waits on this event.
                            this.receivedEvent.Set();
                            break;
                        case 7:
                            pos += 1U;
                            // Two bytes, low byte first: 0x68 and 0x00 give 104; pos ends on the
                            // high byte.
                            this.firmwareVersion.Value = Convert.ToUInt32(recBuffer[pos] + (recBuffer[pos + 1U] << 8));
                            this.firmwareVersion.Received = true;
                            pos += 1U;
                            break;
                        case 9:
                            {
                                // Tag 9 is followed by four ID bytes, low byte first; pos moves
                                // past the tag and ends on the last ID byte.
                                if (recBuffer[pos++] == 9)
                                {
                                    this.deviceId.Value = recBuffer[pos++];
                                    this.deviceId.Value += Convert.ToUInt32(recBuffer[pos++] << 8);
                                    this.deviceId.Value += Convert.ToUInt32(recBuffer[pos++] << 16);
                                    this.deviceId.Value += Convert.ToUInt32(recBuffer[pos] << 24);
                                    this.deviceId.Received = true;
                                }
                                break;
                            }
                        case 255:
                            {
                                if (driverVersion == DriverType.Hid)
                                {
                                    // For HID, 0xFF ends the report and the rest is padding. VCP
                                    // streams end only on a double 0xFF, and otherwise recordStart
                                    // remembers where a record started.
                                    pos = this.bufferLength;
                                }
                                else
                                {
                                    try
                                    {
                                        if (recBuffer[pos + 1U] == byte.MaxValue)
                                        {
                                            pos = end;
                                        }
                                        else
                                        {
                                            recordStart = pos;
                                            pos += 1U;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // A 0xFF as the array's last byte makes the look-ahead
                                        // throw; it is caught here and ends the loop, so no
                                        // pending bytes are kept for it.
                                        pos = end;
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
                // recordStart onward are kept and joined to the next buffer.
                if (driverVersion == DriverType.Vcp)
                {
                    try
                    {
                        // The kept bytes run from recordStart to the end of the array; if no
                        // single 0xFF was seen, recordStart is still 0 and the whole buffer is
                        // kept, report byte included.
                        this.pendingBytes = new byte[recBuffer.Length - recordStart];
                        Array.Copy(recBuffer, recordStart, this.pendingBytes, 0L, recBuffer.Length - recordStart);
                    }
                    catch (Exception)
                    {
                        this.pendingBytes = null;
                    }
                }
            }
            return frames;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] CreateFilledBuffer(int number, byte value)
        {
            // Returns number bytes, all equal to value; for value 0 the loop is skipped because a
            // new array is already zero, and a negative number throws from the allocation.
            byte[] buffer = new byte[number];
            if (value != 0)
            {
                for (int i = 0; i < number; i++)
                {
                    buffer[i] = value;
                }
            }
            return buffer;
        }

        /// <summary>
        /// Callback type for onError; receives the offset code built in the tag 2 case.
        /// </summary>
        public delegate void FrameStatusCallback(int err);
    }
}
