/*
 * Wraps a native device library, working on one device index at a time. It covers memory-recording
 * settings such as time, scan rates, trigger setup, mode, note and filename, along with capability
 * queries and loading or saving the whole device parameter set. Most memory methods compare DevIdx
 * against _DeviceCounter first, answer an out-of-range index with HTCL_ERR_NO_DEVICE_IDX, and
 * otherwise pass the call to the matching HT_DeviceLib function and return its integer result.
 * Values that native code writes back are received in pinned one-element arrays or pinned ref
 * parameters. Capability lists come back as zero-terminated short buffers, which are trimmed into
 * right-sized arrays. The shared _LastError field holds the latest status, but whether a
 * successful native call updates it differs between methods. ReadDeviceParameter and
 * WriteDeviceParameter send TCP and TCPint interfaces to cTcp and cTcpInt instead of the native
 * library.
 */
using System;
using System.Text;

public partial class CHTComLib
{
///////////////////////// DrameVo functions //////////////////////////////////////////
    public int GetMemoryChannelIndRateFactor(short DevIdx, short ChnIdx)
    {
        // The result starts at 0 and is overwritten on every path, either by the index error or by
        // the native return value.
        int result = 0;

        // Only the upper bound is tested: an index equal to or above _DeviceCounter, the count of
        // known devices, never reaches the native library.
        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // The native return value is both stored in _LastError and returned, so a caller can read
        // it either way after this call.
        result = HT_DeviceLib_GetMemoryChannelIndRateFactor(DevIdx, ChnIdx);
        _LastError = result;
        return result;
    }

