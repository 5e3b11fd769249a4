/*
 * Gathers, as one part of the partial class CHTComLib, the fixed numbers that the rest of the
 * class compares against or sends. These are error codes, both in three typed enums and as loose
 * int and ulong constants; sizes and a wait time taken from CHTTcpLib and Timeout; the command
 * letters of the TCP write frames; channel and device type numbers; default device parameters;
 * language numbers; value states; and the lookup tables of the text functions. Many values are
 * casts of HTCL_* enum members, so changing those enums moves these constants with them. The file
 * holds no state and defines no method.
 */
using System;

/// <summary>
/// Constants that the other parts of CHTComLib use by name. The error codes are the HTCLCodes
/// values whose texts (ErrorCodeToStringDE/EN) say the same; the value tables follow the parallel
/// enums of CHTComLib.SharedTypes.cs and CHTComLib.CodesAndStructures.cs and the numbers of the EN text
/// functions in CHTComLib.TextsEN.cs. Case labels need constants, so the tables are classes of consts.
/// </summary>
public partial class CHTComLib
{
    //-----------------------------------------------------------------------------
    // error codes (HTCLCodes)
    //-----------------------------------------------------------------------------
    public enum CHTCL_ERR : int
    {
        /// <summary>
        /// The cast is wrapped in unchecked because 0xE0000002 is above int.MaxValue. The member is
        /// the negative int with the same bits, -536870910.
        /// </summary>
        HTCL_ERR_OUT_OF_RANGE = unchecked((int)0xE0000002),     // ERR_INVALID_DEVINDEX
        /// <summary>
        /// Same value as HTCL_ERR_DEV_NOT_CONNECTED and HT_ERROR_NoControllerPresent below, so one
        /// code from a device matches all three names.
        /// </summary>
        HTCL_ERR_NO_DEVICE = unchecked((int)0xE0000012),        // ERR_NO_DEVICE
        /// <summary>
        /// Shares its value with HT_DeviceLib_CODE.ERROR_NO_DEVICE_AVAILABLE and with the int
        /// HT_ERROR_DeviceIndexNotPermittedNow. As members of different enum types, the two enum
        /// members still need a cast before they can be compared with each other.
        /// </summary>
        HTCL_ERR_NO_DEVICE_IDX = unchecked((int)0xE0000013),    // ERR_DEVINDEX
        /// <summary>
        /// Equal to HTCL_ERR_NO_LICENCE and HT_DeviceLib_CODE.ERROR_FUNCTION_DENIED.
        /// HT_ERROR_LICENCE_EXPIRED_OR_WRONG is 0xE0000302, one lower, which is a different code.
        /// </summary>
        HTCL_ERR_MISSING_LICENSE = unchecked((int)0xE0000303),  // ERR_NO_LICENSE
    }

    /// <summary>
    /// Its two members share no value with CHTCL_ERR.
    /// </summary>
    public enum CHTError : int
    {
        HT_ERR_NO_FILENAME = unchecked((int)0xE00000D0),        // ERR_UPDATE_FILE_ACCESS
        HT_ERR_NOT_IMPLEMENTED = unchecked((int)0xE0000304),    // ERR_NOT_SUPPORTED_BY_TCP
    }

    /// <summary>
    /// Several values repeat those of CHTCL_ERR and the loose constants; for example,
    /// ERROR_FUNCTION_DENIED and HTCL_ERR_MISSING_LICENSE are both 0xE0000303.
    /// </summary>
    public enum HT_DeviceLib_CODE : int
    {
        ERROR_POINTER_INVALID = unchecked((int)0xE0000008),     // ERR_INVALID_PARAMETER
        ERROR_NO_DEVICE_AVAILABLE = unchecked((int)0xE0000013), // ERR_DEVINDEX
        ERROR_FUNCTION_DENIED = unchecked((int)0xE0000303),     // ERR_NO_LICENSE
        /// <summary>
        /// Same bits as HTC_ERR_WRONG_DEVICE_ANSWER and HT_ERROR_ErrorInAnswer.
        /// </summary>
        ERROR_OPERATION_FAILED = unchecked((int)0xE0000044),    // ERR_FUNCTION_REJECTED
        ERROR_INVALID_FILENAME = unchecked((int)0xE0000132),    // ERR_SIZE_PROJECTNAME
        ERROR_TEXTID_MAX = unchecked((int)0xE0000312),          // ERR_FUNCTION_NOT_SUPPORTED_TCPINT
    }

