/*
 * Wraps native HT_DeviceLib device calls and turns numeric device codes into display text for
 * CHTComLib. The instance wrappers pin each ref argument or byte array with fixed so the native
 * function can write straight into the caller's memory, and they return the native int status
 * unchanged; the DIO write and read wrappers also copy it into _LastError. SetLanguage stores the
 * chosen language in the static field _Language, which most static ...ToString methods read on
 * every call to pick a German (DE) or English (EN) helper, returning an empty string for any other
 * setting. The remaining converters ignore the language and map codes to fixed labels or format
 * numbers arithmetically.
 */
using System;
using ElroVio;

using System.Text;

public partial class CHTComLib
{
    //=============================================================================
    // Public methods
    //=============================================================================

    public unsafe int CalibReminderRead(short DevIdx,
                                        ref short ActMonth, ref short MaxMonth)
    {
        int retValue;

        fixed(short* pActMonth = &ActMonth)
        {
            fixed(short* pMaxMonth = &MaxMonth)
            {
                retValue = HT_DeviceLib_CalibReminderRead(
                       DevIdx, pActMonth, pMaxMonth);
            }
        }

        return retValue;
    }

    /// <summary>
    /// Passes the month value to the native write unchanged, with no range check on this side, and
    /// returns the native status without recording it in _LastError.
    /// </summary>
    public int CalibReminderWrite(short DevIdx,
                                  short Month)
    {
        int retValue;

        retValue = HT_DeviceLib_CalibReminderWrite(DevIdx, Month);

        return retValue;
    }


    /// <summary>
    /// The calibration time arrives only through CalTime, which is pinned so the native call can
    /// fill it in place; the return value is the native status, not the time.
    /// </summary>
    public unsafe int BasicCalibrationTimeRead(short DevIdx,
                                               ref uint CalTime)
    {
        int retValue;

        fixed(uint* pCalTime = &CalTime)
        {
            retValue = HT_DeviceLib_BasicCalibrationTimeRead(DevIdx, pCalTime);
        }

        return retValue;
    }


    /// <summary>
    /// Forwards the bit time factor, mode and inversion flag to the native open without checking
    /// them. Like Close, it returns the native status without storing it in _LastError, unlike the
    /// DIO write and read wrappers.
    /// </summary>
    public int DIOCommunication_Open(short DevIdx, ushort BitTimeFactor,
                                     short Mode, bool FlagInvers)
    {
        int retValue;

        retValue = HT_DeviceLib_DIOCommunication_Open(DevIdx, BitTimeFactor,
                                                      Mode, FlagInvers);
        return retValue;
    }


    /// <summary>
    /// Pins the caller's array for the duration of the native call. In C#, fixed over a null or
    /// zero-length array yields a null pointer, so those inputs reach the native side exactly as
    /// the overload without a buffer does. Only NumberOfBits is passed as a size; Buf.Length is not
    /// forwarded. Buf is taken by ref but never reassigned here.
    /// </summary>
    public unsafe int DIOCommunication_Write(short DevIdx, ushort NumberOfBits,
                                             ref byte[] Buf, bool FlagACK)
    {
        int retValue;

        // The pointer pBuf is valid only inside this block, so the native write must complete
        // before the block ends and the array may move again.
        fixed(byte* pBuf = Buf)
        {
            retValue = HT_DeviceLib_DIOCommunication_Write(DevIdx,
                       NumberOfBits, pBuf, FlagACK);
        }
        // Records the native status in _LastError as well as returning it; each call overwrites
        // the previous value, whether it succeeded or failed.
        _LastError = retValue;

        return retValue;
    }

    /// <summary>
    /// Calls the same native write as the buffered overload but always with a null data pointer, so
    /// only the bit count and the acknowledge flag reach the native side. The status is stored in
    /// _LastError the same way.
    /// </summary>
    public unsafe int DIOCommunication_Write(short DevIdx, ushort NumberOfBits,
                                             bool FlagACK)
    {
        int retValue;

        retValue = HT_DeviceLib_DIOCommunication_Write(DevIdx,
                   NumberOfBits, null, FlagACK);

        _LastError = retValue;

        return retValue;
    }
 
    /// <summary>
    /// Pins the receive buffer and ReceivedBytes so a single native read can fill the data and
    /// report how many bytes arrived. MaxBytes and Timeout pass through unchanged. Buf.Length is
    /// not forwarded, so MaxBytes is the only capacity the native side gets from here. The status
    /// is saved in _LastError before it is returned.
    /// </summary>
    public unsafe int DIOCommunication_Read(short DevIdx, ref byte[] Buf,
                                            ref short ReceivedBytes,
                                            short MaxBytes, ushort Timeout)
    {
        int retValue;

        fixed(byte* pBuf = Buf)
        {
            // ReceivedBytes is pinned inside the buffer block so both pointers are valid at once
            // while the native read runs.
            fixed(short* pReceivedBytes = &ReceivedBytes)
            {
                retValue = HT_DeviceLib_DIOCommunication_Read(DevIdx, pBuf,
                                                              pReceivedBytes,
                                                              MaxBytes, Timeout);
            }
        }

        _LastError = retValue;

        return retValue;
    }

    /// <summary>
    /// Returns the native close status without recording it in _LastError.
    /// </summary>
    public int DIOCommunication_Close(short DevIdx)
    {
        int retValue;

        retValue = HT_DeviceLib_DIOCommunication_Close(DevIdx);
        return retValue;
    }
    
    /// <summary>
    /// Hands the native side a pointer to a fresh char array copied from DLL_VERSION; ToCharArray
    /// always makes a new array, so the string itself cannot be changed through that pointer. The
    /// array is pinned only while the native call runs, and the native status is returned
    /// unchanged.
    /// </summary>
    public unsafe int TellDllVersion (short DevIdx)
    {
        char[] Buf = DLL_VERSION.ToCharArray();
        int retValue;

        fixed(char* pBuf = Buf)
        {
            retValue = HT_DeviceLib_TellDllVersion(DevIdx, pBuf);
        }

        return retValue;
    }

