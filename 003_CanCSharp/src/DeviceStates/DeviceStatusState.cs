namespace DeviceStatus
{
    /// <summary>
    /// Set by FrameParser when the adapter sends its status record (tag 5).
    /// </summary>
    class DeviceStatusState
    {
        public bool Received = false;
    }
}