    // read into ulong variables
    private const ulong HTC_ERR_NO_VALID_INDEX = 0xE0000013;          // ERR_DEVINDEX
    /// <summary>
    /// Held as an unsigned number, so the literal needs no cast and stays positive: 0xE0000303 is
    /// 3758097155 here, while the int HTCL_ERR_NO_LICENCE with the same bits is negative.
    /// </summary>
    private const ulong HTC_ERR_NO_LICENSE = 0xE0000303;              // ERR_NO_LICENSE
    /// <summary>
    /// Same number as the int HTCL_ERR_CMD_NOT_SUPPORTED, kept here as a ulong.
    /// </summary>
    private const ulong HTC_ERR_COMMAND_NOT_SUPPORTED = 0xE0000043;   // ERR_FUNCTION_INVALID
    /// <summary>
    /// Same number as the int HT_ERROR_NoValidAnswerReceived.
    /// </summary>
    private const ulong HTC_ERR_NO_INSTRUMENT_ANSWER = 0xE0000049;    // ERR_DEVICE_RESPONSE
    private const ulong HTC_ERR_WRONG_SCALE_RANGE = 0xE00000B1;       // ERR_SCALING_VALUE

    // read into int variables
    private const int HTC_ERR_INVALID_DEVICE_NUMBER = unchecked((int)0xE0000002);  // ERR_INVALID_DEVINDEX
    /// <summary>
    /// Same value as HT_DeviceLib_CODE.ERROR_POINTER_INVALID, but as a plain int it compares with
    /// an int result without a cast.
    /// </summary>
    private const int HTC_ERR_DATA_INVALID = unchecked((int)0xE0000008);           // ERR_INVALID_PARAMETER
    /// <summary>
    /// HTC_ERR_WRONG_DEVICE_ANSWER and HT_ERROR_ErrorInAnswer are equal, so they cannot both be
    /// case labels of one switch; C# rejects duplicate case values.
    /// </summary>
    private const int HTC_ERR_WRONG_DEVICE_ANSWER = unchecked((int)0xE0000044);    // ERR_FUNCTION_REJECTED
    private const int HT_ERROR_NoControllerPresent = unchecked((int)0xE0000012);   // ERR_NO_DEVICE
    /// <summary>
    /// Equal to CHTCL_ERR.HTCL_ERR_NO_DEVICE_IDX. The ulong HTC_ERR_NO_VALID_INDEX has the same
    /// bits as an unsigned number.
    /// </summary>
    private const int HT_ERROR_DeviceIndexNotPermittedNow = unchecked((int)0xE0000013); // ERR_DEVINDEX
    private const int HT_ERROR_ErrorInAnswer = unchecked((int)0xE0000044);         // ERR_FUNCTION_REJECTED
    private const int HT_ERROR_NoValidAnswerReceived = unchecked((int)0xE0000049); // ERR_DEVICE_RESPONSE
    private const int HT_ERROR_ChannelApiParameterNotPermitted = unchecked((int)0xE0000100); // ERR_INVALID_CHANNEL_INDEX
    private const int HT_ERROR_LICENCE_EXPIRED_OR_WRONG = unchecked((int)0xE0000302); // ERR_INVALID_LICENSE_CODE
    /// <summary>
    /// Same value as HT_ERROR_NoControllerPresent, and also SeriesFiles + 2: 0xE0000010 + 2 =
    /// 0xE0000012.
    /// </summary>
    private const int HTCL_ERR_DEV_NOT_CONNECTED = unchecked((int)0xE0000012);     // ERR_NO_DEVICE
    private const int HTCL_ERR_NO_LICENCE = unchecked((int)0xE0000303);            // ERR_NO_LICENSE
    /// <summary>
    /// Same value as the ulong HTC_ERR_COMMAND_NOT_SUPPORTED.
    /// </summary>
    private const int HTCL_ERR_CMD_NOT_SUPPORTED = unchecked((int)0xE0000043);     // ERR_FUNCTION_INVALID

    /// <summary>
    /// Base of the device connection codes: +2 is ERR_NO_DEVICE, +7 ERR_DEVICE_PARA_UNKNOWN.
    /// </summary>
    private const uint SeriesFiles = 0xE0000010;

    /// <summary>
    /// CHTTcpIntLib.SendAndWaitOnAnswer returns -5 when no reply is in the buffer.
    /// </summary>
    private const int ERR_INTERFACE_RX_NO_REPLY = 5;

