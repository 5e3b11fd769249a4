//*****************************************************************
// Class:      CHTComLib
// File:       CHTComLib.cs
//*****************************************************************
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO;
using ElroVio;

public partial class CHTComLib
{
    /// <summary>
    ///  The sdk function determines which calculation modes are supported by this channel  	
    ///  The meaning of teh caluclation mode can be taken from document "Programmers_Manual.pdf".  
    ///  A 0 in the array indicates the end of the field.    
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx  
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    /// 
    /// </param> 
    /// 
    /// <returns>
    ///   Array of supported scaling modes [max 20 modes].
    /// </returns>
    /// 
    public unsafe Int16[] GetChannelSupportedCalculation(Int16 DevIdx, Int16 ChnIdx)
    {
        Int32 Res = 0;
        // Twenty slots match the documented maximum number of modes the native call reports.
        Int16[] Liste1 = new Int16[20];
        Int16[] Liste2 = new Int16[0];

        // The array is pinned so the native library can write into it while the call runs.
        fixed (Int16* ptr = Liste1)
        {
            Res = HT_DeviceLib_GetChannelSupportedCalculation(DevIdx, ChnIdx, ptr);
        }
        // A negative result is an error code, and the caller then gets an empty array rather than
        // a partial list.
        if (Res >= 0)
        {
            // Scanning starts at index 1, so the first entry is always copied even when it is
            // zero. For example, {5, 3, 0, ...} gives a result of length 2.
            int idx = 1;
            while (Liste1[idx] != 0)
            {
                ++idx;
            }
            Liste2 = new Int16[idx];
            for (int i = 0; i < idx; ++i)
            {
                Liste2[i] = Liste1[i];
            }
        }
        // The raw native result is stored even when it is positive, so _LastError is not always
        // zero on success here.
        _LastError = Res;
        return Liste2;
    }
    
    /// <summary>
    /// The sdk function determines which output modes are supported by this channel.
    /// An overview of output modes is given in programmers manual in array "OUTP"
    ///  A 0 in the array indicates the end of the field. 
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    ///    
    /// </param> 
    /// 
    /// <returns>
    ///   Array of supported DIO output modes [max 20 modes].
    /// </returns>
    /// 
    public unsafe Int16[] GetChannelSupportedDioOutMode(Int16 DevIdx, Int16 ChnIdx)
    {
        Int32 Res = 0;
        Int16[] Liste1 = new Int16[20];
        Int16[] Liste2 = new Int16[0];

        // The array is pinned so the native library can fill it. The rules are the same as for the
        // calculation-mode list.
        fixed (Int16* ptr = Liste1)
        {
            Res = HT_DeviceLib_GetChannelSupportedDioOutMode(DevIdx, ChnIdx, ptr);
        }
        // On a negative result an empty array is returned and the error stays in _LastError.
        if (Res >= 0)
        {
            int idx = 1;
            while (Liste1[idx] != 0)
            {
                ++idx;
            }
            Liste2 = new Int16[idx];
            for (int i = 0; i < idx; ++i)
            {
                Liste2[i] = Liste1[i];
            }
        }
        _LastError = Res;
        return Liste2;
    }
    
    /// <summary>
    /// The sdk function determines which output modes are supported by this channel.
    /// An overview of output modes is given in programmers manual in array "OUTP"
    /// A 0 in the array indicates the end of the field. 
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    /// 
    /// </param> 
    /// 
    /// <returns>
    ///   Array of supported analog output modes [max 20 modes].
    /// </returns>
    /// 
    public unsafe Int16[] GetChannelSupportedAnaOutMode(Int16 DevIdx, Int16 ChnIdx)
    {
        Int32 Res = 0;
        Int16[] Liste1 = new Int16[20];
        Int16[] Liste2 = new Int16[0];

        // The array is pinned so the native library can fill it. The rules are the same as for the
        // calculation-mode list.
        fixed (Int16* ptr = Liste1)
        {
            Res = HT_DeviceLib_GetChannelSupportedAnaOutMode(DevIdx, ChnIdx, ptr);
        }
        if (Res >= 0)
        {
            int idx = 1;
            while (Liste1[idx] != 0)
            {
                ++idx;
            }
            Liste2 = new Int16[idx];
            for (int i = 0; i < idx; ++i)
            {
                Liste2[i] = Liste1[i];
            }
        }
        _LastError = Res;
        return Liste2;
    }
    
