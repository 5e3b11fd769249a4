namespace DriverTypes
{
    /// <summary>
    /// How reports reach FrameParser: HID reports end at the first 0xFF, a VCP byte stream only
    /// at a double 0xFF.
    /// </summary>
    public enum DriverType
    {
        Hid,
        Vcp
    }
}
