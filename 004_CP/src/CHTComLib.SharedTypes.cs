using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Runtime.CompilerServices;

/// <summary>
/// Shared enums, structs and timeout values for the instrument interfaces. Each enum's numbers come
/// from the instrument, so existing values must not be renumbered.
/// </summary>
public partial class CHTComLib
{
    /// <summary>
    /// USERDEFINED is 99, apart from the running 1 to 22 range, so code that loops over languages
    /// cannot assume the values are contiguous.
    /// </summary>
    public enum HTCL_LANGUAGES { GERMAN = 1, ENGLISH = 2, FRENCH = 3, ITALIAN = 4, SPANISH = 5, DUTCH = 6, SWEDISH = 7, NORSE = 8, POLISH = 9, TURKISH = 10, RUSSIAN = 11, CHINESE = 12, KOREAN = 13, DANSK = 14, BULGARIAN = 15, ROMANIAN = 16, HUNGARIAN = 17, CROATIAN = 18, CZECH = 19, GREEK = 20, FINNISH = 21, PORTUGUESE = 22, USERDEFINED = 99 };
    public enum HTCL_MEMORY_MODE { STANDARD = 0, CYCLIC = 1, SINGLE_VALUE = 2 };
    /// <summary>
    /// DEV_NOT_INVOLVED is 99, set apart from the transfer states 0 to 9.
    /// </summary>
    public enum HTCL_MEMORY_STATE { INACTIVE = 0, RECORDING = 1, TRANSFER_TO_SD = 2, READY_FOR_TRANSFER_TO_PC = 3, TRANSFER_TO_PC = 4, TRANSFER_TO_PC_FINISHED = 5, TRANSFER_TO_PC_ABORTED = 6, TRANSFER_TO_PC_ERROR = 7, TRANSFER_TO_PC_ERROR_BULK_PIPE = 8, TRANSFER_SD_TO_RAM = 9, DEV_NOT_INVOLVED = 99 };
    public enum HTCL_PAPER_FORMAT { A4 = 0, US_LETTER = 1 };
    /// <summary>
    /// Backed by ushort, so a cast from a wider integer drops the high bits without an error.
    /// </summary>
    public enum HTCL_PARTICLE_CLASS : ushort { ISO = 0, SAE = 1 };
    /// <summary>
    /// Each value is the particle size itself, not an index, so only 4, 6, 14 and 21 are valid.
    /// </summary>
    public enum HTCL_PARTICLE_SIZE : ushort { MICRO_4 = 4, MICRO_6 = 6, MICRO_14 = 14, MICRO_21 = 21 };
    public enum HTCL_PRINTER_MODE { _9PIN = 1, _24PIN = 2, EPSON_COLOR = 3, HP_MONO = 4, HP_COLOR = 5, CANON = 6 };
    public enum HTCL_PRINTER_TYPE { OTHER = 1, NEC_P2X = 2, EPSON_LQ500 = 3, DPU_414 = 4, STYLUS_C880 = 5, LJ1100 = 6, HP350C = 7, HP890C = 8, HP990CXI = 9, CANON_S450 = 10 };
    public enum HTCL_PWM_FILTER { PWM_FILTER_OFF = 0, PWM_FILTER_ON = 1 };
    /// <summary>
    /// Values are indexes into the baud list, not baud rates. For example, _9600 is 3.
    /// </summary>
    public enum HTCL_RS232BAUD { _1200 = 0, _2400 = 1, _4800 = 2, _9600 = 3, _19200 = 4, _38400 = 5, _57600 = 6, _115200 = 7 };
    /// <summary>
    /// No explicit values, so each member is numbered by its position starting at UNDEF = 0.
    /// Inserting or reordering members shifts every later number.
    /// </summary>
    public enum HTCL_SIGNALS { UNDEF, S0_20MA, S4_20MA, S0_10V, S_PM_10V, S0P5_4P5V, S_48VDC, S2ADC, S1_5V, S2_10V, NO_DIR, WITH_DIR, DIO_IN, DIO_OUT, ANA_OUT, CALC, FRQ_NO_DIR, FRQ_WITH_DIR, CNT_NO_DIR, CNT_WITH_DIR, VC820, METEX, VC9x0, S_PM_20MA, VC830 };
    public enum HTCL_STATUS { NOT_ACTIVE = 0, ACTIVE = 1 };
    /// <summary>
    /// GREATER/OFF and LOWER/ON share the numbers 0 and 1. ToString or a switch cannot tell a pair
    /// apart, so the meaning depends on the trigger type.
    /// </summary>
    public enum HTCL_TRIG_CONDITION { GREATER = 0, OFF = 0, LOWER = 1, ON = 1, RISING = 2, FALLING = 3 };
    public enum HTCL_TRIG_LINK { NO = 0, AND = 1, OR = 2, START_STOP = 3 };
    public enum HTCL_TRIG_MODE { NO = 0, CHN = 1, MEM = 2, KEY = 3, MANUAL = 4, TIMER = 5 };
    public enum HTCL_TYP_INTERFACE { USB = 0, RS232 = 1, RS485 = 2, TCP = 3, TCPint = 4 };
    public enum HTCL_UPDATE_STATE { INACTIVE = 0, TRANSFER_FILE = 1, DELETE_FLASH = 2, PROGRAMM_FLASH = 3, FINISHED = 4, RESET_PROGRESS = 5, CANCELED_BY_USER = 6, CANCELED_BY_ERROR = 7, VERIFY = 8, TRANSFER_PRELOADER = 9, TRANSFER_MONIOR = 10, WAIT_ON_AUTORESET = 11, TRANSFER_ARM = 12, WAIT_ON_TARGET = 13, TRANSFER_BOOTLOADER = 14, WAIT_ON_TARGET_x070 = 15 };
    /// <summary>
    /// Values of 0 and above are valid readings. Negative values are error states, so a check for
    /// "value OK" can test for status &gt;= 0.
    /// </summary>
    public enum HTCL_VALUE_STATUS { OK = 0, OK_ON = 1, OK_OFF = 2, OK_HEX = 3, CABLE_BREAK = -1, NOCAN = -2, CANOFF = -3, DIV0 = -4, NODVM = -5, AD_OVER = -6, AD_UNDER = -7, CANRANGE = -8, NOZIGBEE = -9, LIMITOVER = -10, LIMITUNDER = -11, UNDEF = -12, INACTIVE = -13 };

