using System;
using System.Text;
using ElroVio;

public partial class CHTComLib
{
    #region public functions detecting HID devices
    /// <summary>
    /// returns the device name of the device index = DevIdx
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> device name of the device </returns>
    public string GetDeviceName(short DevIdx)
    {
        string sRetval = "";
        byte[] strName = new byte[31];

        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (sRetval);
        }
        // The check uses <, so DevIdx equal to the array length gets past it. For a valid index
        // the later check against _DeviceCounter is the one that decides.
        if (_Device.Length < DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (sRetval);
        }
        // _DeviceCounter is the number of detected devices, and indices at or above it are
        // reported as out of range rather than as no device.
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (sRetval);
        }

        // Only a slot marked valid is read. For any other slot the method returns an empty string
        // while _LastError stays 0, so the caller can't tell it apart from a device with an empty
        // name.
        if (_Device[DevIdx].kzValid == 1)
        {
            strName[0] = _Device[DevIdx].Name1;
            strName[1] = _Device[DevIdx].Name2;
            strName[2] = _Device[DevIdx].Name3;
            strName[3] = _Device[DevIdx].Name4;
            strName[4] = _Device[DevIdx].Name5;
            strName[5] = _Device[DevIdx].Name6;
            strName[6] = _Device[DevIdx].Name7;
            strName[7] = _Device[DevIdx].Name8;
            strName[8] = _Device[DevIdx].Name9;
            strName[9] = _Device[DevIdx].Name10;
            strName[10] = _Device[DevIdx].Name11;
            strName[11] = _Device[DevIdx].Name12;
            strName[12] = _Device[DevIdx].Name13;
            strName[13] = _Device[DevIdx].Name14;
            strName[14] = _Device[DevIdx].Name15;
            strName[15] = _Device[DevIdx].Name16;
            strName[MAX_FRQ_PER_DEV] = _Device[DevIdx].Name17;
            strName[17] = _Device[DevIdx].Name18;
            strName[18] = _Device[DevIdx].Name19;
            strName[19] = _Device[DevIdx].Name20;
            strName[20] = _Device[DevIdx].Name21;
            strName[21] = _Device[DevIdx].Name22;
            strName[22] = _Device[DevIdx].Name23;
            strName[23] = _Device[DevIdx].Name24;
            strName[24] = _Device[DevIdx].Name25;
            strName[25] = _Device[DevIdx].Name26;
            strName[26] = _Device[DevIdx].Name27;
            strName[27] = _Device[DevIdx].Name28;
            strName[28] = _Device[DevIdx].Name29;
            strName[29] = _Device[DevIdx].Name30;
            strName[30] = _Device[DevIdx].Name31;

            // Code page 0 asks for the system default ANSI code page, so the decoded name depends
            // on the machine the library runs on. The name fields are taken as single bytes in
            // that code page.
            Encoding enc = Encoding.GetEncoding(0);
            sRetval = enc.GetString(strName);

            // The name field is fixed at 31 bytes and padded with zeros. Everything from the first
            // zero on is cut off, so a name of "ABC" followed by 28 zero bytes returns "ABC".
            int idx = sRetval.IndexOf('\x00');
            if (idx >= 0)
                sRetval = sRetval.Substring(0, idx);

        }
        return (sRetval);
    }

    /// <summary>
    /// returns the firmware version of the device with the device index = DevIdx
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> version string </returns>
    public string GetDeviceVersion(short DevIdx)
    {
        string sRetVal = "";
        int version;
        int sub_version;
        char letter;

        _LastError = 0;
        if (_Device == null)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (sRetVal);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (sRetVal);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (sRetVal);
        }

        if (_Device[DevIdx].kzValid == 1)
        {
            // VersionsNo packs the major number above the low four bits and the minor number in
            // the low four bits. For example 0x23 gives version 2 and sub version 3, so the text
            // is "2.3". The sub version can only be 0 to 15.
            version = (int)(_Device[DevIdx].VersionsNo >> 4);
            sub_version = (int)(_Device[DevIdx].VersionsNo & 0x0000000F);
            letter = (char)_Device[DevIdx].VersionsLetter;
            sRetVal = version.ToString() + "." + sub_version.ToString();
            // A zero letter means no letter at all. Any other value is appended, so 0x23 with the
            // letter 'b' gives "2.3b".
            if (letter != '\x00')
                sRetVal = sRetVal + letter.ToString();
        }

        return (sRetVal);
    }

    /// <summary>
    /// returns the maximum number of events which can be buffered in the device
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> number of events </returns>
    public int GetDeviceMaxMemory(short DevIdx)
    {
        // requested event buffer size
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (_LastError);
        }
        if (_Device[DevIdx].kzValid == 1)
        {
            // On success the raw count is returned. On failure the method returns the error code
            // instead, so callers must check _LastError to tell an error from a real count.
            return (_Device[DevIdx].MaxMem);
        }
        _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        return (_LastError);
    }

    /// <summary>
    /// returns the number of analog input channels in the device
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> number of channels </returns>
    public int GetDeviceAD(short DevIdx)
    {
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (_LastError);
        }
        if (_Device[DevIdx].kzValid == 1)
        {
            return (_Device[DevIdx].ADchannels);
        }
        _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        return (_LastError);
    }

    /// <summary>
    /// returns the number of the frequency input channels in the device
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> number of channels </returns>
    public int GetDeviceFRQ(short DevIdx)
    {
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (_LastError);
        }
        if (_Device[DevIdx].kzValid == 1)
        {
            return (_Device[DevIdx].FRQchannels);
        }
        _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        return (_LastError);
    }

    /// <summary>
    /// returns the number of digital input channels in the device
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> number of channels </returns>
    public int GetDeviceDIO(short DevIdx)
    {
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (_LastError);
        }
        // This getter, unlike the analog and frequency getters, does not check kzValid. It returns
        // the stored count even for a slot that is not marked valid.
        return (_Device[DevIdx].DIOchannels);
    }

    /// <summary>
    /// returns the number of analog output channels in the device
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> number of channels </returns>
    public int GetDeviceAA(short DevIdx)
    {
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (_LastError);
        }
        return (_Device[DevIdx].AAchannels);
    }

    /// <summary>
    /// returns the number of special IO channels in the device
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> number of channels </returns>
    public int GetDeviceSPEC(short DevIdx)
    {
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (_LastError);
        }
        return (_Device[DevIdx].SPECchannels);
    }

    /// <summary>
    /// returns the maximum number of Receive buffer size in the device
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> number as maximum of buffer size </returns>
    public int GetDeviceRBufSize(short DevIdx)
    {
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (_LastError);
        }
        if (_Device[DevIdx].kzValid == 1)
        {
            return (_Device[DevIdx].SizeReceiveBuf);
        }
        _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        return (_LastError);
    }

    /// <summary>
    /// returns the maximum number of Sendbuffer size in the device
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> number as maximum of buffer size </returns>
    public int GetDeviceSBufSize(short DevIdx)
    {
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (_LastError);
        }
        if (_Device[DevIdx].kzValid == 1)
        {
            return (_Device[DevIdx].SizeSendBuf);
        }
        _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        return (_LastError);
    }

    /// <summary>
    /// returns the MIN of USB-Transfer Length (Chunk-Size) = USB Frame Length Control
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> Number in bytes of TransferLength (Chunk) by USB interface</returns>
    public int GetDeviceMinUSB(short DevIdx)
    {
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (_LastError);
        }

        // Here the bounds check runs after the counter check and uses >, so the index must be
        // strictly inside the array before the slot is read.
        if (_Device.Length > DevIdx)
        {
            if (_Device[DevIdx].kzValid == 1)
            {
                return (_Device[DevIdx].USBMin);
            }

            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        }
        else
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        }
        return (_LastError);
    }

    /// <summary>
    /// returns the MIN of RS232-Transfer Length (Chunk-Size) = RS232 Frame Length Control
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> Number in bytes of TransferLength (Chunk) by RS232 interface</returns>
    public int GetDeviceMinRS(short DevIdx)
    {
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (_LastError);
        }

        if (_Device.Length > DevIdx)
        {
            if (_Device[DevIdx].kzValid == 1)
            {
                return (_Device[DevIdx].RS232Min);
            }

            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        }
        else
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        }
        return (_LastError);
    }

    /// <summary>
    /// returns the serial number of the device
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> serial number of device</returns>
    public uint GetDeviceSerialNumber(short DevIdx)
    {
        _LastError = 0;
        if (null == _Device)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (0);
        }

        // This check uses <=, so an index equal to the array length is rejected here. Every
        // failure returns serial number 0, so callers cannot tell an error from a device whose
        // serial is 0 without checking _LastError.
        if (_Device.Length <= DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (0);
        }

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (0);
        }

        if (_Device[DevIdx].kzValid == 1)
        {
            return (_Device[DevIdx].SerialNo);
        }

        // An invalid slot returns 0 but leaves _LastError at 0.
        return (0);
    }

    /// <summary>
    /// queries if the device is supporting JSON commands for reading the memory
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> 1 if JSON commands are supported </returns>
    public int IfDeviceSupportJSONCommands(short DevIdx)
    {
        // This query does no null or range checks before indexing _Device. The result is 1 only
        // when the JSON capability bit is set in SpecialFunctionMask.
        if ((_Device[DevIdx].SpecialFunctionMask & SpecialFunction.SupportJsonCommunication) != 0)
            return (1);
        else
            return (0);
    }

    /// <summary>
    /// queries if the device is supporting power state command for reading power status
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> 1 if power state command are supported</returns>
    public int IfDeviceSupportSendPowerState(short DevIdx)
    {
        _LastError = 0;
        int status = 0;
        if (_Device == null)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }

        if (_Device.Length <= DevIdx)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (_LastError);
        }

        // The result comes straight from the native call and is not copied into _LastError. The
        // error codes set above are returned through the same value.
        status = HT_DeviceLib_If_Support_Command_AP(DevIdx);
        return (status);
    }

    /// <summary>
    /// returns the device power status information; battery capacity in percent, external voltage in 10 mV
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="BatteryState"> battery capacity in percent (0 - 100) </param>
    /// <param name="ExtPowerState"> external voltage value in 100mV </param>
    /// <returns> if successful 1 </returns>
    public unsafe int GetDevicePowerState(short DevIdx, ref short BatteryState, ref short ExtPowerState)
    {
        int status;
        status = 0;

        // Over the TCP interfaces the power state is fetched through the TCP client. Every other
        // interface type goes through the native library, which writes through pointers.
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.GetDevicePowerState(DevIdx, ref BatteryState, ref ExtPowerState);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.GetDevicePowerState(DevIdx, ref BatteryState, ref ExtPowerState);
        }
        else
        {
            // Both ref arguments are pinned so the native call can write through the pointers
            // without the garbage collector moving them.
            fixed (short* pBattery = &BatteryState)
            {
                fixed (short* pExtVoltage = &ExtPowerState)
                {
                    status = HT_DeviceLib_GetPowerState(DevIdx, pBattery, pExtVoltage);
                }
            }
        }
        return (status);
    }
    #endregion
    #region public functions accessing online channel data
    #region new interface functions - interface V1.3
    /// <summary>
    /// returns the number of channels from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <returns> number of channels </returns>
    public int GetNumberOnlineChannel(short DevIdx)
    {
        int status=0;
        if (DevIdx >= _DeviceCounter)
        {
            status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            _LastError = status;
            return (status);
        }
        // This reads _Device before any null or length check, so _Device must already be set and
        // DevIdx must be inside the array.
        if (_Device[DevIdx].kzValid == 0)
        {
            status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            _LastError = status;
            return (status);
        }
        if (_Device.Length > DevIdx)
        {
            if (_Device[DevIdx].kzValid == 1)
            {
                // Over TCP the channel configuration must be fetched from the device first. Any
                // nonzero status from that step skips the native query and is returned as the
                // result.
                if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
                {
                    status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
                }
                else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
                {
                    status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
                }
                // With a non-TCP interface, status is still 0 at this point, so the native library
                // is queried directly.
                if (status == 0)
                    status = HT_DeviceLib_GetNumberOnlineChannel(DevIdx);
            }
            else
            {
                status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            }
        }
        else
        {
            status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        }
        _LastError = status;
        return (status);
    }

    /// <summary>
    /// returns the channel mask from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="VarIdx"> version index (starting at 0) </param>
    /// <returns> channel mask (from 0 to 2^x)</returns>
    public ulong GetOnlineChannelMask(short DevIdx, short VarIdx)
    {        
        int status=0;
        CHTComLib.ONLINE_CHN onlineChn;

        if (null == _Device)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (0);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (0);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (0);
        }

        onlineChn = new CHTComLib.ONLINE_CHN();
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        // If the configuration step fails, onlineChn keeps its default values, so a mask of 0 is
        // returned and the error is only visible in _LastError.
        if (status == 0)
            status = HT_DeviceLib_GetOnlineChannel(DevIdx, VarIdx, ref onlineChn);
        _LastError = status;
        return (onlineChn.ChannelMask);
    }

    /// <summary>
    /// returns the variable version name from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="VarIdx"> version index (starting at 0) </param>
    /// <returns> variable name</returns>
    public string GetOnlineChannelVariable(short DevIdx, short VarIdx)
    {
        int status = 0;
        _LastError = status;

        CHTComLib.ONLINE_CHN onlineChn;
        string Retval;
        byte[] retarray;
        int index;

        if (null == _Device)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return "";
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return ("");
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return ("");
        }

        onlineChn = new CHTComLib.ONLINE_CHN();
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
            status = HT_DeviceLib_GetOnlineChannel(DevIdx, VarIdx, ref onlineChn);

        // The variable name field is 5 bytes and the unit field below is 11 bytes. Both are padded
        // with zeros and cut at the first zero after decoding.
        retarray = new byte[5];
        retarray[0] = onlineChn.Variable1;
        retarray[1] = onlineChn.Variable2;
        retarray[2] = onlineChn.Variable3;
        retarray[3] = onlineChn.Variable4;
        retarray[4] = onlineChn.Variable5;
        // Device types 16496 and 20592 send their text as UTF-8. Every other type is decoded with
        // the platform default encoding.
        if ((16496 == _Device[DevIdx].Type) || (20592 == _Device[DevIdx].Type))
            Retval = System.Text.Encoding.UTF8.GetString(retarray);
        else
            Retval = System.Text.Encoding.Default.GetString(retarray);
        _LastError = status;
        index = Retval.IndexOf('\x00');
        if (index >= 0)
            Retval = Retval.Substring(0, index);
        return (Retval);
    }


    /// <summary>
    /// returns the channel unit from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="VarIdx"> version index (starting at 0) </param>
    /// <returns> channel unit </returns>
    public string GetOnlineChannelUnit(short DevIdx, short VarIdx)
    {
        int status = 0;
        _LastError = status;

        CHTComLib.ONLINE_CHN onlineChn;
        string Retval;
        byte[] retarray;
        int index;

        if (null == _Device)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return "";
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return ("");
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return ("");
        }

        onlineChn = new CHTComLib.ONLINE_CHN();
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
            status = HT_DeviceLib_GetOnlineChannel(DevIdx, VarIdx, ref onlineChn);

        // If the native query failed, the unit bytes are still read from the zero-filled default
        // structure, so an empty string comes back along with the error in _LastError.
        retarray = new byte[11];
        retarray[0] = onlineChn.Unit1;
        retarray[1] = onlineChn.Unit2;
        retarray[2] = onlineChn.Unit3;
        retarray[3] = onlineChn.Unit4;
        retarray[4] = onlineChn.Unit5;
        retarray[5] = onlineChn.Unit6;
        retarray[6] = onlineChn.Unit7;
        retarray[7] = onlineChn.Unit8;
        retarray[8] = onlineChn.Unit9;
        retarray[9] = onlineChn.Unit10;
        retarray[10] = onlineChn.Unit11;
        if ((16496 == _Device[DevIdx].Type) || (20592 == _Device[DevIdx].Type))
            Retval = System.Text.Encoding.UTF8.GetString(retarray);
        else
            Retval = System.Text.Encoding.Default.GetString(retarray);

        index = Retval.IndexOf('\x00');
        if (index >= 0)
            Retval = Retval.Substring(0, index);

        _LastError = status;
        return (Retval);
    }

    /// <summary>
    /// returns the channel name from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> channel name </returns>
    public unsafe string GetOnlineChannelName(short DevIdx, short ChnIdx)
    {
        int status = 0;
        _LastError = status;
        string Retval = "";

        if (null == _Device)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return ("");
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return ("");
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return ("");
        }

        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
        {
            byte[] retarray = new byte[50];
            int index;
            fixed (byte* pStr = retarray)
            {
                status = HT_DeviceLib_GetOnlineChannelName(DevIdx, ChnIdx, pStr);
            }
            if (status == 0)
            {
                // The zero terminator is searched for in the raw bytes before decoding. Only the
                // bytes before it are decoded, which keeps padding out of the result.
                index = Array.IndexOf(retarray, (byte)0);
                if (index >= 0)
                {
                    if ((16496 == _Device[DevIdx].Type) || (20592 == _Device[DevIdx].Type))
                    {
                        Retval = System.Text.Encoding.UTF8.GetString(retarray, 0, index);
                    }
                    else
                        Retval = System.Text.Encoding.Default.GetString(retarray, 0, index);
                }
                else
                {
                    Retval = "";
                }
            }

        }
        _LastError = status;
        return (Retval);
    }

    /// <summary>
    /// returns the channel number from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> channel number </returns>
    public unsafe string GetOnlineChannelNumber(short DevIdx, short ChnIdx)
    {
        int status = 0;
        _LastError = status;
        string Retval = "";
        byte[] retarray;

        if (null == _Device)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (Retval);
        }
        if (_Device.Length < DevIdx)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
            return (Retval);
        }
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (Retval);
        }

        retarray = new byte[50];

        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
        {
            fixed (byte* pStr = retarray)
            {
                status = HT_DeviceLib_GetOnlineChannelNumber(DevIdx, ChnIdx, pStr);
            }

            if (status == 0)
            {
                // Channel numbers are always decoded with the system ANSI code page, whatever the
                // device type. The bytes are cut at the first zero after decoding.
                Encoding enc = Encoding.GetEncoding(0);

                Retval = enc.GetString(retarray);

                int idx = Retval.IndexOf('\x00');
                if (idx >= 0)
                    Retval = Retval.Substring(0, idx);

            }
        }
        _LastError = status;
        return (Retval);
    }

    /// <summary>
    /// queries if the channel is a channel in which an intelligent sensor can be connected or not
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> 1 => online data is possible</returns>
    public int IsOnlineChannelISDS(short DevIdx, short ChnIdx)
    {
        int status = 0;

        // These per-channel queries only check DevIdx against _DeviceCounter. ChnIdx is passed on
        // without checks for the native library to judge.
        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (status);
        }
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
            status = HT_DeviceLib_IsOnlineChannelISDS(DevIdx, ChnIdx);
        _LastError = status;
        return (status);
    }

    /// <summary>
    /// queries if the channel is a channel in which an intelligent sensor can send more values than one
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> 1 => more channel</returns>
    public int IsOnlineChannelMultiChannel(short DevIdx, short ChnIdx)
    {
        int status = 0;

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (status);
        }
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
            status = HT_DeviceLib_IsOnlineChannelMultiChannel(DevIdx, ChnIdx);
        _LastError = status;
        return (status);
    }

    /// <summary>
    /// queries the individual sample rate of the channel in Hz
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> number of samples per second</returns>
    public int GetOnlineChannelIndRate(short DevIdx, short ChnIdx)
    {
        int status = 0;

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (status);
        }
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
            status = HT_DeviceLib_GetOnlineChannelIndRate(DevIdx, ChnIdx);
        _LastError = status;
        return (status);
    }

    /// <summary>
    /// returns the signalname from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> signalname name </returns>
    public unsafe string GetOnlineChannelSignal(short DevIdx, short ChnIdx)
    {
        int status = 0;
        string Retval = "";

        byte[] retarray = new byte[128];

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return ("");
        }
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
        {
            fixed (byte* pStr = retarray)
            {
                status = HT_DeviceLib_GetOnlineChannelSignal(DevIdx, ChnIdx, pStr);
            }
            if (status == 0)
            {
                // The signal text is decoded from the full 128-byte buffer and then cut at the
                // first zero character. Buffers from UTF-8 device types are cut the same way after
                // decoding.
                if ((16496 == _Device[DevIdx].Type) || (20592 == _Device[DevIdx].Type))
                    Retval = System.Text.Encoding.UTF8.GetString(retarray);
                else
                    Retval = System.Text.Encoding.Default.GetString(retarray);

                int index = Retval.IndexOf('\x00');
                if (index >= 0)
                    Retval = Retval.Substring(0, index);
            }
        }
        _LastError = status;
        return (Retval);
    }

    /// <summary>
    /// returns the calibrate parameter name from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> signalname name </returns>
    public unsafe string GetOnlineChannelCalPara(short DevIdx, short ChnIdx)
    {
        int status = 0;
        string Retval = "";
        byte[] retarray = new byte[128];

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return ("");
        }
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
        {
            fixed (byte* pStr = retarray)
            {
                status = HT_DeviceLib_GetOnlineChannelCal(DevIdx, ChnIdx, pStr);
            }
            if (status == 0)
            {
                // Calibration and zero-point texts are always decoded with the system ANSI code
                // page, without the UTF-8 choice made for the other texts.
                Encoding enc = Encoding.GetEncoding(0);
                Retval = enc.GetString(retarray);

                int index = Retval.IndexOf('\x00');
                if (index >= 0)
                    Retval = Retval.Substring(0, index);

            }
        }
        _LastError = status;
        return (Retval);
    }

    /// <summary>
    /// returns the zero point parameter name from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> String zero point parameter name </returns>
    public unsafe string GetOnlineChannelZeroPoint(short DevIdx, short ChnIdx)
    {
        int status = 0;
        string Retval = "";
        byte[] retarray = new byte[128];

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return ("");
        }
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }

        if (status == 0)
        {
            fixed (byte* pStr = retarray)
            {
                status = HT_DeviceLib_GetOnlineChannelZeroPoint(DevIdx, ChnIdx, pStr);
            }

            if (status == 0)
            {
                Encoding enc = Encoding.GetEncoding(0);
                Retval = enc.GetString(retarray);

                int index = Retval.IndexOf('\x00');
                if (index >= 0)
                    Retval = Retval.Substring(0, index);

            }
        }
        _LastError = status;
        return (Retval);
    }

    /// <summary>
    /// returns the filter pass parameter name from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> String filter pass parameter name </returns>
    public unsafe string GetOnlineChannelFilter(short DevIdx, short ChnIdx)
    {
        int status=0;
        string sRetval="";

        byte[] strRetval = new byte[128];

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return ("");
        }
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
        {
            fixed (byte* pStr = strRetval)
            {
                status = HT_DeviceLib_GetOnlineChannelFilter(DevIdx, ChnIdx, pStr);
            }

            if (status == 0)
            {
                Encoding enc = Encoding.GetEncoding(0);

                // The filter text is cut at the first zero byte before decoding. If no terminator
                // is found in the 128 bytes, the result is empty.
                int index = Array.IndexOf(strRetval, (byte)'\x00');
                if (index >= 0)
                {
                    sRetval = enc.GetString(strRetval, 0, index);
                }
                else
                {
                    sRetval = "";
                }
            }
        }
        _LastError = status;
        return (sRetval);
    }

    #region linearisation functions

    /// <summary>
    /// queries if the channel has an activate linearisation
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> 1 => linearisation is activated</returns>
    public int IsOnlineChannelLinearisation(short DevIdx, short ChnIdx)
    {
        int status = 0;

        // This query does no device range check before calling into the TCP client or the native
        // library.
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
            status = HT_DeviceLib_IsOnlineChannelLinearisation(DevIdx, ChnIdx);
        _LastError = status;
        return (status);
    }

    /// <summary>
    /// returns the linearisation table from which receiving online data is possible
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <returns> Linearisation table name </returns>
    public unsafe string GetOnlineChannelLinTable(short DevIdx, short ChnIdx)
    {
        int status = 0;
        string Retval = "";
        // The linearisation table text can take up to 200 bytes, which is larger than the other
        // channel text buffers.
        byte[] retarray = new byte[200];

        if (DevIdx >= _DeviceCounter)
        {
            _LastError = status = (int)CHTCL_ERR.HTCL_ERR_OUT_OF_RANGE;
            return (Retval);
        }
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            status = (int)cTcp.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        if (status == 0)
        {
            fixed (byte* pStr = retarray)
            {
                status = HT_DeviceLib_GetOnlineChannelLinTable(DevIdx, ChnIdx, pStr);
            }
            if (status == 0)
            {
                if ((16496 == _Device[DevIdx].Type) || (20592 == _Device[DevIdx].Type))
                    Retval = System.Text.Encoding.UTF8.GetString(retarray);
                else
                    Retval = System.Text.Encoding.Default.GetString(retarray);
                int index = Retval.IndexOf('\x00');
                if (index >= 0)
                {
                    Retval = Retval.Substring(0, index);
                }

            }
        }
        _LastError = status;
        return (Retval);
    }

    /// <summary>
    /// function writes in the online mode the actual Linearisation to the Logger
    /// </summary>
    /// <param name="DevIdx"> device index (starting at 0) </param>
    /// <param name="ChnIdx"> channel index (starting at 0) </param>
    /// <param name="pWerte"> pointer to string Linearisation values</param>
    /// <param name="pValue">pointer to string Linearisation name</param>
    /// <returns>status</returns>
    unsafe public int WriteLinTable(short DevIdx, short ChnIdx, ref float[] pWerte, ref float pValue)
    {
        int status=0;
        // Over the TCP interface nothing is written and status stays 0, so the call reports
        // success. Over the TCPint interface only the configuration step runs.
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            status = (int)cTcpInt.DetectOnlineChannelKonfiguration((System.UInt16)DevIdx);
        }
        else
        {
            // The value array and the single value are pinned for the native write. pWerte must
            // not be null and must hold as many values as the native function reads.
            fixed (float* Werte = pWerte)
            {
                fixed (float* Value = &pValue)
                {
                    status = HT_DeviceLib_WriteOnlineChannelLinTab(DevIdx, ChnIdx, Werte, Value);
                }
            }
        }
        _LastError = status;
        return (status);
    }
    #endregion
    #endregion

    #endregion
}