    /// <summary>
    /// The sdk function determines which data formats are supported by this CAN channel.
    /// The meaning can be taken from document "Programmers_Manual.pdf".
    /// A 0 in the array indicates the end of the field. It should be noted that this
    /// function can only be called for CAN channel index greater than LastChannel.  
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    ///   
    /// </param> 
    /// 
    /// <returns>
    ///   Array of supported CAN data formats [max 20 formats].
    /// </returns>
    /// 
    public unsafe Int16[] GetCanSupportedFormat(Int16 DevIdx, Int16 ChnIdx)
    {
        Int32 Res = 0;
        Int16[] Liste1 = new Int16[20];
        Int16[] Liste2 = new Int16[0];

        // This is meant for CAN channel indices above the last ordinary channel. The index is
        // passed through unchecked here.
        fixed (Int16* ptr = Liste1)
        {
            Res = HT_DeviceLib_GetCanSupportedFormat(DevIdx, ChnIdx, ptr);
        }
        if (Res >= 0)
        {
            int idx = 1;
            while (Liste1[idx] != 0)
            {
                ++idx;
            }
            Liste2 = new Int16[idx];
            for (int i = 0; i < idx; ++i)
            {
                Liste2[i] = Liste1[i];
            }
        }
        _LastError = Res;
        return Liste2;
    }

    /// <summary>
    /// The sdk function determines which calculation modes are supported by this CAN channel.
    /// The calculation modes in fact specifies the access size for CAN objects.
    /// The meaning can be taken from document "Programmers_Manual.pdf".
    /// A 0 in the array indicates the end of the field. It should be noted that this
    /// function can only be called for CAN channel index greater than LastChannel. 
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    ///    
    /// </param> 
    /// 
    /// <returns>
    ///   Array of supported CAN data/calc modes [max 20 modes].
    /// </returns>
    /// 
    public unsafe Int16[] GetCanSupportedCalculation(Int16 DevIdx, Int16 ChnIdx)
    {
        Int32 Res = 0;
        Int16[] Liste1 = new Int16[20];
        Int16[] Liste2 = new Int16[0];

        // This is meant for CAN channel indices above the last ordinary channel. The index is
        // passed through unchecked here.
        fixed (Int16* ptr = Liste1)
        {
            Res = HT_DeviceLib_GetCanSupportedCalculation(DevIdx, ChnIdx, ptr);
        }
        if (Res >= 0)
        {
            int idx = 1;
            while (Liste1[idx] != 0)
            {
                ++idx;
            }
            Liste2 = new Int16[idx];
            for (int i = 0; i < idx; ++i)
            {
                Liste2[i] = Liste1[i];
            }
        }
        _LastError = Res;
        return Liste2;
    }

    /// <summary>
    ///  The sdk function checks whether it is possible to use control flag 
    ///  "HT_CONTROLFLAG_SERIALISE" when calling the sdk functions AddChannel....
    ///  This function can only be called for MINIPACK and MODULNET DIO.
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// 
    /// <returns>
    ///   Is value true it is possible.
    /// </returns>
    /// 
    public int IsSupportSetChannelIdDontCare(Int16 DevIdx)
    {
        Int32 Res = 0;
        // An index at or beyond the number of registered devices is rejected before the native
        // library is called.
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        // The result is a yes/no value, not an error code, so _LastError is cleared whatever it
        // holds.
        Res = HT_DeviceLib_IsSupportSetChannelIdDontCare(DevIdx);;
        _LastError = 0;
        return Res;
    }
    