    /// <summary>
    /// Same index guard as the getter; Factor and ChnIdx are passed through without any range
    /// check, so their limits are left to the native side.
    /// </summary>
    public int SetMemoryChannelIndRateFactor(short DevIdx, short ChnIdx, int Factor)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_SetMemoryChannelIndRateFactor(DevIdx, ChnIdx, Factor);
        _LastError = result;
        return result;
    }

    public int GetMemoryTime(short DevIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // _LastError is written here only on the index failure. The native result is returned
        // without being recorded, so after a valid index _LastError keeps whatever an earlier call
        // left. The same holds for the memory getters and setters below that return the native
        // value directly.
        result = HT_DeviceLib_GetMemoryTime(DevIdx);
        return result;
    }

    public int SetMemoryTime(short DevIdx, int Time)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // Time is passed as is; no range check is made on this side.
        result = HT_DeviceLib_SetMemoryTime(DevIdx, Time);
        return result;
    }

    public int GetMemoryScanRate(short DevIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_GetMemoryScanRate(DevIdx);
        return result;
    }

    public int SetMemoryScanRate(short DevIdx, int Rate)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // Rate goes to the native call unchanged; this method only guards the device index.
        result = HT_DeviceLib_SetMemoryScanRate(DevIdx, Rate);
        return result;
    }

    public int GetMemoryScanRate2Factor(short DevIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_GetMemoryScanRate2Factor(DevIdx);
        return result;
    }

    public int SetMemoryScanRate2Factor(short DevIdx, ushort Factor)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // Factor is a ushort here and is passed as is; a value above short range is still accepted
        // by this signature.
        result = HT_DeviceLib_SetMemoryScanRate2Factor(DevIdx, Factor);
        return result;
    }

    /// <summary>
    /// The mask is received through a one-element ulong array so that it can be pinned and handed
    /// to native code as a pointer. Afterwards the first element is copied into the ref parameter.
    /// </summary>
    public int GetMemoryChannelsRate2(short DevIdx, ref ulong ChnMask)
    {
        int result = 0;
        // The array starts zeroed, so if the native call writes nothing, ChnMask ends up as 0.
        ulong[] varChnMask = new ulong[1];

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        unsafe
        {
            // fixed pins the array so the garbage collector cannot move it while native code
            // writes through cmyChnMask.
            fixed (ulong* cmyChnMask = varChnMask)
            {
                result = HT_DeviceLib_GetMemoryChannelsRate2(DevIdx, cmyChnMask);
            }
        }
        // Reached only past the index check. On HTCL_ERR_NO_DEVICE_IDX the caller's ChnMask keeps
        // its old value; after a native call it is overwritten whatever status came back.
        ChnMask = varChnMask[0];
        return result;
    }

    public int SetMemoryChannelsRate2(short DevIdx, ulong ChnMask)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // The 64-bit mask is passed by value, so nothing comes back through it.
        result = HT_DeviceLib_SetMemoryChannelsRate2(DevIdx, ChnMask);
        return result;
    }

    public int GetMemoryTriggerLink(short DevIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // Like the other plain getters in this group, the native value is returned directly and
        // _LastError is left alone on success.
        result = HT_DeviceLib_GetMemoryTriggerLink(DevIdx);
        return result;
    }

    public int SetMemoryTriggerLink(short DevIdx, short Link)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_SetMemoryTriggerLink(DevIdx, Link);
        return result;
    }

    public int GetMemoryPretrigger(short DevIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_GetMemoryPretrigger(DevIdx);
        return result;
    }

    public int SetMemoryPretrigger(short DevIdx, short Pretrigger)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_SetMemoryPretrigger(DevIdx, Pretrigger);
        return result;
    }

    public int GetMemoryTriggerMode(short DevIdx, short TrigIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // TrigIdx is passed unchanged; only DevIdx is checked in this layer, so an out-of-range
        // trigger index is left for the native library to report.
        result = HT_DeviceLib_GetMemoryTriggerMode(DevIdx, TrigIdx);
        return result;
    }

    public int SetMemoryTriggerMode(short DevIdx, short TrigIdx, short Mode)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // Mode is a short and reaches the native call unchanged; the returned status is not
        // recorded in _LastError.
        result = HT_DeviceLib_SetMemoryTriggerMode(DevIdx, TrigIdx, Mode);
        return result;
    }

    public int GetMemoryTriggerChannel(short DevIdx, short TrigIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_GetMemoryTriggerChannel(DevIdx, TrigIdx);
        return result;
    }

    public int SetMemoryTriggerChannel(short DevIdx, short TrigIdx, short TrigChannelIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_SetMemoryTriggerChannel(DevIdx, TrigIdx, TrigChannelIdx);
        return result;
    }

    public int GetMemoryTriggerCondition(short DevIdx, short TrigIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_GetMemoryTriggerCondition(DevIdx, TrigIdx);
        return result;
    }

    public int SetMemoryTriggerCondition(short DevIdx, short TrigIdx, short Condition)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // Condition is passed as given, and the native status is returned without being recorded.
        result = HT_DeviceLib_SetMemoryTriggerCondition(DevIdx, TrigIdx, Condition);
        return result;

    }

    /// <summary>
    /// Returns the trigger value itself rather than a status, so success or failure can only be
    /// told from _LastError. On a bad device index, the integer error code is converted to float
    /// and returned as if it were the value.
    /// </summary>
    public float GetMemoryTriggerValue(short DevIdx, short TrigIdx)
    {
    int result = 0;
    // A one-element array so that it can be pinned; it starts at 0.0f, which is returned if the
    // native call writes nothing.
    float[] value = new float[1];

    if (DevIdx >= _DeviceCounter)
    {
        result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
        _LastError = result;
        return result;
    }
        unsafe
        {
            fixed (float* val = value)
            {
                result = HT_DeviceLib_GetMemoryTriggerValue(DevIdx, TrigIdx, val);
            }
        }
        // The native status goes to _LastError while value[0] is returned, so callers must check
        // _LastError before trusting the returned float.
        _LastError = result;
        return value[0];
    }

    public int SetMemoryTriggerValue(short DevIdx, short TrigIdx, float Value)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // The float is passed by value; the native status is returned but not stored in
        // _LastError.
        result = HT_DeviceLib_SetMemoryTriggerValue(DevIdx, TrigIdx, Value);
        return result;
    }

    /// <summary>
    /// Each of the five ref parameters is pinned by its own nested fixed statement. The native call
    /// therefore writes day, month, year, hour and minute straight into the caller's variables, and
    /// nothing is copied afterwards.
    /// </summary>
    public int GetMemoryTriggerTime(
        short DevIdx, short TrigIdx, 
        ref ushort Day, ref ushort Month, ref ushort Year, 
        ref ushort Hour, ref ushort Minute)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }
        
        unsafe
        {
            // The pins must all be active at the time of the call, which is why the fixed blocks
            // nest rather than follow one another.
            fixed (ushort* day = &Day)
            {
                fixed (ushort* month = &Month)
                {
                    fixed (ushort* year = &Year)
                    {
                        fixed (ushort* hour = &Hour)
                        {
                            fixed (ushort* minute = &Minute)
                            {
                                result = HT_DeviceLib_GetMemoryTriggerTime(DevIdx, TrigIdx, day, month, year, hour, minute);
                            }
                        }
                    }
                }
            }
        }
        // On the index error the ref parameters are left untouched. After the native call they
        // hold whatever it wrote, and its status is returned without updating _LastError.
        return result;
    }

    public int SetMemoryTriggerTime(
        short DevIdx, short TrigIdx, 
        ushort Day, ushort Month, ushort Year, 
        ushort Hour, ushort Minute)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // All seven values go by value with no range check here; a day of 0 or a month of 13, for
        // example, is passed on as is.
        result = HT_DeviceLib_SetMemoryTriggerTime(DevIdx, TrigIdx, Day, Month, Year, Hour, Minute);
        return result;
    }

    public int GetMemoryMode(short DevIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_GetMemoryMode(DevIdx);
        return result;
    }

    public int SetMemoryMode(short DevIdx, ushort Mode)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // Mode is a ushort in this setter, while GetMemoryMode returns an int from the native
        // side.
        result = HT_DeviceLib_SetMemoryMode(DevIdx, Mode);
        return result;
    }

    public int GetMemoryCycleDelay(short DevIdx)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_GetMemoryCycleDelay(DevIdx);
        return result;
    }

    public int SetMemoryCycleDelay(short DevIdx, ushort Delay)
    {
        int result = 0;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }

        // Delay is passed unchanged and the native status is returned without being recorded.
        result = HT_DeviceLib_SetMemoryCycleDelay(DevIdx, Delay);
        return result;
    }

    /// <summary>
    /// The note is received as raw bytes in a fixed 288-byte buffer and decoded with
    /// Encoding.GetEncoding(0), the platform's default encoding.
    /// </summary>
    public string GetMemoryNote(short DevIdx)
    {
        int result = 0;
        byte[] buffer = new byte[288];
        string txt;
        Encoding enc = Encoding.GetEncoding(0);
    
        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            // Failure is signalled by an empty string, so _LastError is the only way to tell a
            // failed read from an empty note.
            return "";
        }

        unsafe
        {
            // The buffer is pinned so native code can write into it; 288 bytes is the space this
            // method offers to the native call.
            fixed (byte* memoryNote = buffer)
            {
                result = HT_DeviceLib_GetMemoryNote(DevIdx, memoryNote);
            }
        }
        // All 288 bytes are decoded and no cut is made at the first zero byte. Unlike
        // GetMemoryFilename, padding zeros after the note stay in the returned string as '\0'
        // characters.
        txt = enc.GetString(buffer);
        _LastError = result;
        return txt;
    }

    public string GetMemoryFilename(short DevIdx)
    {
        int result = 0;
        // The filename buffer holds 52 bytes and is decoded with the same default encoding as the
        // note.
        byte[] buffer = new byte[52];
        string txt;
        Encoding enc = Encoding.GetEncoding(0);
        int nullPos;

        if (DevIdx >= _DeviceCounter)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return "";
        }

        unsafe
        {
            fixed (byte* cmyFilename = buffer)
            {
                result = HT_DeviceLib_GetMemoryFilename(DevIdx, cmyFilename);
            }
        }
        txt = enc.GetString(buffer);
        // The decoded text is cut at the first '\0'. For example, bytes for "RUN1" followed by
        // zeros decode to "RUN1\0\0…" and become "RUN1". If no zero byte is present, the whole
        // decoded text is kept.
        nullPos = txt.IndexOf('\0');
        if (nullPos >= 0)
            txt = txt.Substring(0, nullPos);
        _LastError = result;
        return txt;
    }

    /// <summary>
    /// There is no check against _DeviceCounter here; DevIdx goes to the native library as given.
    /// The 40-entry buffer receives a list ended by a zero entry.
    /// </summary>
    public short[] GetDeviceSupportedLanguages(short DevIdx)
    {
        int result = 0;
        short[] buffer = new short[40];
        short[] supportedLanguages = new short[0];

        unsafe
        {
            fixed (short* language = buffer)
            {
                result = HT_DeviceLib_GetDeviceSupportedLanguages(DevIdx, language);
            }
        }
        if (result >= 0)
        {
            // Counting starts at index 1, so buffer[0] is always kept even when it is zero, and
            // the list ends at the first zero after it. For example, a buffer of 1, 3, 7, 0 gives
            // count 3 and the array {1, 3, 7}, while a buffer starting 0, 0 gives count 1 and {0}.
            int count = 1;
            while (buffer[count] != 0)
                count++;
            supportedLanguages = new short[count];
            for (int i = 0; i < count; i++)
            {
                supportedLanguages[i] = buffer[i];
            }
            // A non-negative status clears _LastError to 0 rather than storing the status itself.
            _LastError = 0;
        }
        else
            _LastError = result;
        // After a negative status this is still the empty array created at the start, and
        // _LastError holds the status.
        return supportedLanguages;
    }

    public short[] GetDeviceSupportedAD_HW_Filter(short DevIdx)
    {
        int result = 0;
        // Same trimming as the language list, but with a 20-entry buffer.
        short[] buffer = new short[20];
        short[] supportedFilter = new short[0];

        unsafe
        {
            fixed (short* filter = buffer)
            {
                result = HT_DeviceLib_GetDeviceSupportedAD_HW_Filter(DevIdx, filter);
            }
        }
        if (result >= 0)
        {
            int count = 1;
            while (buffer[count] != 0)
                count++;
            supportedFilter = new short[count];
            for (int i = 0; i < count; i++)
            {
                supportedFilter[i] = buffer[i];
            }
            _LastError = 0;
        }
        else
            _LastError = result;
        return supportedFilter;
    }

    /// <summary>
    /// Per-channel form of the hardware filter list; ChnIdx is passed through unchecked and the
    /// trimming is the same.
    /// </summary>
    public short[] GetDeviceChannelSupportedAD_HW_Filter(short DevIdx, short ChnIdx)
    {
        int result = 0;
        short[] buffer = new short[20];
        short[] supportedFilter = new short[0];

        unsafe
        {
            fixed (short* filter = buffer)
            {
                result = HT_DeviceLib_GetDeviceChannelSupportedAD_HW_Filter(DevIdx, ChnIdx, filter);
            }
        }
        if (result >= 0)
        {
            int count = 1;
            while (buffer[count] != 0)
                count++;
            supportedFilter = new short[count];
            for (int i = 0; i < count; i++)
            {
                supportedFilter[i] = buffer[i];
            }
            _LastError = 0;
        }
        else
            _LastError = result;
        return supportedFilter;
    }


    /// <summary>
    /// This overload passes channel 0 to the native call, so it gives the same result as the
    /// two-argument overload called with ChnIdx 0.
    /// </summary>
    public short[] GetDeviceSupportedAD_SW_Filter(short DevIdx)
    {
        int result = 0;
        short[] buffer = new short[20];
        short[] supportedFilter = new short[0];

        unsafe
        {
            fixed (short* filter = buffer)
            {
                result = HT_DeviceLib_GetDeviceSupportedAD_SW_Filter(DevIdx, 0, filter);
            }
        }
        if (result >= 0)
        {
            int count = 1;
            while (buffer[count] != 0)
                count++;
            supportedFilter = new short[count];
            for (int i = 0; i < count; i++)
            {
                supportedFilter[i] = buffer[i];
            }
            _LastError = 0;
        }
        else
            _LastError = result;
        return supportedFilter;
    }

    public short[] GetDeviceSupportedAD_SW_Filter(short DevIdx, short ChnIdx)
    {
        int result = 0;
        short[] buffer = new short[20];
        short[] supportedFilter = new short[0];

        unsafe
        {
            fixed (short* filter = buffer)
            {
                result = HT_DeviceLib_GetDeviceSupportedAD_SW_Filter(DevIdx, ChnIdx, filter);
            }
        }
        if (result >= 0)
        {
            int count = 1;
            while (buffer[count] != 0)
                count++;
            supportedFilter = new short[count];
            for (int i = 0; i < count; i++)
            {
                supportedFilter[i] = buffer[i];
            }
            _LastError = 0;
        }
        else
            _LastError = result;
        return supportedFilter;
    }

    /// <summary>
    /// The float comes straight from the native call; there is no index check and _LastError is not
    /// touched.
    /// </summary>
    public float GetChannelAD_SW_FilterConstant(short DevIdx, short ChnIdx)
    {
        float result = HT_DeviceLib_GetChannelAD_SW_FilterConstant(DevIdx, ChnIdx);
        return result;
    }

    /// <summary>
    /// Same trimming as the filter lists above.
    /// </summary>
    public short[] GetDeviceSupportedFRQ_Min_Filter(short DevIdx)
    {
        int result = 0;
        short[] buffer = new short[20];
        short[] supportedFilter = new short[0];

        unsafe
        {
            fixed (short* filter = buffer)
            {
                result = HT_DeviceLib_GetDeviceSupportedFRQ_Min_Filter(DevIdx, filter);
            }
        }
        if (result >= 0)
        {
            int count = 1;
            while (buffer[count] != 0)
                count++;
            supportedFilter = new short[count];
            for (int i = 0; i < count; i++)
            {
                supportedFilter[i] = buffer[i];
            }
        }
        // Unlike the filter lists, _LastError receives the raw native status here, so a positive
        // status is stored as is rather than cleared to 0.
        _LastError = result;
        return supportedFilter;
    }

    /// <summary>
    /// The gate time comes back through a pinned one-element float array.
    /// </summary>
    public float GetDeviceFRQ_MinGateTime(short DevIdx)
    {
        int result = 0;
        float[] buffer = new float[1];

        unsafe
        {
            fixed (float* gateTime = buffer)
            {
                result = HT_DeviceLib_GetDeviceFRQ_MinGateTime(DevIdx, gateTime);
            }
        }
        if (result < 0 )
            _LastError = result;
        else
            _LastError = 0;
        // On a negative status, the buffer's content is still returned: 0 unless the native call
        // wrote to it. _LastError carries the error.
        return buffer[0];
    }

    /// <summary>
    /// The value and the error share one return. A negative value is a failure and goes to
    /// _LastError; zero or above is the factor and clears _LastError.
    /// </summary>
    public int GetDeviceFRQ_MaxGateTimeFactor(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_GetDeviceFRQ_MaxGateTimeFactor(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public short[] GetDeviceSupportedCanBaudrates(short DevIdx)
    {
        int result = 0;
        short[] buffer = new short[20];
        short[] supportedRates = new short[0];

        unsafe
        {
            fixed (short* rate = buffer)
            {
                result = HT_DeviceLib_GetDeviceSupportedCanBaudrates(DevIdx, rate);
            }
        }
        if (result >= 0)
        {
            int count = 1;
            while (buffer[count] != 0)
                count++;
            supportedRates = new short[count];
            for (int i = 0; i < count; i++)
            {
                supportedRates[i] = buffer[i];
            }
        }
        // As with the FRQ filter list, the raw status goes into _LastError even on success.
        _LastError = result;
        return supportedRates;
    }

    public short[] GetDeviceSupportedRS232Baudrates(short DevIdx)
    {
        int result = 0;
        short[] buffer = new short[20];
        short[] supportedRates = new short[0];

        unsafe
        {
            fixed (short* rate = buffer)
            {
                result = HT_DeviceLib_GetDeviceSupportedRS232Baudrates(DevIdx, rate);
            }
        }
        if (result >= 0)
        {
            int count = 1;
            while (buffer[count] != 0)
                count++;
            supportedRates = new short[count];
            for (int i = 0; i < count; i++)
            {
                supportedRates[i] = buffer[i];
            }
        }
        _LastError = result;
        return supportedRates;
    }

    /// <summary>
    /// The If… queries below share one rule: the native result is returned unchanged, a negative
    /// result is copied into _LastError, and any other result clears _LastError to 0.
    /// </summary>
    public int IfDeviceSupportAD_HW_Filter(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportAD_HW_Filter(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfFilterSettingsViaDeviceParameter(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfFilterSettingViaDeviceParameter(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupport_SW_Filter(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupport_SW_Filter(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupportLan(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportLan(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupportsDHCP(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportsDHCP(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupportCanPower(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportCanPower(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupportUnitControl(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportUnitControl(DevIdx);
        if (result < 0)
        {
            _LastError = result;
        }
        else
        {
            _LastError = 0;
        }
        return result;
    }

    /// <summary>
    /// Unlike the other If… queries, the raw result is always stored, so a positive answer leaves a
    /// nonzero _LastError.
    /// </summary>
    public int IfDeviceSupportStartCanOpen(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportStartCanOpen(DevIdx);
        _LastError = result;
        return result;
    }

    public int IfDeviceSupportLogger(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportLogger(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupportPrinterSetting(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportPrinterSetting(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupportBlackboxMode(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportBlackboxMode(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public short[] GetDeviceSupportedPrinterControl(short DevIdx)
    {
        int result = 0;
        short[] buffer = new short[20];
        short[] supportedControl = new short[0];

        unsafe
        {
            fixed (short* control = buffer)
            {
                result = HT_DeviceLib_GetDeviceSupportedPrinterControl(DevIdx, control);
            }
        }
        if (result >= 0)
        {
            int count = 1;
            while (buffer[count] != 0)
                count++;
            supportedControl = new short[count];
            for (int i = 0; i < count; i++)
            {
                supportedControl[i] = buffer[i];
            }
        }
        // The raw native status is stored in _LastError, as in the baud-rate lists.
        _LastError = result;
        return supportedControl;
    }

    public short[] GetDeviceSupportedPrinterTypes(short DevIdx)
    {
        int result = 0;
        short[] buffer = new short[20];
        short[] supportedTypes = new short[0];

        unsafe
        {
            fixed (short* type = buffer)
            {
                result = HT_DeviceLib_GetDeviceSupportedPrinterTypes(DevIdx, type);
            }
        }
        if (result >= 0)
        {
            int count = 1;
            while (buffer[count] != 0)
                count++;
            supportedTypes = new short[count];
            for (int i = 0; i < count; i++)
            {
                supportedTypes[i] = buffer[i];
            }
        }
        // Same handling as the printer control list: the trimmed array is returned and the raw
        // status is recorded.
        _LastError = result;
        return supportedTypes;
    }

    public int IfDeviceSupportHydrorunAuto(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportHydrorunAuto(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupportManualLinearisation(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportManualLinearisation(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupportDxDtParameter(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportDxDtParameter(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupportCan(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportCan(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    public int IfDeviceSupportsCanBusTermination(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_IfDeviceSupportsCanBusTermination(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    /// <summary>
    /// FillDeviceStructWithParameter uses this count to decide whether to read a second CAN baud
    /// rate. Calling it also overwrites _LastError.
    /// </summary>
    public int GetDeviceSupportedCanBusNumber(short DevIdx)
    {
        int result = 0;

        result = HT_DeviceLib_GetDeviceSupportedCanBusNumber(DevIdx);
        if (result < 0)
            _LastError = result;
        else
            _LastError = 0;
        return result;
    }

    /// <summary>
    /// Resets only the caller's DEVICE_PAR slot for DevIdx to default values. No native call writes
    /// anything to the device.
    /// </summary>
    public int ResetDeviceStruct(short DevIdx, ref DEVICE_PAR Dev)
    {
        int result = 0;

        // The bound is the literal 6, not _DeviceCounter, so slots 0 to 5 can be reset whether or
        // not a device is counted there. On the error path Dev is left unchanged.
        if (DevIdx >= 6)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX;
            _LastError = result;
            return result;
        }
        Dev.Language[DevIdx] = 1;
        Dev.IsdsFlag[DevIdx] = true;
        Dev.IsdsUnit[DevIdx] = 0;
        Dev.HWFilterMode[DevIdx] = 2;
        // Both CAN buses, indexes 0 and 1, are set to inactive and unterminated, each with the
        // same default baud rate below.
        Dev.CanActivFlag[DevIdx, 0] = false;
        Dev.CanActivFlag[DevIdx, 1] = false;
        Dev.CanTerminationFlag[DevIdx, 0] = false;
        Dev.CanTerminationFlag[DevIdx, 1] = false;
        Dev.CanPowerFlag[DevIdx] = false;
        Dev.CanBaudRate[DevIdx, 0] = (ushort)HTCL_CanBaudRate.CanBaud_20k;
        Dev.CanBaudRate[DevIdx, 1] = (ushort)HTCL_CanBaudRate.CanBaud_20k;
        Dev.RS232BaudRate[DevIdx] = (ushort)HTCL_RS232BaudRate.RS232Baud_9600;
        // The loop bound comes from GetDeviceAD(DevIdx) and is re-read on each pass. Entries at or
        // beyond that count keep their previous values.
        for (short i = 0; i < GetDeviceAD(DevIdx); i++)
        {
            Dev.AD_HW_Filter[DevIdx, i] = 2;
            Dev.AD_SW_Filter[DevIdx, i] = (ushort)HTCL_SW_Filter.SW_Filter_Off;
        }
        // The frequency entries are bounded by GetDeviceFRQ(DevIdx) in the same way, with their
        // own index starting at 0.
        for (short i = 0; i < GetDeviceFRQ(DevIdx); i++)
        {
            Dev.FRQ_MinFilter[DevIdx, i] = 2;
            Dev.FRQ_GateTime[DevIdx, i] = (ushort)HTCL_FRQ_GateTime.GateTime_80ms;
        }
        // The company text is replaced by a fixed default string.
        Dev.Company[DevIdx] = "Quarovan GmbH 12345 Sampletown    Example Str.";
        Dev.PaperFormat[DevIdx] = (byte)HTCL_Printer_PaperFormat.PrintPaperFormat_A4;
        Dev.PrinterControl[DevIdx] = (byte)HTCL_Printer_Control.PrintControl_Quarovan;
        Dev.PrinterType[DevIdx] = (byte)HTCL_Printer_Type.PrintType_HP_Color;
        // The result is still 0 here, and a successful reset does not change _LastError.
        return result;
    }

    public int ReadDeviceParameter(short DevIdx)
    {
    int result = 0;

        // license test
        if (!_LicenseFlag)
        {
            // Without the license flag, no interface is contacted and the missing-license code is
            // both stored and returned.
            result = (int)CHTCL_ERR.HTCL_ERR_MISSING_LICENSE;
            _LastError = result;
            return result;
        }

        // Dispatch follows _InterfaceType: TCP goes to cTcp, TCPint goes to cTcpInt, and every
        // other interface type goes to the native library. All three results are stored in
        // _LastError.
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            result = (int)cTcp.ReadDeviceParameter(DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            result = (int)cTcpInt.ReadDeviceParameter(DevIdx);
        }
        else
            result = HT_DeviceLib_ReadDeviceParameter(DevIdx);
        _LastError = result;
        return result;
    }


	/// <summary>
	/// This overload always reads through the native library, whatever _InterfaceType is. It fills
	/// Dev only when that read returns exactly 0.
	/// </summary>
	public int ReadDeviceParameter(short DevIdx, ref DEVICE_PAR Dev)
	{
	int result = 0;
	
        // license test
        if (!_LicenseFlag)
        {
            result = (int)CHTCL_ERR.HTCL_ERR_MISSING_LICENSE;
            _LastError = result;
            return result;
        }

        result = HT_DeviceLib_ReadDeviceParameter(DevIdx);
		_LastError = result;
    	// On success the fill's own result replaces the read status. On a nonzero read status, Dev
    	// is left unchanged and that status is returned.
    	if (result == 0) result = FillDeviceStructWithParameter(DevIdx, ref Dev);
		return result;
	}

    /// <summary>
    /// Copies the parameters for DevIdx from the device getters into the caller's DEVICE_PAR in a
    /// fixed order. A checked getter that returns a negative value ends the method at once with
    /// that value. Fields already copied stay filled, later fields keep their old contents, and
    /// this method does not set _LastError on that path.
    /// </summary>
    public int FillDeviceStructWithParameter(short DevIdx, ref DEVICE_PAR Dev)
    {
    int result = 0;

        // HTCL_Configuration
        Dev.Language[DevIdx] = (byte)GetDeviceLanguage(DevIdx);
        // result is reused as scratch. The logger flag is true only for HydOperation_Logger, so
        // any other value, an error code included, gives false.
        result = GetDeviceLoggerMode(DevIdx);
        if (result == (int)HTCL_HYD_Operation.HydOperation_Logger)
            Dev.LoggerFlag[DevIdx] = true;
        else
            Dev.LoggerFlag[DevIdx] = false;
        result = GetDeviceHYDROrunMode(DevIdx);
        if (result == (int)HTCL_HYD_Operation.HydOperation_HydroRun)
            Dev.HYDROrunFlag[DevIdx] = true;
        else
            Dev.HYDROrunFlag[DevIdx] = false;
        // The ISDS flag is not error-checked; any value other than ISDS_On, a failure included, is
        // stored as false.
        if (GetDeviceISDSFlag(DevIdx) == (int)HTCL_ISDS_OnOff.ISDS_On)
            Dev.IsdsFlag[DevIdx] = true;
        else
            Dev.IsdsFlag[DevIdx] = false;
        // This is the first getter whose negative result aborts the fill.
        result = GetDeviceISDSUnit(DevIdx);
        if (result < 0)
            return result;
        else
            Dev.IsdsUnit[DevIdx] = (byte)result;
        
        result = GetDeviceAD_HW_FilterMode(DevIdx);
        if (result < 0)
            return result;
        else
            Dev.HWFilterMode[DevIdx] = (ushort)result;
        // Exactly two CAN buses are covered. Their active and termination flags are not
        // error-checked, so a failed read simply stores false.
        for (short i = 0; i < 2; i++)
        {
            if (GetDeviceCanFlag(DevIdx, i) == (int)HTCL_OnOff.On)
                Dev.CanActivFlag[DevIdx, i] = true;
            else
                Dev.CanActivFlag[DevIdx, i] = false;
            if (GetDeviceCanBusTerminationFlag(DevIdx, i) == (int)HTCL_OnOff.On)
                Dev.CanTerminationFlag[DevIdx, i] = true;
            else
                Dev.CanTerminationFlag[DevIdx, i] = false;
        }
        if (GetDeviceCanPowerFlag(DevIdx) == (int)HTCL_OnOff.On)
            Dev.CanPowerFlag[DevIdx] = true;
        else
            Dev.CanPowerFlag[DevIdx] = false;
        // The first bus's baud rate is always read and checked; the second depends on the
        // supported bus count.
        result = GetDeviceCanBaudrateEx(DevIdx, 0);
        if (result < 0)
            return result;
        else
            Dev.CanBaudRate[DevIdx, 0] = (ushort)result;
        // The second baud rate is read only when at least one bus is reported. Otherwise
        // Dev.CanBaudRate[DevIdx, 1] keeps its previous value.
        if (GetDeviceSupportedCanBusNumber(DevIdx) >= 1)
        {
            result = GetDeviceCanBaudrateEx(DevIdx, 1);
            if (result < 0)
                return result;
            else
                Dev.CanBaudRate[DevIdx, 1] = (ushort)result;
        }
        result = GetDeviceRS232Baudrate(DevIdx);
        if (result < 0)
            return result;
        else
            Dev.RS232BaudRate[DevIdx] = (ushort)result;
        // GetDeviceAD is re-evaluated on every pass. Both the hardware and the software filter of
        // channel x must read without error, or the method returns.
        short x = 0;
        while (x < GetDeviceAD(DevIdx))
        {
            result = GetDeviceAD_HW_Filter(DevIdx, x);
            if (result < 0)
                return result;
            else
                Dev.AD_HW_Filter[DevIdx, x] = (ushort)result;
            result = GetDeviceAD_SW_Filter(DevIdx, x);
            if (result < 0)
                return result;
            else
                Dev.AD_SW_Filter[DevIdx, x] = (ushort)result;
            x++;
        }
        // Frequency channels are addressed on the device after the AD channels, while Dev stores
        // them from 0. For example, with 4 AD and 2 FRQ channels, device channels 4 and 5 land in
        // FRQ_MinFilter[DevIdx, 0] and [DevIdx, 1].
        for (short i = 0; i < GetDeviceFRQ(DevIdx); i++)
        {
            result = GetDeviceFRQ_MinFilter(DevIdx, (short)(GetDeviceAD(DevIdx) + i));
            if (result < 0)
                return result;
            else
                Dev.FRQ_MinFilter[DevIdx, i] = (ushort)result;
            result = GetDeviceFRQ_GateTime(DevIdx, (short)(GetDeviceAD(DevIdx) + i));
            // A negative gate time is skipped rather than returned, so that slot keeps its old
            // value and the loop continues.
            if (result >= 0)
                Dev.FRQ_GateTime[DevIdx, i] = (ushort)result;
        }
        // The company name is stored without any error check.
        Dev.Company[DevIdx] = GetDeviceCompanyName(DevIdx);
        result = GetDevicePaperFormat(DevIdx);
        if (result < 0)
            return result;
        else
            Dev.PaperFormat[DevIdx] = (byte)result;
        result = GetDevicePrinterControl(DevIdx);
        if (result < 0)
            return result;
        else
            Dev.PrinterControl[DevIdx] = (byte)result;
        result = GetDevicePrinterType(DevIdx);
        if (result < 0)
            return result;
        else
            Dev.PrinterType[DevIdx] = (byte)result;
        // Ethernet
        result = GetDeviceTcpAddress(DevIdx);
        // The address values are cast straight to uint with no error check, so a negative int
        // wraps to a large unsigned number; for example, -1 becomes 4294967295.
        Dev.TcpAddress[DevIdx] = (uint)result;
        Dev.TcpPassword[DevIdx] = GetDeviceTcpPassword(DevIdx);
        Dev.GatewayAddress[DevIdx] = (uint)GetDeviceGatewayAddress(DevIdx);
        Dev.SubnetMask[DevIdx] = (uint)GetDeviceSubnetMask(DevIdx);
        Dev.TcpStationName[DevIdx] = GetDeviceTcpStationName(DevIdx);
        // Reaching this point means every checked getter returned a non-negative value. result
        // still holds the TCP address, so it is cleared before being recorded and returned as
        // success.
        result = 0;
        _LastError = result;
        return result;
    }

	public int WriteDeviceParameter(short DevIdx)
	{
	int result = 0;

        // license test
        if (!_LicenseFlag)
        {
            // Writing needs the same license flag as reading; without it nothing is sent.
            result = (int)CHTCL_ERR.HTCL_ERR_MISSING_LICENSE;
            _LastError = result;
            return result;
        }

        // Same interface dispatch as ReadDeviceParameter: cTcp for TCP, cTcpInt for TCPint, and
        // the native library for any other type.
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            result = (int)cTcp.WriteDeviceParameter(DevIdx);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            result = (int)cTcpInt.WriteDeviceParameter(DevIdx);
        }
        else
            result = HT_DeviceLib_WriteDeviceParameter(DevIdx);
        _LastError = result;
        return result;
    }

	/// <summary>
	/// Unlike the read and write methods, this has no license check. The TCP paths pass device
	/// index 0, while the native path calls an all-devices function, so the devices reached depend
	/// on the interface type.
	/// </summary>
	public int WriteDeviceDateAndTime()
	{
	int result = 0;

        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            result = (int)cTcp.WriteDeviceDateAndTime(0);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            result = (int)cTcpInt.WriteDeviceDateAndTime(0);
        }
        else
            result = HT_DeviceLib_WriteAllDevicesDateAndTime();
        // Whichever path ran, its status is stored in _LastError and returned.
        _LastError = result;
        return result;
    }
}