    /// <summary>
    /// Returns the native counter value itself rather than a status code, so this wrapper has no
    /// separate error result to check.
    /// </summary>
    public unsafe uint TimeToSecCounter(string Time)
    {
        // Starts at zero, but the native result replaces it before it is returned.
        uint Counter = 0;

        // A null Time throws here, before any native call is made. The native side receives the
        // text as UTF-16 chars with a zero terminator.
        char[] pTime = Time.PadRight(Time.Length + 1, '\0').ToCharArray();

        fixed(char* pBuf = pTime)
        {
            Counter = HT_DeviceLib_TimeToSecCounter(pBuf);
        }

        return Counter;
    }

    /// <summary>
    /// Lets the native side write the text for Counter into a zero-filled 50-byte buffer, then
    /// decodes it only when the status is 0. Any other status sets Time to an empty string, so the
    /// caller never sees partial text from a failed call. The status is returned without touching
    /// _LastError.
    /// </summary>
    public unsafe int SecCounterToTime(ref string Time, uint Counter)
    {
        int retValue = 0;

        // New byte arrays start zeroed, so every byte after the text the native side writes stays
        // zero and acts as a terminator.
        byte[] pBuf = new byte[50];

        fixed(byte* pTime = pBuf)
        {
            retValue = HT_DeviceLib_SecCounterToTime(pTime, Counter);
        }

        // A status of 0 is treated as success; only then is the buffer decoded.
        if(retValue == 0)
        {
            // Code page 0 asks Encoding.GetEncoding for the process default encoding, so the bytes
            // are read as single-byte or multibyte text in that encoding rather than as UTF-16.
            Encoding iso = Encoding.GetEncoding(0);
            Time = iso.GetString(pBuf);
            // GetString decodes all 50 bytes, including the zero padding, so the string is cut at
            // the first NUL to keep only the text written by the native side.
            int i = Time.IndexOf('\0');
            Time = Time.Substring(0, i);
        }
        else
            Time = "";

        return retValue;
    }

    /// <summary>
    /// Accepts only LANG_DE and LANG_EN and stores the value in the static _Language, which every
    /// language-dependent ToString method reads on each call, so the change applies to all
    /// CHTComLib instances at once. Any other code leaves _Language as it was and returns the
    /// ERR_LANGUAGE value; success returns 0.
    /// </summary>
    public int SetLanguage(int Language)
    {
        int retValue = 0;

        if(Language == LANG_DE || Language == LANG_EN)
        _Language = Language;
        else
        {
            // The code passes through a uint local before the int conversion; in the default
            // unchecked context a value above int.MaxValue therefore wraps to a negative int
            // instead of throwing.
            uint error = (uint)HTCLCodes.ERR_LANGUAGE;
            retValue = (int)error;
        }

        return retValue;
    }

    /// <summary>
    /// Reads _Language at call time and returns the DE or EN text for the external power state. If
    /// _Language holds any other value, the method returns an empty string rather than falling back
    /// to one of the languages.
    /// </summary>
    public static string ExternalPowerStateToString(int State)
    {
        switch(_Language)
        {
            case LANG_DE:
                return ExternalPowerStateToStringDE(State);
            case LANG_EN:
                return ExternalPowerStateToStringEN(State);
        }
        return "";
    }

    //-----------------------------------------------------------------------------
    public static string ChannelTypeToString(int Type)
    {
        switch(Type)
        {
            case ChannelModbits.CM_UNDEF: //UNDEFINIERT
                return "UNDEF";
            case ChannelModbits.CM_AD_STANDARD: //Spannung / Strom
                return "AD (STANDARD)";
            case ChannelModbits.CM_AD_HIGHSPEED: //AD (HIGHSPEED)
                return "AD (HIGHSPEED)";
            case ChannelModbits.CM_AD_U: //Info-System-Spannung
                return "AD (U)";
            case ChannelModbits.CM_AD_I: //Info-System-Strom
                return "AD (I)";
            case ChannelModbits.CM_FRQ_STANDARD: //Frequenz / Zähler
                return "FRQ (STANDARD)";
            case ChannelModbits.CM_DIO_IN:
                return "DIO (IN)";
            case ChannelModbits.CM_DIO_OUT:
                return "DIO (OUT)";
            case ChannelModbits.CM_DA_STANDARD:
                return "DA (STANDARD)";
            case ChannelModbits.CM_DA_BIDIRECT: //Analog-Aus + Analog-Ein
                return "DA (BIDIRECT)";
            case ChannelModbits.CM_CALC_STANDARD: //Mathematischer Kanal
                return "CALC (STANDARD)";
            case ChannelModbits.CM_ADFRQ_STANDARD:
                return "AD&FRQ";
            default:
                return "";
        }
    }


    //-----------------------------------------------------------------------------
    public static string SignalToString(int Signal)
    {
        switch(Signal)
        {
            case SensorAttribute.SA_UNDEF:
                return "UNDEF";
            case SensorAttribute.SA_0_20MA: //allgemein
                return "0-20mA";
            case SensorAttribute.SA_4_20MA: //allgemein
                return "4-20mA";
            case SensorAttribute.SA_0_10V: //allgemein
                return "0-10V";
            case SensorAttribute.SA_PM10V: //allgemein
                return "±10V";
            case SensorAttribute.SA_0p5_4p5V: //allgemein
                return "0.5-4.5V";
            case SensorAttribute.SA_PM48VDC:
                return "±48VDC";
            case SensorAttribute.SA_PM2A:
                return "±2A";
            case SensorAttribute.SA_1_5V: //allgemein
                return "1-5V";
            case SensorAttribute.SA_2_10V: //allgemein
                return "2-10V";
            case SensorAttribute.SA_FRQ_CNT:
                return "FRQ/CNT";
            case SensorAttribute.SA_PM_FRQ_CNT:
                return "±FRQ/±CNT";
            case SensorAttribute.SA_DIO_IN:
                return "DIO-IN";
            case SensorAttribute.SA_DIO_OUT:
                return "DIO-OUT";
            case SensorAttribute.SA_ANA_OUT:
                return "ANA-OUT";
            case SensorAttribute.SA_CALC:
                return "CALC";
            case SensorAttribute.SA_FRQ:
                return "FRQ";
            case SensorAttribute.SA_PMFRQ:
                return "±FRQ";
            case SensorAttribute.SA_CNT:
                return "CNT";
            case SensorAttribute.SA_PMCNT:
                return "±CNT";
            case SensorAttribute.SA_VC820: //Voltcraft
                return "Voltcraft VC820";
            case SensorAttribute.SA_METEX1:
                return "Metex";
            case SensorAttribute.SA_VC9x0:
                return "Voltcraft VC9x0";
            case SensorAttribute.SA_PM20MA:
                return "±20mA";
            case SensorAttribute.SA_VC830: //Voltcraft
                return "Voltcraft VC830";
            default:
                return "";
        }
    }