    //-----------------------------------------------------------------------------
    // sizes and times
    //-----------------------------------------------------------------------------
    private const int MaxTelegramLength = (int)CHTTcpLib.HTCL_TCP_CONSTANTS.RECEIVEBUFFER_SIZE;
    /// <summary>
    /// One below MAX_MEMSLCT. It is also the divisor of MAX_SERIESNAMESIZE, so MAX_MEMSLCT must
    /// stay above 1, or the constant division by zero fails to compile. The integer division drops
    /// the remainder; for example, 1000 bytes over 9 slots gives 111 chars each, 999 in all.
    /// </summary>
    private const int TCP_MAX_SERIESFILES = (int)CHTTcpLib.HTCL_TCP_CONSTANTS.MAX_MEMSLCT - 1;
    /// <summary>
    /// Name slots of the "M?" answer; with TCP_MAX_SERIESFILES the buffer holds a whole receive buffer.
    /// </summary>
    private const int MAX_SERIESNAMESIZE = MaxTelegramLength / TCP_MAX_SERIESFILES;
    /// <summary>
    /// A fixed 260, whatever platform the code runs on.
    /// </summary>
    private const int HT_MAX_WORTLAENGE_PFAD = 260;     // longest Windows path (MAX_PATH)
    /// <summary>
    /// The number is Timeout.STD cast to int, and its unit is whatever Timeout uses.
    /// </summary>
    private const int HTCL_MAX_WAIT_TIME = (int)Timeout.STD;
    /// <summary>
    /// No count stands in the files; tables the device has not give no bytes and are not sent.
    /// </summary>
    private const int MAX_LIN_TAB = 10;

    //-----------------------------------------------------------------------------
    // TCP channel write frames: 'P' and the letter of the read command (PKR, PLR, PKCR, PKTR, PKAR, PKCI)
    //-----------------------------------------------------------------------------
    private const byte HTC_CMD_CON = (byte)'P';
    /// <summary>
    /// Each letter becomes its ASCII byte; for example, (byte)'K' is 0x4B. It follows HTC_CMD_CON
    /// in a write frame, as in 'P','K' for the PKR counterpart.
    /// </summary>
    private const byte HTC_CMD_PKW = (byte)'K';
    private const byte HTC_CMD_LIN_WRITE = (byte)'L';
    private const byte HTC_CMD_CAN_WRITE = (byte)'C';
    private const byte HTC_CMD_CAN_ALLOCATE_ID = (byte)'I';
    private const byte HTC_CMD_DIO_WRITE = (byte)'T';
    private const byte HTC_CMD_ANA_WRITE = (byte)'A';

    //-----------------------------------------------------------------------------
    // channel types returned by HT_DeviceLib_GetChannelType (HTCL_CHNTYPE)
    //-----------------------------------------------------------------------------
    private const int HT_CNL_TYP_AD = (int)HTCL_CHNTYPE.AD_STANDARD;
    private const int HT_CNL_TYP_FREQ = (int)HTCL_CHNTYPE.FRQ_STANDARD;
    /// <summary>
    /// If HTCL_CHNTYPE gives a member the value AD_FRQ + 1 or + 2, that member will equal
    /// HT_CNL_TYP_PWM or HT_CNL_TYP_COUNTER.
    /// </summary>
    private const int HT_CNL_TYP_PWM = (int)HTCL_CHNTYPE.AD_FRQ + 1;       // not in HTCL_CHNTYPE: next free numbers
    private const int HT_CNL_TYP_COUNTER = (int)HTCL_CHNTYPE.AD_FRQ + 2;
    private const int HTD_AE1_ANALOG_FREQ_INPUT = (int)HTCL_CHNTYPE.AD_FRQ;
    /// <summary>
    /// Equal to HT_CNL_TYP_FREQ, and HTD_AE1_ANALOG_COUNT_INPUT equals HT_CNL_TYP_COUNTER, so
    /// neither pair can sit as case labels in the same switch.
    /// </summary>
    private const int HTD_AE1_ANALOG_FREQ_EXT_INPUT = HT_CNL_TYP_FREQ;
    private const int HTD_AE1_ANALOG_COUNT_INPUT = HT_CNL_TYP_COUNTER;

