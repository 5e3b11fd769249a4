using System;

namespace Busframes
{
    /// <summary>
    /// One CAN frame as sent and received through the adapter. Data is kept as given, so a
    /// caller can fill the array after the frame is made; Dlc is its length.
    /// </summary>
    public class CANFrame
    {
        public int Id;

        public bool ExtendedId;

        public byte[] Data;

        /// <summary>
        /// Time since the channel's base time when the frame was parsed; zero for frames made to
        /// be sent.
        /// </summary>
        public TimeSpan TimeStamp;

        public CANFrame(DateTime baseTime)
        {
            this.TimeStamp = DateTime.Now - baseTime;
        }

        public CANFrame(int id, byte[] data)
        {
            this.Id = id;
            this.Data = data;
        }

        public byte Dlc
        {
            get { return (byte)(this.Data == null ? 0 : this.Data.Length); }
        }
    }
}