    /// <summary>
    /// The sdk function checks whether it is possible to use control flag 
    /// "HT_CONTROLFLAG_CANOPEN" when calling the sdk functions AddCanTxObject and AddCanRxObject.
    /// This function can only be called for MINIPACK and MODULNET IN
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    ///
    /// <returns>
    ///   Is value true it is possible.
    /// </returns>
    /// 
    public int IsSupportSetChannelCanOpen(Int16 DevIdx)
    {
        Int32 Res = 0;
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        // The result is a yes/no value, not an error code, so _LastError is cleared whatever it
        // holds.
        Res = HT_DeviceLib_IsSupportSetChannelCanOpen(DevIdx);;
        _LastError = 0;
        return Res;
    }

    /// <summary>
    /// The sdk function returns TRUE if PWM filtering can be setup for this channel.  
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel   
    /// </param> 
    /// 
    /// <returns>
    ///   Is value true it is possible to setup PWM filtering.
    /// </returns>
    /// 
    public int IfChannelSupportPWMFilter(Int16 DevIdx, Int16 ChnIdx)
    {
		Int32 Res = 0;
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        // The result is a yes/no value, so _LastError is cleared whatever it holds.
        Res = HT_DeviceLib_IfChannelSupportPWMFilter(DevIdx, ChnIdx);;
        _LastError = 0;
        return Res;
	}

    /// <summary>
    /// The sdk function returns the setting of PWM filtering for this channel.  
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    /// 
    /// </param>
    /// 
    /// <returns>
    ///   If result larger equal to zero, PWM filter is set for this channel
    /// </returns>
    /// 
    public int IsChannelPWMFilter(Int16 DevIdx, Int16 ChnIdx)
    {
		Int32 Res = 0;
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        // Negative values are errors and are kept in _LastError. Zero and positive values are the
        // filter state, and _LastError is cleared for them.
        Res = HT_DeviceLib_IsChannelPWMFilter(DevIdx, ChnIdx);;
        if (Res < 0)
            _LastError = Res;
        else
            _LastError = 0;
        return Res;
	}