    //-----------------------------------------------------------------------------
    // device types. No value stands in the files (the known instruments are 0x2020..0x8050);
    // these numbers are apart from them, so the special branches stay apart too.
    //-----------------------------------------------------------------------------
    private const ushort HT_TYP_DEVICE_MINIPACK = 0xF001;
    private const ushort HT_TYP_DEVICE_MODULNET = 0xF002;
    private const ushort HT_TYP_DEVICE_INPACK_8_1_RS232_CAN = 0xF003;
    private const ushort HT_TYP_DEVICE_INPACK_8_1_USB_CAN = 0xF004;

    /// <summary>
    /// Grouped under a class name, so callers write HTCL_DEV_TYP.DEV_TYP_TEMPCTRL. The values are
    /// ushort like the device types above and lie in the same 0xF0xx block without overlapping
    /// them.
    /// </summary>
    public static class HTCL_DEV_TYP
    {
        public const ushort DEV_TYP_TEMPCTRL = 0xF010;
        public const ushort DEV_TYP_PORV3_SYSTEM = 0xF011;
    }

    public static class DEVICE_TYPE
    {
        public const ushort DISPLAY_DRIVERBOARD_INDIRA = 0xF020;
        public const ushort DISPLAY_DRIVERBOARD_TANGA1 = 0xF02F;
    }

    /// <summary>
    /// An enum member, not a ushort const, so it compares with a ushort device type only after a
    /// cast.
    /// </summary>
    public enum HT_DeviceLib_SubType { BR_CS1000 = 0xF030 };

    //-----------------------------------------------------------------------------
    // device parameter values (ResetDeviceStruct, FillDeviceStructWithParameter)
    //-----------------------------------------------------------------------------
    public enum HTCL_CanBaudRate { CanBaud_20k = (int)HTCL_CANBAUD._20KB };
    /// <summary>
    /// Each parameter enum names one default as a cast of an HTCL_* member, so its number follows
    /// that enum.
    /// </summary>
    public enum HTCL_RS232BaudRate { RS232Baud_9600 = (int)HTCL_RS232BAUD._9600 };
    public enum HTCL_SW_Filter { SW_Filter_Off = 0 };            // the filters are 1000..1002 (HTCL_AD_SW_FILTER)
    /// <summary>
    /// The literal 80, not taken from an HTCL enum.
    /// </summary>
    public enum HTCL_FRQ_GateTime { GateTime_80ms = 80 };
    public enum HTCL_Printer_PaperFormat { PrintPaperFormat_A4 = (int)HTCL_PAPER_FORMAT.A4 };
    public enum HTCL_Printer_Control { PrintControl_Quarovan = (int)HTCL_PRINTER_MODE.HP_COLOR };
    public enum HTCL_Printer_Type { PrintType_HP_Color = (int)HTCL_PRINTER_TYPE.HP350C };
    /// <summary>
    /// Both members come from HTCL_DEVICE_AUTO_FLAG, so their numbers are whatever that enum gives.
    /// </summary>
    public enum HTCL_HYD_Operation { HydOperation_HydroRun = (int)HTCL_DEVICE_AUTO_FLAG.HYDRORUN_MODE, HydOperation_Logger = (int)HTCL_DEVICE_AUTO_FLAG.LOGGER_MODE };
    /// <summary>
    /// HTCL_OnOff.On and HTCL_ISDS_OnOff.ISDS_On hold the same HTCL_STATUS.ACTIVE number, but they
    /// are distinct types that need a cast to meet.
    /// </summary>
    public enum HTCL_OnOff { On = (int)HTCL_STATUS.ACTIVE };
    public enum HTCL_ISDS_OnOff { ISDS_On = (int)HTCL_STATUS.ACTIVE };

    //-----------------------------------------------------------------------------
    // languages (HTCL_LANGUAGES)
    //-----------------------------------------------------------------------------
    public const int LANG_DE = (int)HTCL_LANGUAGES.GERMAN;
    /// <summary>
    /// These int consts and LANG.DE/LANG.EN below carry the same HTCL_LANGUAGES numbers. Only the
    /// consts compare with an int without a cast.
    /// </summary>
    public const int LANG_EN = (int)HTCL_LANGUAGES.ENGLISH;

    public enum LANG { DE = (int)HTCL_LANGUAGES.GERMAN, EN = (int)HTCL_LANGUAGES.ENGLISH };