    /// <summary>
    /// Sequential layout keeps the field order, so the struct can be handed to or read from native
    /// memory. Field order and types must not change.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ONLINE_CHN
    {
        /// <summary>
        /// 64-bit mask, so it can cover up to 64 channels.
        /// </summary>
        public UInt64 ChannelMask;
        public UInt64 RealChannelMask;
        public byte Variable1, Variable2, Variable3, Variable4, Variable5;
        public byte Unit1, Unit2, Unit3, Unit4, Unit5, Unit6, Unit7, Unit8, Unit9, Unit10, Unit11;
    }

    /// <summary>
    /// Sequential layout, field order fixed. The four UInt32 concentrations match the four
    /// HTCL_PARTICLE_SIZE values.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PATRICK_HISTORY_DATA
    {
        public UInt32 Index;
        public UInt32 Oph_Cpu;
        public UInt32 Conc4u, Conc6u, Conc14u, Conc21u;
        public UInt32 Flow;
        public UInt32 MeasTime;
        public UInt16 ErrorWord1, ErrorWord2, ErrorWord3, ErrorWord4;
    }

    // <summary>Bitmask values for CheckNumberVersion</summary>
    public enum SpecialFunction: byte
    {
        // <summary>&lt;b&gt;&lt;i&gt;Extension to the CheckNumberVersion function&lt;/i&gt;&lt;/b&gt;. Supported if the return value of GetSupport() bit0 is set. In case of positive check it is supported to get static information about channels (Number of real and RS323-Channels, Number of AnalogOut, Channel scaling in SI-base-units) using the function GetChannelDefinition()</summary>
        SupportUnits = 0x01,
        // <summary>obsolet</summary>
        SupportLintab = 0x02,
        // <summary>&lt;b&gt;&lt;i&gt;Extension to the CheckNumberVersion function&lt;/i&gt;&lt;/b&gt;. Supported if the return value of GetSupport() bit2 is set. In case of positive check it is supported to show actual functionality of this library</summary>
        SupportShowValues = 0x04,
        // <summary>&lt;b&gt;&lt;i&gt;Extension to the CheckNumberVersion function&lt;/i&gt;&lt;/b&gt;. Supported if the return value of GetSupport() bit3 is set. In case of positive check, transfers are made less frequently to improve scalability for measuring dialogues (Class2).</summary>
        SupportFlowValues = 0x08,
        // <summary>&lt;b&gt;&lt;i&gt;Extension to the CheckNumberVersion function&lt;/i&gt;&lt;/b&gt;. Supported if the return value of GetSupport() bit4 is set. In case of positive check, the data frame transferred for online updates are block-size redu
        /// optimized to avaoid buffer overflows</summary>
        SupportOnlineBulk = 0x10,
        // <summary>&lt;b&gt;&lt;i&gt;Extension to the CheckNumberVersion function&lt;/i&gt;&lt;/b&gt;. Supported if the return value of GetSupport() bit 5 is set. In case of positive check, the BlockCounter is evaluated and sizes repectively to guarantee to work with buffer-overflow-problems</summary>
        SupportMemoryTransferWithBlockCounter = 0x20,
        // <summary>&lt;b&gt;&lt;i&gt;Extension to the CheckNumberVersion function&lt;/i&gt;&lt;/b&gt;. Supported if the return value of GetSupport() bit 6 is set. In case of positive check, blocksize will be limited to a smaller size caused by some old firmware limitations</summary>
        SupportCanOriginal = 0x40,
        // <summary>&lt;b&gt;&lt;i&gt;Extension to the CheckNumberVersion function&lt;/i&gt;&lt;/b&gt;. Supported if the return value of GetSupport() bit 7 is set. In case of positive check, this library support JSON Strings as communication memory variables</summary>
        SupportJsonCommunication = 0x80
    }

    /// <summary>
    /// Values are in milliseconds. LONG is 10000 and LONGLONG is 200000. Because LONG and LONGLONG
    /// are derived from STD, changing STD scales all three.
    /// </summary>
    public enum Timeout
    { 
        // Standard timeout used at the most used commands
        STD = 5000,
        // Longer timeout used at some very slow firmware updates
        LONG = STD * 2,
        /// <summary>
        /// Used for the slowest operations, at 20 times LONG.
        /// </summary>
        LONGLONG = LONG * 20
    }
}