    /// <summary>
    /// The sdk function enables or disables PWM filtering for this channel. This function
    /// can only be called for optolink module INPACK 8 1 PWM.
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    /// 
    /// </param>
    /// <param name="Flag">
    ///   If Flag is nonzero PWM filtering is enabled, otherwise it is disabled.
    /// </param>
    /// 
    /// <returns>
    ///   state of function call
    /// </returns>
    /// 
    public int SetChannelPWMFilter(Int16 DevIdx, Int16 ChnIdx, Int16 Flag)
    {
		Int32 Res = 0;
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        // Negative values are errors. Any non-negative value counts as success and clears
        // _LastError.
        Res = HT_DeviceLib_SetChannelPWMFilter(DevIdx, ChnIdx, Flag);;
        if (Res < 0)
            _LastError = Res;
        else
            _LastError = 0;
        return Res;
	}
	
	
	/// <summary>
    /// The function performs a digital standard input query. For optolink
    /// modules with digital inputs, the previously programmed interval is restarted.
    /// If the interval has expired, a new input state is determined and stored internally.
    /// For optolink modules without digital inputs, state variable ISDS remains unchanged
    /// because it will not be considered in the function.
    /// After this function was performed, histogram is transmitted for RAPIDs channels.
    /// </summary> /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param>
    /// 
    /// <param name="pISDSMask">
    ///   Returns the digital standard input state of every module channel (one bit represents one channel).
    /// </param>
    /// 
    /// <returns>
    ///   state of function call
    /// </returns>
    /// 
    public unsafe int ISDSRefresh(Int16 DevIdx, ref UInt64 pISDSMask)
    {
        Int32 Res = 0;
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        // The mask is cleared first, so every early return leaves the caller with 0 rather than a
        // stale value.
        pISDSMask = 0;
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            byte[] buf;
            Int64 len;
            // The "PIA" query restarts the input interval on the device. It may wait up to 10
            // seconds for an answer.
            len = SendAndWaitOnAnswer("PIA", 3, 0, 10000);
            if (len <= 0)
            {
                Res = HT_ERROR_NoValidAnswerReceived;
                _LastError = Res;
                return Res;
            }
            // One spare byte beyond the maximum telegram length is reserved for the receive copy.
            buf = new byte[MaxTelegramLength + 1];
            cTcp.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
            // A nonzero status byte in the answer marks an error reported by the device.
            if (buf[1] != 0)
            {
                Res = HT_ERROR_ErrorInAnswer;
                _LastError = Res;
                return Res;
            }
            // For these two device types, a second "PI?" query supplies the state, and the mask is
            // taken from a single byte, so at most 8 channels are reported.
            if ((_Device[DevIdx].Type == HT_TYP_DEVICE_MINIPACK)
            || (_Device[DevIdx].Type == HT_TYP_DEVICE_MODULNET))
            {
                len = SendAndWaitOnAnswer("PI?", 3, 0, 5000);
                if (len <= 0)
                {
                    Res = HT_ERROR_NoValidAnswerReceived;
                    _LastError = Res;
                    return Res;
                }
                cTcp.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                pISDSMask = buf[1];
            }
            else
            {
                // Other device types read the state from the "PIA" answer itself. Its length is
                // reduced by four bytes first.
                len = len - 4;
                while (len > 0)
                {
                    pISDSMask = pISDSMask << 8;
                    pISDSMask = pISDSMask | buf[(2 + len - 1)];
                    --len;
                }
            }
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            byte[] buf;
            Int64 len;
            // This path works the same way as the TCP path, but the answer is read through
            // cTcpInt.
            len = SendAndWaitOnAnswer("PIA", 3, 0, 10000);
            if (len <= 0)
            {
                Res = HT_ERROR_NoValidAnswerReceived;
                _LastError = Res;
                return Res;
            }
            buf = new byte[MaxTelegramLength + 1];
            cTcpInt.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
            if (buf[1] != 0)
            {
                Res = HT_ERROR_ErrorInAnswer;
                _LastError = Res;
                return Res;
            }
            if ((_Device[DevIdx].Type == HT_TYP_DEVICE_MINIPACK)
            || (_Device[DevIdx].Type == HT_TYP_DEVICE_MODULNET))
            {
                len = SendAndWaitOnAnswer("PI?", 3, 0, 5000);
                if (len <= 0)
                {
                    Res = HT_ERROR_NoValidAnswerReceived;
                    _LastError = Res;
                    return Res;
                }
                cTcpInt.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                pISDSMask = buf[1];
            }
            else
            {
                len = len - 4;
                while (len > 0)
                {
                    pISDSMask = pISDSMask << 8;
                    pISDSMask = pISDSMask | (UInt64) buf[2+len-1];
                    --len;
                }
            }
        }
        else
        {
            // The mask is pinned so the native library can write the state straight into the
            // caller's variable.
            fixed (UInt64* ptr = &pISDSMask)
            {
                Res = HT_DeviceLib_ISDSRefresh(DevIdx, ptr);
            }
        }
        // On the TCP paths Res is still 0 here when every step succeeded.
        _LastError = Res;
        return Res;
    }

    /// <summary>
    /// The function resets the counter if channel is a 32-bit counter of frequency channel .
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   Channelindex
    /// </param>
    /// 
    /// <returns>
    ///   state of function call
    /// </returns>
    /// 
    public int ResetCounter(Int16 DevIdx, Int16 ChnIdx)
    {
        Int32 Res = 0;
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        // Only the TCP and TCPint interfaces talk to the device directly. Every other interface
        // goes through the native library.
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            Int64 len;
            // The channel index is sent as a single byte, so only its low 8 bits reach the device.
            len = SendAndWaitOnAnswer("PKZ", 4, (byte) ChnIdx, 5000);
            if (len > 0)
            {
                byte[] buf;
                buf = new byte[MaxTelegramLength + 1];
                cTcp.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                // A nonzero status byte means the device refused the reset.
                if (buf[1] != 0)
                {
                    Res = HT_ERROR_ErrorInAnswer;
                    _LastError = Res;
                }
            }
            else
            {
                Res = HT_ERROR_NoValidAnswerReceived;
                _LastError = Res;
            }
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            Int64 len;
            len = SendAndWaitOnAnswer("PKZ", 4, (byte) ChnIdx, 5000);
            if (len > 0)
            {
                byte[] buf;
                buf = new byte[MaxTelegramLength + 1];
                cTcpInt.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                if (buf[1] != 0)
                {
                    Res = HT_ERROR_ErrorInAnswer;
                    _LastError = Res;
                }
            }
            else
            {
                Res = HT_ERROR_NoValidAnswerReceived;
                _LastError = Res;
            }
        }
        else
        {
            // On this path the native result is taken as is, and any negative value is the error.
            Res = HT_DeviceLib_ResetCounter(DevIdx, ChnIdx);
        }
        // Res already holds the value assigned in each branch, so this final assignment decides
        // _LastError.
        _LastError = Res;
        return Res;
    }

    /// <summary>
    /// The sdk function determines how many linearisation tables are written by sdk function
    /// SetChannelLinearisationTable. This function has to be called after GetControllerInfo.
    /// The linearisation tables are valid for all channels of the same type.  
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <returns>
    ///   Number of supported tables, 0 = table is not allowed.
    /// </returns>
    /// 
    public int GetChannelSupportedNumberOfLinTable(Int16 DevIdx)
    {
        Int32 Res = 0;
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        // Negative values are errors. Zero means no table is allowed and is not treated as an
        // error.
        Res = HT_DeviceLib_GetChannelSupportedNumberOfLinTable(DevIdx);
        if (Res < 0)
            _LastError = Res;
        else
            _LastError = 0;
        return Res;
    }

    /// <summary>
    /// The sdk function checks whether a channel supports an integrated standard Input.
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    /// 
    /// </param>
    /// 
    /// <returns>
    ///   result of the sdk function
    /// </returns>
    /// 
    public int IsChannelISDS(Int16 DevIdx, Int16 ChnIdx)
    {
        Int32 Res = 0;
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        // The native result is stored in _LastError even though it is a yes/no answer.
        Res = HT_DeviceLib_IsChannelISDS(DevIdx, ChnIdx);;
        _LastError = Res;
        return Res;
    }
    
    /// <summary>
    /// The sdk function checks whether a frequency channel could be switched between modes
    /// frequency measurement and A/D measurement.
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    /// </param>
    /// 
    /// <returns>
    ///   supported  
    /// </returns>
    /// 
	public int IfChannelSwitchableBetweenADandFRQ(Int16 DevIdx, Int16 ChnIdx)
	{
        Int32 Res = 0;
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        // The native result is stored in _LastError even when it only reports support.
        Res = HT_DeviceLib_IfChannelSwitchableBetweenADandFRQ(DevIdx, ChnIdx);
        _LastError = Res;
        return Res;
	}
	
    /// <summary>
    /// The sdk function determines if a filter setting is allowed for this channel.
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <returns>
    ///   supported
    /// </returns>
    /// 
    public int IfFilterSettingsViaChannelParameter(Int16 DevIdx)
    {
        Int32 Res = 0;
        // There is no device index check here, so the index goes straight to the native library.
        Res = HT_DeviceLib_IfFilterSettingViaChannelParameter(DevIdx);
        if (Res < 0)
            _LastError = Res;
        else
            _LastError = 0;
        return Res;
    }
	
    /// <summary>
    /// The function checks whether a controller is present and the device index is permitted.
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier a communication path
    ///   Value Range: 0 &lt;= DevIdx  
    /// </param>
    ///
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    /// </param>
    /// 
    private int TestParameter(Int16 DevIdx, Int16 ChnIdx)
    {
        // The checks run in order: no device array, an index past the array length, then an index
        // not yet permitted by the device counter. Zero means all checks passed.
        int uiRes = 0;
        if (_Device == null)
        {
            uiRes = HT_ERROR_NoControllerPresent;
        }
        else if (_Device.Length < DevIdx)
        {
            uiRes = HT_ERROR_NoControllerPresent;
        }          
        else if (DevIdx >= _DeviceCounter)
        {
            uiRes = HT_ERROR_DeviceIndexNotPermittedNow;
        }
        // The result is both stored and returned, so callers can use either one.
        this._LastError = (int)uiRes;
        return this._LastError; 
    }    
	
    /// <summary>
    /// The sdk function sets mode TestParameterAfterEverySetParameter
    /// If TestParameterAfterEverySetParameter is set SDK tests all
    /// parameter settings with a "virtual" sdk function call ReadChannelParameter.
    /// This function can be applied before GetChannelListenerOnChannelCAN.
    /// It is important to know that SDK can test the paramter settings but that
    /// this does not causes software error if wrong values are entered. 
    /// </summary> 
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="TestFlag">
    ///   flag is true mode is activated.
    /// </param>
    /// 
    /// <returns>
    ///   state of function call
    /// </returns>
    /// 
    public int TestParameterAfterEverySetParameter(Int16 DevIdx, Boolean TestFlag)
    {
        Int32 Res = 0;
        // There is no index check here, and _LastError is left unchanged.
        Res = HT_DeviceLib_TestParameterAfterEverySetParameter(DevIdx, TestFlag);
        return Res;
    }
    
    /// <summary>
    /// The sdk function returns for a given channel (channel index ChnIdx, see
    /// overview in chapter 5.3.0) all configuration settings and the actual input 
    /// capture. Configuration data are DIAL settings for input channels and for
    /// CAN receive channels and actual values for analog or digital outputs and 
    /// for CAN transmit channels. The files consists of the file name and identifies
    /// the parameter file.  
    /// </summary>
    /// 
    /// <param name="DevIdx">
    ///   This is a index used to identifier controller
    ///   Value Range: 0 &lt;= DevIdx 
    /// </param> 
    /// 
    /// <param name="ChnIdx">
    ///   This is a index used to identifier a channel
    /// 
    /// </param>
    /// 
    /// <returns>
    ///   state of function call
    /// </returns>
    /// 
    public unsafe int ReadChannelParameter(Int16 DevIdx, Int16 ChnIdx)
    {
        Int32 Res = 0;
        if (DevIdx >= _DeviceCounter)
        {
            Res = HT_ERROR_DeviceIndexNotPermittedNow;
            _LastError = Res;
            return Res;
        }
        //Abfrage, ob ChnIdx vergeben ist.
        else if (ChnIdx > HT_DeviceLib_GetLastChannelIndex(DevIdx))
        {
            Res = HT_ERROR_ChannelApiParameterNotPermitted;
            _LastError = Res;
            return Res;
        }
        else if (_LicenseFlag == false)
        {
            Res = HT_ERROR_LICENCE_EXPIRED_OR_WRONG;
            this._LastError = Res;
            return Res;
        }
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            byte[] buf;
            Int64 len;
            // "PKR" fetches the channel configuration. The channel index travels as a single byte.
            len = SendAndWaitOnAnswer("PKR", 4, (byte) ChnIdx, 5000);
            if (len > 0)
            {
                buf = new byte[MaxTelegramLength + 1];
                cTcp.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                fixed (byte* ptr = buf)
                {
                    Res = HT_DeviceLib_AnalyzeAnswerOnCommand_PKR(DevIdx, ptr, ChnIdx);
                }
                // Linearisation tables are fetched only when the "PKR" answer was accepted by the
                // analysis.
                if (Res == 0)
                {
                    switch(HT_DeviceLib_GetChannelType(DevIdx, ChnIdx))
                    {
                    // Only analog, frequency, PWM and counter channels can carry linearisation
                    // tables.
                    case HT_CNL_TYP_AD:case HT_CNL_TYP_FREQ:case HT_CNL_TYP_PWM:case HT_CNL_TYP_COUNTER:
                        if (IfDeviceSupportManualLinearisation(DevIdx) != 0)
                        {
                            // The table count is queried again on every pass, and each query
                            // overwrites _LastError. On this path tables are numbered from 0 on
                            // the wire.
                            for (Int16 i = 0; i < GetChannelSupportedNumberOfLinTable(DevIdx); ++i)
                            {
                                len = SendAndWaitOnAnswer("PLR", 5, (byte) ChnIdx, (byte) i, 5000);
                                if (len > 0)
                                {
                                    buf = new byte[MaxTelegramLength + 1];
                                    cTcp.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                                    fixed (byte* ptr = buf)
                                    {
                                        // Each accepted table answer replaces Res, so Res reflects
                                        // the last table read.
                                        Res = HT_DeviceLib_AnalyzeAnswerOnCommand_PLR(DevIdx, ptr, ChnIdx, i);
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                // When no answer arrives, the raw length (zero or negative) becomes the result.
                Res = (int) len;
            }
            // The CAN, digital-output and analog-output reads below run even when "PKR" failed.
            // Each successful read overwrites Res, so the result reflects the last step that
            // received an answer. Both INPACK 8 1 CAN variants skip these reads.
            if ((HT_DeviceLib_IsCANChannel(DevIdx, ChnIdx) == 1) && (HT_TYP_DEVICE_INPACK_8_1_RS232_CAN != _Device[DevIdx].Type) && (HT_TYP_DEVICE_INPACK_8_1_USB_CAN != _Device[DevIdx].Type))
            {
                // The CAN index counts from the first channel after all AD, FRQ, DIO and AA
                // channels. For example, with 8 AD, 2 FRQ, 4 DIO and 2 AA channels, ChnIdx 17
                // gives CanIdx 1.
                Int32 CanIdx = ChnIdx - _Device[DevIdx].ADchannels - _Device[DevIdx].FRQchannels - _Device[DevIdx].DIOchannels - _Device[DevIdx].AAchannels;
                // The CAN read waits only 1 second, compared with 5 seconds for the other reads.
                len = SendAndWaitOnAnswer("PKCR", 5, (byte)CanIdx, 1000);
                if (len > 0)
                {
                    buf = new byte[MaxTelegramLength + 1];
                    cTcp.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                    fixed (byte* ptr = buf)
                    {
                        Res = HT_DeviceLib_AnalyzeCANChannel(DevIdx, ptr, ChnIdx);
                    }
                }
            }
            if ((HT_DeviceLib_IsDIOOutChannel(DevIdx, ChnIdx) == 1) && (HT_TYP_DEVICE_INPACK_8_1_RS232_CAN != _Device[DevIdx].Type) && (HT_TYP_DEVICE_INPACK_8_1_USB_CAN != _Device[DevIdx].Type))
            {
                // The digital-output index comes from the native library rather than from
                // subtracting channel counts.
                Int32 DIOidx = HT_DeviceLib_GetDioOutIndex(DevIdx, ChnIdx);
                len = SendAndWaitOnAnswer("PKTR", 5, (byte)DIOidx, 5000);
                if (len > 0)
                {
                    buf = new byte[MaxTelegramLength + 1];
                    cTcp.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                    fixed (byte* ptr = buf)
                    {
                        Res = HT_DeviceLib_AnalyzeDIOChannel(DevIdx, ptr, ChnIdx);
                    }
                }
            }
            if ((HT_DeviceLib_IsAAChannel(DevIdx, ChnIdx) == 1) && (HT_TYP_DEVICE_INPACK_8_1_RS232_CAN != _Device[DevIdx].Type) && (HT_TYP_DEVICE_INPACK_8_1_USB_CAN != _Device[DevIdx].Type))
            {
                // The analog-output index comes from the native library as well.
                Int32 AAidx = HT_DeviceLib_GetAnaOutIndex(DevIdx, ChnIdx);
                len = SendAndWaitOnAnswer("PKAR", 5, (byte)AAidx, 5000);
                if (len > 0)
                {
                    buf = new byte[MaxTelegramLength + 1];
                    cTcp.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                    fixed (byte* ptr = buf)
                    {
                        Res = HT_DeviceLib_AnalyzeAAChannel(DevIdx, ptr, ChnIdx);
                    }
                }
            }
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            byte[] buf;
            Int64 len;
            len = SendAndWaitOnAnswer("PKR", 4, (byte) ChnIdx, 5000);
            if (len > 0)
            {
                buf = new byte[MaxTelegramLength + 1];
                cTcpInt.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                fixed (byte* ptr = buf)
                {
                    Res = HT_DeviceLib_AnalyzeAnswerOnCommand_PKR(DevIdx, ptr, ChnIdx);
                }
                if (Res == 0)
                {
                    switch(HT_DeviceLib_GetChannelType(DevIdx, ChnIdx))
                    {
                    case HT_CNL_TYP_AD:case HT_CNL_TYP_FREQ:case HT_CNL_TYP_PWM:case HT_CNL_TYP_COUNTER:
                        if (IfDeviceSupportManualLinearisation(DevIdx) != 0)
                        {
                            // On this path tables are numbered from 1 on the wire, while the
                            // analysis receives i-1. For example, with 3 tables the requests ask
                            // for 1, 2 and 3, and the analysis stores them as 0, 1 and 2.
                            for (Int16 i = 1; i <= GetChannelSupportedNumberOfLinTable(DevIdx); ++i)
                            {
                                len = SendAndWaitOnAnswer("PLR", 5, (byte) ChnIdx, (byte) i, 5000);
                                if (len > 0)
                                {
                                    buf = new byte[MaxTelegramLength + 1];
                                    cTcpInt.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                                    fixed (byte* ptr = buf)
                                    {
                                        Res = HT_DeviceLib_AnalyzeAnswerOnCommand_PLR(DevIdx, ptr, ChnIdx, (Int16)(i-1));
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                // When no answer arrives, the raw length becomes the result, as on the TCP path.
                Res = (int) len;
            }
            if ((HT_DeviceLib_IsCANChannel(DevIdx, ChnIdx) == 1) && (HT_TYP_DEVICE_INPACK_8_1_RS232_CAN != _Device[DevIdx].Type) && (HT_TYP_DEVICE_INPACK_8_1_USB_CAN != _Device[DevIdx].Type))
            {
                // The same CAN index derivation applies here as on the TCP path.
                Int32 CanIdx = ChnIdx - _Device[DevIdx].ADchannels - _Device[DevIdx].FRQchannels - _Device[DevIdx].DIOchannels - _Device[DevIdx].AAchannels;
                len = SendAndWaitOnAnswer("PKCR", 5, (byte)CanIdx, 1000);
                if (len > 0)
                {
                    buf = new byte[MaxTelegramLength + 1];
                    cTcpInt.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                    fixed (byte* ptr = buf)
                    {
                        Res = HT_DeviceLib_AnalyzeCANChannel(DevIdx, ptr, ChnIdx);
                    }
                }
            }
            if ((HT_DeviceLib_IsDIOOutChannel(DevIdx, ChnIdx) == 1) && (HT_TYP_DEVICE_INPACK_8_1_RS232_CAN != _Device[DevIdx].Type) && (HT_TYP_DEVICE_INPACK_8_1_USB_CAN != _Device[DevIdx].Type))
            {
                Int32 DIOidx = HT_DeviceLib_GetDioOutIndex(DevIdx, ChnIdx);
                len = SendAndWaitOnAnswer("PKTR", 5, (byte)DIOidx, 5000);
                if (len > 0)
                {
                    buf = new byte[MaxTelegramLength + 1];
                    cTcpInt.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                    fixed (byte* ptr = buf)
                    {
                        Res = HT_DeviceLib_AnalyzeDIOChannel(DevIdx, ptr, ChnIdx);
                    }
                }
            }
            if ((HT_DeviceLib_IsAAChannel(DevIdx, ChnIdx) == 1) && (HT_TYP_DEVICE_INPACK_8_1_RS232_CAN != _Device[DevIdx].Type) && (HT_TYP_DEVICE_INPACK_8_1_USB_CAN != _Device[DevIdx].Type))
            {
                Int32 AAidx = HT_DeviceLib_GetAnaOutIndex(DevIdx, ChnIdx);
                len = SendAndWaitOnAnswer("PKAR", 5, (byte)AAidx, 5000);
                if (len > 0)
                {
                    buf = new byte[MaxTelegramLength + 1];
                    cTcpInt.GetReceiveBuffer((UInt16)DevIdx, ref buf, (Int16)len);
                    fixed (byte* ptr = buf)
                    {
                        Res = HT_DeviceLib_AnalyzeAAChannel(DevIdx, ptr, ChnIdx);
                    }
                }
            }
        }
        else
        {
            // Every other interface leaves both the query and the analysis to the native library.
            Res = HT_DeviceLib_ReadChannelParameter(DevIdx, ChnIdx);
        }
        // _LastError takes whatever the last executed step put into Res.
        _LastError = Res;
        return Res;
    }
}