    /// <summary>
    /// Numbered 1..22 by literals rather than by HTCL_LANGUAGES, so eLanguage.LANG_DE can differ
    /// from the const LANG_DE. Inside the class, the bare name LANG_DE means the const, so the enum
    /// member needs its eLanguage prefix.
    /// </summary>
    public enum eLanguage
    {
        LANG_DE = 1, LANG_EN = 2, LANG_FR = 3, LANG_IT = 4, LANG_ES = 5, LANG_NL = 6, LANG_SE = 7,
        LANG_NO = 8, LANG_PL = 9, LANG_TR = 10, LANG_RU = 11, LANG_CH = 12, LANG_KOR = 13,
        LANG_DK = 14, LANG_BG = 15, LANG_RO = 16, LANG_HU = 17, LANG_HR = 18, LANG_CS = 19,
        LANG_GR = 20, LANG_FI = 21, LANG_PT = 22
    };

    //-----------------------------------------------------------------------------
    // value states (HTCL_VALUE_STATUS)
    //-----------------------------------------------------------------------------
    public enum MNG
    {
        /// <summary>
        /// MNG_NORMAL through MNG_BIT are 0..3 and every other member is negative, so value &lt; 0
        /// picks out exactly the states listed below.
        /// </summary>
        MNG_NORMAL = 0, MNG_ON = 1, MNG_OFF = 2, MNG_BIT = 3,
        MNG_NO_SENSOR = -1,         // CABLE_BREAK
        MNG_NO_MONO = -2,           // NOCAN
        MNG_CAN_NO_CYC_DATA = -3,   // CANOFF
        MNG_FORMEL_DIV0 = -4,       // DIV0
        MNG_NO_INFO_MONO = -5,      // NODVM
        MNG_OVER_RANGE = -6,        // AD_OVER
        MNG_UNDER_RANGE = -7,       // AD_UNDER
        /// <summary>
        /// -8 to -11 and -13 have no member, so casting one of those numbers gives an unnamed MNG
        /// value.
        /// </summary>
        MNG_OFF_SENSOR = -12,       // UNDEF
        /// <summary>
        /// Distinct from MNG_FORMEL_DIV0, which is -4.
        /// </summary>
        MNG_DIV0 = -14              // no counterpart: after INACTIVE (-13)
    };

    //-----------------------------------------------------------------------------
    // tables of the text functions
    //-----------------------------------------------------------------------------
    public static class ChannelModbits    // HTCL_CHNTYPE
    {
        /// <summary>
        /// Consecutive from 0 to 11, with 0 as CM_UNDEF.
        /// </summary>
        public const int CM_UNDEF = 0, CM_AD_STANDARD = 1, CM_AD_HIGHSPEED = 2, CM_AD_U = 3, CM_AD_I = 4,
            CM_FRQ_STANDARD = 5, CM_DIO_IN = 6, CM_DIO_OUT = 7, CM_DA_STANDARD = 8, CM_DA_BIDIRECT = 9,
            CM_CALC_STANDARD = 10, CM_ADFRQ_STANDARD = 11;
    }

    public static class SensorAttribute   // HTCL_SIGNALS
    {
        /// <summary>
        /// Consecutive from 0 to 24. SA_DIO_IN and SA_DIO_OUT (12, 13) are not the ChannelModbits
        /// DIO values 6 and 7.
        /// </summary>
        public const int SA_UNDEF = 0, SA_0_20MA = 1, SA_4_20MA = 2, SA_0_10V = 3, SA_PM10V = 4,
            SA_0p5_4p5V = 5, SA_PM48VDC = 6, SA_PM2A = 7, SA_1_5V = 8, SA_2_10V = 9, SA_FRQ_CNT = 10,
            SA_PM_FRQ_CNT = 11, SA_DIO_IN = 12, SA_DIO_OUT = 13, SA_ANA_OUT = 14, SA_CALC = 15,
            SA_FRQ = 16, SA_PMFRQ = 17, SA_CNT = 18, SA_PMCNT = 19, SA_VC820 = 20, SA_METEX1 = 21,
            SA_VC9x0 = 22, SA_PM20MA = 23, SA_VC830 = 24;
    }