    //-----------------------------------------------------------------------------
    public static string CalcMethodToString(int Method)
    {
        switch(_Language)
        {
            case LANG_DE:
                return CalcMethodToStringDE(Method);
            case LANG_EN:
                return CalcMethodToStringEN(Method);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string CanSpecToString(int Spec)
    {
        switch(Spec)
        {
            case CM_CAN_SPEC.CAN_2_0A: //allgemein
                return "Can 2.0A";
            case CM_CAN_SPEC.CAN_2_0B: //allgemein
                return "Can 2.0B";
            default:
                return "";
        }
    }


    //-----------------------------------------------------------------------------
    public static string CanFormatToString(int Format)
    {
        switch(_Language)
        {
            case LANG_DE:
                return CanFormatToStringDE(Format);
            case LANG_EN:
                return CanFormatToStringEN(Format);
        }
        return "";
    }

    /// <summary>
    /// Byte-order names are the same in both languages, so this switch ignores _Language and
    /// returns an empty string for any other CM_DATA_ORDER value.
    /// </summary>
    public static string CanDataOrderToString(int Type)
    {
        switch(Type)
        {
            case CM_DATA_ORDER.CAN_LITTLE_ENDIAN:
                return "LITTLE_ENDIAN";
            case CM_DATA_ORDER.CAN_BIG_ENDIAN:
                return "BIG_ENDIAN";
            default:
                return "";
        }
    }


    //-----------------------------------------------------------------------------
    public static string CanFilterToString(int Type)
    {
        switch(_Language)
        {
            case LANG_DE:
                return CanFilterToStringDE(Type);
            case LANG_EN:
                return CanFilterToStringEN(Type);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string CanCalculationToString(int Type)
    {
        switch(_Language)
        {
            case LANG_DE:
                return CanCalculationToStringDE(Type);
            case LANG_EN:
                return CanCalculationToStringEN(Type);
        }
        return "";
    }

    /// <summary>
    /// Uses the raw values 0 and 1 rather than named constants: 0 gives SIGNED, 1 gives UNSIGNED,
    /// anything else an empty string.
    /// </summary>
    public static string CanValueTypeToString(int Type)
    {
        switch(Type)
        {
            case 0: //allgemein
                return "SIGNED";
            case 1: //allgemein
                return "UNSIGNED";
            default:
                return "";
        }
    }


    //-----------------------------------------------------------------------------
    public static string DioOutModeToString(int Mode)
    {
        switch(_Language)
        {
            case LANG_DE:
                return DioOutModeToStringDE(Mode);
            case LANG_EN:
                return DioOutModeToStringEN(Mode);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string TriggerConditionToString(int Condition)
    {
        switch(_Language)
        {
            case LANG_DE:
                return TriggerConditionToStringDE(Condition);
            case LANG_EN:
                return TriggerConditionToStringEN(Condition);
        }
        return "";
    }

    /// <summary>
    /// Adds a language-independent shortcut for digital channels. When Type is CM_DIO_IN or
    /// CM_DIO_OUT and Condition equals IoBit.LOW or IoBit.HIGH, the result is OFF or ON. Any other
    /// condition on a digital channel, and every condition on other channel types, falls through to
    /// the one-argument overload, which depends on _Language. For example, CM_DIO_IN with
    /// IoBit.HIGH gives ON in both languages.
    /// </summary>
    public static string TriggerConditionToString(int Condition, int Type)
    {
        if(Type == ChannelModbits.CM_DIO_IN || Type == ChannelModbits.CM_DIO_OUT)
        {
            switch(Condition)
            {
                case IoBit.LOW:
                    return "OFF";
                case IoBit.HIGH:
                    return "ON";
            }
        }
        return TriggerConditionToString(Condition);
    }



    //-----------------------------------------------------------------------------
    public static string AnalogOutSourceToString(int Source)
    {
        switch(_Language)
        {
            case (int)LANG.DE:
                return AnalogOutSourceToStringDE(Source);
            case (int)LANG.EN:
                return AnalogOutSourceToStringEN(Source);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string AnalogOutStateToString(int State)
    {
        switch(_Language)
        {
            case (int)LANG.DE:
                return AnalogOutStateToStringDE(State);
            case (int)LANG.EN:
                return AnalogOutStateToStringEN(State);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string LanguageTypeToString(int Type)
    {
        switch(Type)
        {
            case (int)eLanguage.LANG_DE:
                return "Deutsch";
            case (int)eLanguage.LANG_EN:
                return "English";
            case (int)eLanguage.LANG_FR:
                return "Francais";
            case (int)eLanguage.LANG_IT:
                return "Italiano";
            case (int)eLanguage.LANG_ES:
                return "Espanol";
            case (int)eLanguage.LANG_NL:
                return "Dutch";
            case (int)eLanguage.LANG_NO:
                return "Norsk";
            case (int)eLanguage.LANG_SE:
                return "Svenska";
            case (int)eLanguage.LANG_FI:
                return "Suomi";
            case (int)eLanguage.LANG_DK:
                return "Dansk";
            case (int)eLanguage.LANG_CS:
                return "ČEŠTINA";
            case (int)eLanguage.LANG_BG:
                return "БЪЛГАРСКИ";
            case (int)eLanguage.LANG_RO:
                return "ROMÂNĂ";
            case (int)eLanguage.LANG_GR:
                return "ελληνική";
            case (int)eLanguage.LANG_HU:
                return "Magyar";
            case (int)eLanguage.LANG_HR:
                return "HRVATSKI";
            case (int)eLanguage.LANG_PL:
                return "Polski";
            case (int)eLanguage.LANG_TR:
                return "Türkçe";
            case (int)eLanguage.LANG_RU:
                return "РУССКИЙ";
            case (int)eLanguage.LANG_CH:
                return "中国话(Chinese)";
            case (int)eLanguage.LANG_KOR:
                return "한글(Korean)";
            case (int)eLanguage.LANG_PT:
                return "Portuguese";
            case 99:
                return "User defined";
            default:
                return "";
        }
    }
    //-----------------------------------------------------------------------------
    public static string AD_HW_FilterToString(int Type)
    {
        switch(_Language)
        {
            case LANG_DE:
                return AD_HW_FilterToStringDE(Type);
            case LANG_EN:
                return AD_HW_FilterToStringEN(Type);
        }
        return "";
    }

    /// <summary>
    /// Dispatches the software filter code by _Language to the helpers matching FilterAdTimeSW
    /// constants.
    /// </summary>
    public static string AD_SW_FilterToString(int Type)
    {
        switch(_Language)
        {
            case LANG_DE:
                return AD_SW_FilterToStringDE(Type);
            case LANG_EN:
                return AD_SW_FilterToStringEN(Type);
        }
        return "";
    }

    /// <summary>
    /// Uses fixed labels with a comma as the decimal separator in both languages; codes other than
    /// the five FRQ_MIN_FilterTime constants give an empty string.
    /// </summary>
    public static string FRQ_MIN_FilterToString(int Type)
    {
        switch(Type)
        {
            case FRQ_MIN_FilterTime.FRQ_MIN_0_05HZ:
                return "0,05Hz";
            case FRQ_MIN_FilterTime.FRQ_MIN_0_25HZ:
                return "0,25Hz";
            case FRQ_MIN_FilterTime.FRQ_MIN_1HZ:
                return "1Hz";
            case FRQ_MIN_FilterTime.FRQ_MIN_10HZ:
                return "10Hz";
            case FRQ_MIN_FilterTime.FRQ_MIN_100HZ:
                return "100Hz";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    public static string CanBaudRatesToString(int Type)
    {
        switch(Type)
        {
            case CM_CAN_SPEED.CAN_10KBDS: //allgemein
                return "10kBd";
            case CM_CAN_SPEED.CAN_20KBDS: //allgemein
                return "20kBd";
            case CM_CAN_SPEED.CAN_25KBDS: //allgemein
                return "25kBd";
            case CM_CAN_SPEED.CAN_50KBDS: //allgemein
                return "50kBd";
            case CM_CAN_SPEED.CAN_75KBDS: //allgemein
                return "75kBd";
            case CM_CAN_SPEED.CAN_100KBDS: //allgemein
                return "100kBd";
            case CM_CAN_SPEED.CAN_111KBDS: //allgemein
                return "111kBd";
            case CM_CAN_SPEED.CAN_125KBDS: //allgemein
                return "125kBd";
            case CM_CAN_SPEED.CAN_200KBDS: //allgemein
                return "200kBd";
            case CM_CAN_SPEED.CAN_250KBDS: //allgemein
                return "250kBd";
            case CM_CAN_SPEED.CAN_500KBDS: //allgemein
                return "500kBd";
            case CM_CAN_SPEED.CAN_1MBDS: //allgemein
                return "1MBd";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    public static string RS232BaudRatesToString(int Type)
    {
        switch(Type)
        {
            case 0: //allgemein
                return "1200Bd";
            case 1: //allgemein
                return "2400Bd";
            case 2: //allgemein
                return "4800Bd";
            case 3: //allgemein
                return "9600Bd";
            case 4: //allgemein
                return "19200Bd";
            case 5: //allgemein
                return "38400Bd";
            case 6: //allgemein
                return "57600Bd";
            case 7: //allgemein
                return "115200Bd";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    public static string PanelsToString(int Panel)
    {
        switch (Panel)
        {
            case 0:
                return "4";
            case 1:
                return "8";
            case 2:
                return "9";
            case 3:
                return "12";
            case 4:
                return "16";
            case 5:
                return "24";
            case 6:
                return "30";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    public static string ListElementsToString(int Panel)
    {
        switch (Panel)
        {
            case 0:
                return "1";
            case 1:
                return "2";
            case 2:
                return "4";
            case 3:
                return "6";
            case 4:
                return "8";
            case 5:
                return "16";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    public static string FunctionBlockMaskToString(uint BlockMask)
    {
        switch(_Language)
        {
            case LANG_DE:
                return FunctionBlockMaskToStringDE(BlockMask);
            case LANG_EN:
                return FunctionBlockMaskToStringEN(BlockMask);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string PrinterControlToString(int Type)
    {
        switch(_Language)
        {
            case LANG_DE:
                return PrinterControlToStringDE(Type);
            case LANG_EN:
                return PrinterControlToStringEN(Type);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string PrinterTypeToString(int Type)
    {
        switch(_Language)
        {
            case LANG_DE:
                return PrinterTypeToStringDE(Type);
            case LANG_EN:
                return PrinterTypeToStringEN(Type);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string PaperFormatToString(int Type)
    {
        if(Type == 0)
        return "A4";
        else
        if(Type == 1)
        return "US-LETTER";
        else
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string PresentationToString(int Type)
    {
        switch(_Language)
        {
            case LANG_DE:
                return PresentationToStringDE(Type);
            case LANG_EN:
                return PresentationToStringEN(Type);
        }
        return "";
    }

    //-----------------------------------------------------------------------------
    public static string ColorToString(int Color)
    {
        switch(_Language)
        {
            case LANG_DE:
                return ColorToStringDE(Color);
            case LANG_EN:
                return ColorToStringEN(Color);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string SymbolToString(int Symbol)
    {
        switch(_Language)
        {
            case LANG_DE:
                return SymbolToStringDE(Symbol);
            case LANG_EN:
                return SymbolToStringEN(Symbol);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string PositionModeToString(int Mode)
    {
        switch(_Language)
        {
            case LANG_DE:
                return PositionModeToStringDE(Mode);
            case LANG_EN:
                return PositionModeToStringEN(Mode);
        }
        return "";
    }

    //-----------------------------------------------------------------------------
    public static string TriggerModeToString(int Mode)
    {
        switch(_Language)
        {
            case LANG_DE:
                return TriggerModeToStringDE(Mode);
            case LANG_EN:
                return TriggerModeToStringEN(Mode);
        }
        return "";
    }

    //-----------------------------------------------------------------------------
    public static string TriggerLinkToString(int Link)
    {
        switch(_Language)
        {
            case LANG_DE:
                return TriggerLinkToStringDE(Link);
            case LANG_EN:
                return TriggerLinkToStringEN(Link);
        }
        return "";
    }


    //-----------------------------------------------------------------------------
    public static string MemoryModeToString(int Mode)
    {
        switch(_Language)
        {
            case LANG_DE:
                return MemoryModeToStringDE(Mode);
            case LANG_EN:
                return MemoryModeToStringEN(Mode);
        }
        return "";
    }

    //-----------------------------------------------------------------------------
    public static string UpdateStateToString(int State)
    {
        switch(_Language)
        {
            case LANG_DE:
                return UpdateStateToStringDE(State);
            case LANG_EN:
                return UpdateStateToStringEN(State);
        }
        return "";
    }

    //-----------------------------------------------------------------------------
    public static string PadTransferStateToString(int State)
    {
        switch(_Language)
        {
            case LANG_DE:
                return PadTransferStateToStringDE(State);
            case LANG_EN:
                return PadTransferStateToStringEN(State);
        }
        return "";
    }

    //-----------------------------------------------------------------------------
    public static string[] ScanRateListToString(uint[] Liste)
    {
        // Has one entry per input at the same index, so an empty list gives an empty array.
        string[] retString = new string[Liste.Length];

        for(int i = 0; i < Liste.Length; ++i)
        {
            uint Temp = Liste[i];

            // A remainder means the value is not a whole number of seconds, so it keeps the ms
            // unit; for example, 2500 % 1000 = 500 gives 2500 ms rather than a fractional second.
            if((Temp%1000) != 0)
            {
                retString[i] = Temp.ToString() + " ms";
            }
            else
            {
                Temp /= 1000; //Sekunden
                if((Temp%60) != 0)
                {
                    retString[i] = Temp.ToString() + " sec";
                }
                else
                {
                    Temp /= 60; //Minuten
                    // Whole minutes that are not a whole number of hours stop here; for example,
                    // 90 minutes gives 90 min, because 90 % 60 = 30.
                    if((Temp%60) != 0)
                        retString[i] = Temp.ToString() + " min";
                    else
                    {
                        Temp /= 60; //Stunden
                        retString[i] = Temp.ToString() + " h";
                    }
                }
            }
        }

        return retString;
    }

    //-----------------------------------------------------------------------------
    public static string[] TimeListToString(uint[] Liste)
    {
        string[] retString = new string[Liste.Length];

        for(int i = 0; i < Liste.Length; ++i)
        {
            uint Temp = Liste[i];

            // Only a value that is a whole number of minutes moves to the next unit; anything else
            // is shown in seconds exactly as given.
            if((Temp%60) != 0)
            {
                retString[i] = Temp.ToString() + " sec";
            }
            else
            {
                Temp /= 60; //Minuten
                if((Temp%60) != 0)
                    retString[i] = Temp.ToString() + " min";
                else
                {
                    Temp /= 60; //Stunden
                    retString[i] = Temp.ToString() + " h";
                }
            }
        }

        return retString;
    }

    //-----------------------------------------------------------------------------
    public static string IpAddressToString(uint IPAddress)
    {
        ushort Byte1 = (ushort)(IPAddress);
        // Casting to ushort keeps 16 bits, so this mask is what reduces each part to one byte;
        // without it, Byte1 for 0x0100A8C0 would be 0xA8C0 = 43200.
        Byte1 &= 0xFF;

        ushort Byte2 = (ushort)(IPAddress>>8);
        Byte2 &= 0xFF;

        ushort Byte3 = (ushort)(IPAddress>>16);
        Byte3 &= 0xFF;

        // After a shift by 24 only eight bits remain, so this mask changes nothing but keeps the
        // four steps alike.
        ushort Byte4 = (ushort)(IPAddress>>24);
        Byte4 &= 0xFF;

        string IpToString = Byte1.ToString() + "." + Byte2.ToString() + "." +
                            Byte3.ToString() + "." + Byte4.ToString();

        return IpToString;
    }






    //-----------------------------------------------------------------------------
    public static string ErrorCodeToString(int lrc)
    {
        switch(_Language)
        {
            case LANG_DE:
                return ErrorCodeToStringDE(lrc);
            case LANG_EN:
                return ErrorCodeToStringEN(lrc);
        }
        return "";
    }



    //-----------------------------------------------------------------------------
    public static string ValueToText(float Value, short Status)
    {
        string text = "";
        string stmp;

        // Status is a short compared with each MNG value cast to int. The chain is checked in
        // order and the first match wins. MNG_NO_SENSOR, MNG_DIV0 and MNG_CAN_NO_CYC_DATA all give
        // the same dash text, so the output alone cannot tell them apart.
        if(Status == (int)MNG.MNG_NORMAL)
        {
            // The format uses the current culture's decimal separator, so 3.14159 gives 3.142 or
            // 3,142; the loop below then prepends spaces up to seven characters, giving two
            // leading spaces here. A longer result such as 12345.600 is left as it is.
            stmp = Value.ToString("0.000");
            while(stmp.Length < 7)
            {
                stmp = " " + stmp;
            };
            text += stmp;
        }
        else
        if(Status == (int)MNG.MNG_ON)
        { text += "     ON"; }
        else
        if(Status == (int)MNG.MNG_OFF)
        { text += "    OFF"; }
        else
        if(Status == (int)MNG.MNG_BIT)
        { text += "~" + ((int)Value).ToString("X"); }
        else
        if(Status == (int)MNG.MNG_NO_SENSOR)
        { text += "   ----"; }
        else
        if(Status == (int)MNG.MNG_DIV0)
        { text += "   ----"; }
        else
        if(Status == (int)MNG.MNG_NO_MONO)
        { text += "  NoCAN"; }
        else
        if(Status == (int)MNG.MNG_FORMEL_DIV0)
        { text += "   DIV0"; }
        else
        if(Status == (int)MNG.MNG_NO_INFO_MONO)
        { text += "  NoDVM"; }
        else
        if(Status == (int)MNG.MNG_OVER_RANGE)
        { text += "   OVER"; }
        else
        if(Status == (int)MNG.MNG_UNDER_RANGE)
        { text += "  UNDER"; }
        else
        if(Status == (int)MNG.MNG_OFF_SENSOR)
        { text += "  UNDEF"; }
        else
        if(Status == (int)MNG.MNG_CAN_NO_CYC_DATA)
        { text += "   ----"; }
        else
        { text += "  FIXME"; }

        return text;
    }

    //-----------------------------------------------------------------------------
    public long WritePPWl(short DevIdx)
    {
        int retValue = 0;

        retValue = (int)cTcpInt.WritePPWl(DevIdx);

        return retValue;
    }

    //-----------------------------------------------------------------------------


    public int GetSupportedIsdsIndividual(short DevIdx)
    {
        int retValue = 0;

        retValue = HT_DeviceLib_GetSupportedIsdsIndividual(DevIdx);

        return retValue;
    }

    //-----------------------------------------------------------------------------
    public int IsChannelMultixtend(short DevIdx, short ChnIdx)
    {
        int retValue = HT_DeviceLib_IsChannelMultixtend(DevIdx, ChnIdx);

        return retValue;
    }

    //-----------------------------------------------------------------------------
    private static string FunctionBlockMaskToStringDE(uint BlockMask)
    {
        string[] Funktion ={
                              "Kanal",
                              "Anzeige",
                              "Speicher",
                              "Gerät",
                              "Projekt",
                              ""
                          };

        int i = 0;
        string Text = "";

        for(i = 0; i <Funktion.Length; i++)
        {
            // Testing only the lowest bit and shifting right by one on every pass keeps bit i
            // aligned with Funktion[i]; the shift must run even when the bit is clear, or later
            // names would shift onto the wrong bits.
            if((BlockMask & 0x00000001) == 1)
            {
                if(Text.Length > 0) Text += ",";
                Text += Funktion[i];
            }
            BlockMask >>= 1;
        }
        return Text;
    }

    //-----------------------------------------------------------------------------
    private static string TriggerModeToStringDE(int Source)
    {
        switch(Source)
        {
            case TrigMode.NONE:
                return "KEINER";
            case TrigMode.CHANNEL:
                return "KANAL";
            case TrigMode.SP_TRIG:
                return "SP-TRIG";
            case TrigMode.TASTE:
                return "TASTE";
            case TrigMode.MANUELL:
                return "MANUELL";
            case TrigMode.TIMER:
                return "TIMER";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string ExternalPowerStateToStringDE(int State)
    {
        switch(State) //ein externes Netzteil zum Laden und/oder zur Stromversorgung vorhanden?
        {
            case ExtPwrState.PWR_OFF:
                return "Kein externes Netzteil angeschlossen";
            case ExtPwrState.PWR_DEVICE:
                return "Externes Netzteil liefert Minimalspannung für Gerätebetrieb";
            case ExtPwrState.PWR_ALL:
                return "Externes Netzteil liefert Minimalspannung für alle Sensoren";
            case ExtPwrState.PWR_BATTERY:
                return "Externes Netzteil liefert Maximalspanung für Gewährleistung Akkuladen";
            default:
                return "";
        }
    }

    /// <summary>
    /// Most MthType codes keep their short technical name in German; only a few words, such as
    /// LINEARISIERUNG, LEISTUNG, FORMEL, MULTIMETER and VISKOSITÄT, are translated. Any code not
    /// listed gives an empty string.
    /// </summary>
    private static string CalcMethodToStringDE(int Method)
    {
        switch(Method)
        {
            case MthType.UNDEFINED: //allgemein
                return "UNDEFINED";
            case MthType.CALIB: //allgemein
                return "CALIB";
            case MthType.LINEARIZE: //allgemein
                return "LINEARISIERUNG";
            case MthType.K1_K2: //allgemein
                return "K1-K2";
            case MthType.K3_K4: //allgemein
                return "K3-K4";
            case MthType.K5_K6: //allgemein
                return "K5-K6";
            case MthType.K7_K8: //allgemein
                return "K7-K8";
            case MthType.AD1_DT: //allgemein
                return "AD1/dt";
            case MthType.FRQ1_DT: //allgemein
                return "FRQ1/dt";
            case MthType.POWER: //allgemein
                return "LEISTUNG";
            case MthType.FORMULA: //allgemein
                return "FORMEL";
            case MthType.CAN_OBJ: //allgemein
                return "CAN";
            case MthType.VOLTCRAFT: //allgemein
                return "MULTIMETER";
            case MthType.CALC1_DT:
                return "CALC1/dt";
            case MthType.VISKOSITY: //allgemein
                return "VISKOSITÄT";
            case MthType.FRQ1_FRQ2: //allgemein
                return "FRQ1-FRQ2";
            case MthType.ADD: //allgemein
                return "ADD";
            case MthType.SUB: //allgemein
                return "SUB";
            case MthType.MUL: //allgemein
                return "MUL";
            case MthType.DIV: //allgemein
                return "DIV";
            case MthType.DIFF: //allgemein
                return "DIFF";
            case MthType.K1_PLUS_K2: //allgemein
                return "K1+K2";
            case MthType.K5_PLUS_K6: //allgemein
                return "K5+K6";
            case MthType.POWER_DP: //allgemein
                return "LEISTUNG dp";
            case MthType.K1_K3: //allgemein
                return "K1-K3";
            case MthType.K1_K4: //allgemein
                return "K1-K4";
            case MthType.K2_K3: //allgemein
                return "K2-K3";
            case MthType.K4_K5: //allgemein
                return "K4-K5";
            case MthType.FRQ2_DT: //allgemein
                return "FRQ2/dt";
            case MthType.K2_PLUS_K3: //allgemein
                return "K2+K3";
            case MthType.MULTIXTEND: //allgemein
                return "MULTIXTEND";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string CanFormatToStringDE(int Format)
    {
        switch(Format)
        {
            case ePresentationMode.TEXT: //allgemein
                return "TEXT";
            case ePresentationMode.BIN_BYTE: //allgemein
                return "BINÄR (BYTE)";
            case ePresentationMode.BIN_BIT: //allgemein
                return "BINÄR (BIT)";
            case ePresentationMode.PDO: //allgemein
                return "PDO";
            case ePresentationMode.FLOAT: //allgemein
                return "FLOAT";
            case ePresentationMode.ORIGINAL: //allgemein
                return "ORIGINAL";
            case ePresentationMode.CANOPEN: //allgemein
                return "CanOpen";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string CanFilterToStringDE(int Type)
    {
        switch(Type)
        {
            case 0: //allgemein
                return "NEIN";
            case 1: //allgemein
                return "CMD";
            case 2: //allgemein
                return "IDX";
            case 3: //allgemein
                return "CMD+IDX";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string CanCalculationToStringDE(int Type)
    {
        switch(Type)
        {
            case 0: //allgemein
                return "REF.-LISTE";
            case 1: //allgemein
                return "OFS./FAKTOR";
            case 2: //allgemein
                return "RANGE";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string DioOutModeToStringDE(int Mode)
    {
        switch(Mode)
        {
            case TrigMode.NONE:
                return "INAKTIV";
            case TrigMode.CHANNEL:
                return "KANAL";
            case TrigMode.SP_TRIG:
                return "SP-TRIG";
            case TrigMode.TASTE:
                return "TASTE";
            case TrigMode.MANUELL:
                return "MANUELL";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string TriggerConditionToStringDE(int Condition)
    {
        switch(Condition)
        {
            case TrigCondition.GREATER: //allgemein
                return "GRÖßER";
            case TrigCondition.LESS: //allgemein
                return "KLEINER";
            case TrigCondition.RISING: //allgemein
                return "STEIGEND";
            case TrigCondition.FALLING: //allgemein
                return "FALLEND";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string AnalogOutStateToStringDE(int State)
    {
        switch(State)
        {
            case eAnalogOutState.EXEC_OFF: //allgemein
                return "INAKTIV";
            case eAnalogOutState.EXEC_ON: //allgemein
                return "AKTIV";
        }
        return "";
    }

    //-----------------------------------------------------------------------------
    private static string AnalogOutSourceToStringDE(int Source)
    {
        switch(Source)
        {
            case QueryIDENT.CHN: //allgemein
                return "KANAL";
            case QueryIDENT.GEN: //allgemein
                return "GENERATOR";
        }
        return "";
    }

    //-----------------------------------------------------------------------------
    private static string AD_HW_FilterToStringDE(int Type)
    {
        switch(Type)
        {
            case FilterAdTimeHW.FILTER_ADTIME_INDIVIDUAL: //allgemein
                return "INDIVIDUELL";
            case FilterAdTimeHW.FILTER_ADTIME_DYNAMIC: //allgemein
                return "DYNAMISCH";
            case FilterAdTimeHW.FILTER_ADTIME_STANDARD: //allgemein
                return "STANDARD";
            case FilterAdTimeHW.FILTER_ADTIME_DAMPED: //allgemein
                return "GEDÄMPFT";
            case 99:
                return "KEIN";
        }
        return "";
    }

    /// <summary>
    /// Names only DYNAMIC, STANDARD and DAMPED, each with a frequency in parentheses; any other
    /// FilterAdTimeSW code gives an empty string.
    /// </summary>
    private static string AD_SW_FilterToStringDE(int Type)
    {
        switch(Type)
        {
            case FilterAdTimeSW.FILTER_ADTIME_DYNAMIC: //allgemein
                return "DYNAMISCH (50kHz)";
            case FilterAdTimeSW.FILTER_ADTIME_STANDARD: //allgemein
                return "STANDARD (5kHz)";
            case FilterAdTimeSW.FILTER_ADTIME_DAMPED: //allgemein
                return "GEDÄMPFT (50Hz)";
        }
        return "";
    }



    //-----------------------------------------------------------------------------
    private static string PrinterControlToStringDE(int Type)
    {
        switch(Type)
        {
            case PrtSettings.PRT_CTRL_9PIN:
                return "9-Nadel";
            case PrtSettings.PRT_CTRL_24PIN:
                return "24-Nadel";
            case PrtSettings.PRT_CTRL_EPSON:
                return "EPSON Farbe";
            case PrtSettings.PRT_CTRL_HP_BW:
                return "HP S/W";
            case PrtSettings.PRT_CTRL_HP_COLOR:
                return "HP Farbe";
            case PrtSettings.PRT_CTRL_CANON:
                return "CANON";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string PrinterTypeToStringDE(int Type)
    {
        switch(Type)
        {
            case PrtSettings.PRT_USER:
                return "anderer Drucker";
            case PrtSettings.PRT_CANON:
                return "Canon S450";
            case PrtSettings.PRT_DPU_414:
                return "DPU_414";
            case PrtSettings.PRT_EPSON:
                return "EPSON LQ500";
            case PrtSettings.PRT_HP1:
                return "HP 350C";
            case PrtSettings.PRT_HP2:
                return "HP 890c";
            case PrtSettings.PRT_HP3:
                return "HP 990Cxi";
            case PrtSettings.PRT_HP4:
                return "HP LJ1100";
            case PrtSettings.PRT_NEC:
                return "NEC P2x";
            case PrtSettings.PRT_PLC:
                return "Stylus C880";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string PresentationToStringDE(int Type)
    {
        switch(Type)
        {
            case eDisplayLayout.TEXT:
                return "TEXT";
            case eDisplayLayout.BAR_T:
                return "Grafik y=f(t)";
            case eDisplayLayout.BAR_Y:
                return "Grafik y=f(x)";
            case eDisplayLayout.MEAS:
                return "ANZEIGEN";
            case eDisplayLayout.LIST:
                return "LISTE";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string ColorToStringDE(int Color)
    {
        switch(Color)
        {
            case eColors.BLACK: //allgemein
                return "SCHWARZ";
            case eColors.BLUE: //allgemein
                return "BLAU";
            case eColors.GREEN: //allgemein
                return "GRÜN";
            case eColors.TURQUOISE: //allgemein
                return "ZYAN";
            case eColors.RED: //allgemein
                return "ROT";
            case eColors.MAGENTA: //allgemein
                return "MAGENTA";
            case eColors.BROWN: //allgemein
                return "BRAUN";
            case eColors.GRAY: //allgemein
                return "GRAU";
            case eColors.YELLOW: //allgemein
                return "GELB";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string SymbolToStringDE(int Symbol)
    {
        switch(Symbol)
        {
            case eSymbol.NONE: //allgemein
                return "KEIN";
            case eSymbol.CROSS: //allgemein
                return "KREUZ";
            case eSymbol.CIRCLE: //allgemein
                return "KREIS";
            case eSymbol.RECT: //allgemein
                return "RECHTECK";
            case eSymbol.RHOMBUS: //allgemein
                return "RHOMBUS";
            case eSymbol.STAR: //allgemein
                return "STERN";
            case eSymbol.TRIANGLE: //allgemein
                return "DREIECK";
            case eSymbol.FILLED_CIRCLE: //allgemein
                return "KREIS GEFÜLLT";
            case eSymbol.FILLED_RECT: //allgemein
                return "RECHTECK GEFÜLLT";
            case eSymbol.FILLED_RHOMBUS: //allgemein
                return "RHOMBUS GEFÜLLT";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string PositionModeToStringDE(int Mode)
    {
        switch(Mode)
        {
            case ePosMode.AUTO:
                return "AUTO";
            case ePosMode.MANUAL:
                return "MANUELL";
        }
        return "";
    }

    //-----------------------------------------------------------------------------
    private static string TriggerLinkToStringDE(int Link)
    {
        switch(Link)
        {
            case eTriggerLinkState.NONE:
                return "KEINE";
            case eTriggerLinkState.AND:
                return "UND";
            case eTriggerLinkState.OR:
                return "ODER";
            case eTriggerLinkState.START_STOP:
                return "START/STOP";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string MemoryModeToStringDE(int Mode)
    {
        switch(Mode)
        {
            case eRecMode.STANDARD:
                return "STANDARD";
            case eRecMode.CYCLIC:
                return "ZYKLISCH";
            case eRecMode.SINGLE:
                return "EINZELWERT";
            default:
                return "";
        }
    }

    //-----------------------------------------------------------------------------
    private static string UpdateStateToStringDE(int State)
    {
        switch(State)
        {
            case eUpdateState.UPDATE_NONE:
                return "NICHT AKTIV";
            case eUpdateState.UPDATE_FIRMWARE_FILE:
                return "ÜBERTRAGUNG FIRMWARE-DATEI";
            case eUpdateState.UPDATE_SECTOR_DELETE:
                return "LÖSCHEN FLASH";
            case eUpdateState.UPDATE_SECTOR_PROGRAM:
                return "PROGRAMMIERE FLASH";
            case eUpdateState.UPDATE_END:
                return "BEENDET";
            case eUpdateState.UPDATE_RESET:
                return "RESET";
            case eUpdateState.UPDATE_ABORT:
                return "ABBRUCH DURCH NUTZER";
            case eUpdateState.UPDATE_ABORT_ERROR:
                return "ABBRUCH DURCH FEHLER";
            case eUpdateState.UPDATE_CHECK:
                return "PRÜFUNG FLASH";
            case eUpdateState.UPDATE_PRELOAD_FILE:
                return "ÜBERTRAGUNG PRELOAD-DATEI";
            case eUpdateState.UPDATE_MONITOR_FILE:
                return "ÜBERTRAGUNG MONITOR-DATEI";
            case eUpdateState.UPDATE_WAIT_AUTORESET:
                return "WARTEN AUF AUTO-RESET GERÄT";
            case eUpdateState.UPDATE_ARM_FILE:
                return "ÜBERTRAGUNG ARM-CODE";
            // UPDATE_ARM_BOARD_WAIT and the literal 15 share this case and give the same waiting
            // text.
            case eUpdateState.UPDATE_ARM_BOARD_WAIT:
            case 15:
                return "WARTEN AUF GERAET";
            case eUpdateState.UPDATE_BOOT_FILE:
                return "UEBERTRAGUNG BOOTLOADER-DATEI";
            default:
                return "";
        }
    }

    /// <summary>
    /// The TRANS_* constants share the eUpdateState class with the UPDATE_* codes but are named by
    /// this separate helper. A value is only labelled if it matches one of the nine TRANS_* cases;
    /// anything else gives an empty string.
    /// </summary>
    private static string PadTransferStateToStringDE(int State)
    {
        switch(State)
        {
            case eUpdateState.TRANS_NOTHING_DONE:
                return "NICHT AKTIV";
            case eUpdateState.TRANS_BEGIN:
                return "ÜBERTRAGUNG VORBEREITET";
            case eUpdateState.TRANS_TEST_PAD_PAM:
                return "ÜBERTAGUNG PRÜFABLAUF (PAD+PAM)";
            case eUpdateState.TRANS_TEST_IRQ1:
                return "ÜBERTAGUNG PRÜFABLAUF (IRQ1)";
            case eUpdateState.TRANS_TEST_IRQ2:
                return "ÜBERTAGUNG PRÜFABLAUF (IRQ2)";
            case eUpdateState.TRANS_TEST_IRQ3:
                return "ÜBERTAGUNG PRÜFABLAUF (IRQ3)";
            case eUpdateState.TRANS_TEST_IRQ4:
                return "ÜBERTAGUNG PRÜFABLAUF ((RQ4)";
            case eUpdateState.TRANS_BITMAPS:
                return "ÜBERTRAGUNG BILDER (BMP)";
            case eUpdateState.TRANS_END:
                return "BEENDET";
            default:
                return "";
        }
    }

}
