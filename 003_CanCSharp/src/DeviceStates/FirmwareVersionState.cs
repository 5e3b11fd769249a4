namespace FirmwareInfo
{
    /// <summary>
    /// Adapter firmware version from the reply to command 7, written by FrameParser and polled by
    /// the channel.
    /// </summary>
    class FirmwareVersionState
    {
        public bool Received = false;
        public uint Value = default(uint);
    }
}