    public static class MthType           // HTCL_CALCMETHOD
    {
        /// <summary>
        /// Consecutive from 0 to 30. K1_PLUS_K2 (21) and K1_K2 (3) are separate members.
        /// </summary>
        public const int UNDEFINED = 0, CALIB = 1, LINEARIZE = 2, K1_K2 = 3, K3_K4 = 4, K5_K6 = 5,
            K7_K8 = 6, AD1_DT = 7, FRQ1_DT = 8, POWER = 9, FORMULA = 10, CAN_OBJ = 11, VOLTCRAFT = 12,
            CALC1_DT = 13, VISKOSITY = 14, FRQ1_FRQ2 = 15, ADD = 16, SUB = 17, MUL = 18, DIV = 19,
            DIFF = 20, K1_PLUS_K2 = 21, K5_PLUS_K6 = 22, POWER_DP = 23, K1_K3 = 24, K1_K4 = 25,
            K2_K3 = 26, K4_K5 = 27, FRQ2_DT = 28, K2_PLUS_K3 = 29, MULTIXTEND = 30;
    }

    /// <summary>
    /// CAN_2_0A is 0, the value a zero-initialised int already holds.
    /// </summary>
    public static class CM_CAN_SPEC { public const int CAN_2_0A = 0, CAN_2_0B = 1; }           // HTCL_CAN_SPEC
    /// <summary>
    /// A zero-initialised field reads as CAN_LITTLE_ENDIAN.
    /// </summary>
    public static class CM_DATA_ORDER { public const int CAN_LITTLE_ENDIAN = 0, CAN_BIG_ENDIAN = 1; } // HTCL_CAN_DATAORDER

    public static class CM_CAN_SPEED      // HTCL_CANBAUD
    {
        /// <summary>
        /// Indexes 0..11, not bit rates: CAN_500KBDS is 10 and CAN_1MBDS is 11, so a rate in kbit/s
        /// matches none of them directly.
        /// </summary>
        public const int CAN_10KBDS = 0, CAN_20KBDS = 1, CAN_25KBDS = 2, CAN_50KBDS = 3, CAN_75KBDS = 4,
            CAN_100KBDS = 5, CAN_111KBDS = 6, CAN_125KBDS = 7, CAN_200KBDS = 8, CAN_250KBDS = 9,
            CAN_500KBDS = 10, CAN_1MBDS = 11;
    }

    public static class ePresentationMode // HTCL_CAN_FORMAT
    {
        /// <summary>
        /// Starts at 1, so a zero field matches no member.
        /// </summary>
        public const int TEXT = 1, BIN_BYTE = 2, BIN_BIT = 3, PDO = 4, FLOAT = 5, ORIGINAL = 6, CANOPEN = 7;
    }

    /// <summary>
    /// LOW/HIGH and TrigCondition's GREATER/LESS both use 0 and 1, so only the field a value sits
    /// in tells them apart.
    /// </summary>
    public static class IoBit { public const int LOW = 0, HIGH = 1; }                          // HTCL_TRIG_CONDITION OFF/ON
    public static class TrigCondition { public const int GREATER = 0, LESS = 1, RISING = 2, FALLING = 3; }
    /// <summary>
    /// NONE is 0 here and in eTriggerLinkState, so a cleared field reads as NONE in both.
    /// </summary>
    public static class TrigMode { public const int NONE = 0, CHANNEL = 1, SP_TRIG = 2, TASTE = 3, MANUELL = 4, TIMER = 5; } // HTCL_TRIG_MODE
    public static class eTriggerLinkState { public const int NONE = 0, AND = 1, OR = 2, START_STOP = 3; } // HTCL_TRIG_LINK
    public static class eRecMode { public const int STANDARD = 0, CYCLIC = 1, SINGLE = 2; }     // HTCL_MEMORY_MODE
    public static class ExtPwrState { public const int PWR_OFF = 0, PWR_DEVICE = 1, PWR_ALL = 2, PWR_BATTERY = 3; } // HTCL_EXTPOWER_STATE
    public static class eAnalogOutState { public const int EXEC_OFF = 0, EXEC_ON = 1; }
    public static class QueryIDENT { public const int CHN = 0, GEN = 1; }                       // HTCL_ANAOUT_SOURCE
    /// <summary>
    /// Hardware values are 0..3 and software values 1000..1002, so the ranges do not overlap.
    /// HTCL_SW_Filter.SW_Filter_Off is 0, the same number as FILTER_ADTIME_INDIVIDUAL.
    /// </summary>
    public static class FilterAdTimeHW { public const int FILTER_ADTIME_INDIVIDUAL = 0, FILTER_ADTIME_DYNAMIC = 1, FILTER_ADTIME_STANDARD = 2, FILTER_ADTIME_DAMPED = 3; } // HTCL_AD_HW_FILTER
    /// <summary>
    /// Each value is the hardware number plus 999: 1 + 999 = 1000, 2 + 999 = 1001, 3 + 999 = 1002.
    /// The member names repeat FilterAdTimeHW's, so the class prefix decides which one is meant.
    /// </summary>
    public static class FilterAdTimeSW { public const int FILTER_ADTIME_DYNAMIC = 1000, FILTER_ADTIME_STANDARD = 1001, FILTER_ADTIME_DAMPED = 1002; } // HTCL_AD_SW_FILTER
    /// <summary>
    /// Indexes 0..4, not frequencies.
    /// </summary>
    public static class FRQ_MIN_FilterTime { public const int FRQ_MIN_0_05HZ = 0, FRQ_MIN_0_25HZ = 1, FRQ_MIN_1HZ = 2, FRQ_MIN_10HZ = 3, FRQ_MIN_100HZ = 4; } // HTCL_FRQ_FILTER_MINFRQ

