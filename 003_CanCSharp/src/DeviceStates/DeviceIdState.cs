namespace DeviceIdentity
{
    /// <summary>
    /// Adapter ID from the reply to command 9, written by FrameParser and polled by the channel.
    /// </summary>
    class DeviceIdState
    {
        public bool Received = false;
        public uint Value = default(uint);
    }
}