    public static class PrtSettings       // HTCL_PRINTER_MODE, HTCL_PRINTER_TYPE
    {
        /// <summary>
        /// PRT_CTRL_* (1..6) and PRT_* (1..10) overlap in their numbers, so a printer control value
        /// and a printer type value cannot be told apart by number alone.
        /// </summary>
        public const int PRT_CTRL_9PIN = 1, PRT_CTRL_24PIN = 2, PRT_CTRL_EPSON = 3, PRT_CTRL_HP_BW = 4,
            PRT_CTRL_HP_COLOR = 5, PRT_CTRL_CANON = 6;
        public const int PRT_USER = 1, PRT_NEC = 2, PRT_EPSON = 3, PRT_DPU_414 = 4, PRT_PLC = 5,
            PRT_HP4 = 6, PRT_HP1 = 7, PRT_HP2 = 8, PRT_HP3 = 9, PRT_CANON = 10;
    }

    public static class eDisplayLayout { public const int TEXT = 0, BAR_T = 1, BAR_Y = 2, MEAS = 3, LIST = 4; } // HTCL_DISPLAY_SHOW
    public static class eColors           // HTCL_DISPLAY_COLOR
    {
        public const int BLACK = 0, BLUE = 1, GREEN = 2, TURQUOISE = 3, RED = 4, MAGENTA = 5, BROWN = 6, GRAY = 7, YELLOW = 8;
    }
    public static class eSymbol           // HTCL_DISPLAY_SYMBOL
    {
        public const int NONE = 0, CROSS = 1, CIRCLE = 2, RECT = 3, RHOMBUS = 4, STAR = 5, TRIANGLE = 6,
            FILLED_CIRCLE = 7, FILLED_RECT = 8, FILLED_RHOMBUS = 9;
    }
    public static class ePosMode { public const int AUTO = 0, MANUAL = 1; }                    // HTCL_DISPLAY_POSITIONMODE

    public static class eUpdateState      // HTCL_UPDATE_STATE and the pad transfer states
    {
        /// <summary>
        /// UPDATE_* (0..14) and TRANS_* (0..8) share numbers within one class; for example, 4 is
        /// both UPDATE_END and TRANS_TEST_IRQ2.
        /// </summary>
        public const int UPDATE_NONE = 0, UPDATE_FIRMWARE_FILE = 1, UPDATE_SECTOR_DELETE = 2,
            UPDATE_SECTOR_PROGRAM = 3, UPDATE_END = 4, UPDATE_RESET = 5, UPDATE_ABORT = 6,
            UPDATE_ABORT_ERROR = 7, UPDATE_CHECK = 8, UPDATE_PRELOAD_FILE = 9, UPDATE_MONITOR_FILE = 10,
            UPDATE_WAIT_AUTORESET = 11, UPDATE_ARM_FILE = 12, UPDATE_ARM_BOARD_WAIT = 13, UPDATE_BOOT_FILE = 14;
        public const int TRANS_NOTHING_DONE = 0, TRANS_BEGIN = 1, TRANS_TEST_PAD_PAM = 2, TRANS_TEST_IRQ1 = 3,
            TRANS_TEST_IRQ2 = 4, TRANS_TEST_IRQ3 = 5, TRANS_TEST_IRQ4 = 6, TRANS_BITMAPS = 7, TRANS_END = 8;
    }
}
