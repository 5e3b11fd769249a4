using System;

//***********************************************************************
//
//                       CP.CHTCL4.DotNetLib                             
//                        =================                             
//
//***********************************************************************
    public partial class CHTComLib
    {
        /// <summary>
        /// The type is ulong, but every code here fits in 32 bits. All errors lie at or above ERROR
        /// (0xE000_0000), and all success codes lie below it, so a caller can test a result against
        /// ERROR instead of listing each code.
        /// </summary>
        public enum HTCLCodes : ulong
        {
            /// <summary>
            /// YES and NO share their values with other members: NO equals SUCCESS (0), and YES
            /// equals SERIES_IS_SELECTED (1). A switch on this enum cannot hold both of a pair, and
            /// ToString returns only one of the names for that value.
            /// </summary>
            YES = 1,
            NO = 0,

            //
            // Success
            // ********
            //
            SUCCESS = 0x0000_0000,
            /// <summary>
            /// The success codes 1..4 are non-error results. Treat them as success, since they are
            /// below ERROR.
            /// </summary>
            SERIES_IS_SELECTED = 0x0000_0001,       // series has been selected positively before current download operation
            TRANSFER_SERIES_IS_CANCELED = 0x0000_0002,  // data series transfer was canceled
            UPDATE_SWITCH_OFF_INSTRUMENT = 0x0000_0003,    // instrument is going off after firmware update
            UPDATE_SWITCH_OFF_ON_INSTRUMENT = 0x0000_0004,    // instrument is going off and then on after firmware update
            // --------


            //
            // Begin of Error codes
            // *********************
            //

            //
            //  General errors 
            ERROR = 0xE000_0000,
            /// <summary>
            /// Members without an explicit value count on from the member above. So
            /// ERR_INVALID_DEVINDEX is 0xE000_0002, and ERR_COM_INIT is 0xE000_0006. Inserting a
            /// member here would shift every later implicit code.
            /// </summary>
            ERR_BUFFER_SIZE = 0xE000_0001,             // invalid buffer size
            ERR_INVALID_DEVINDEX,           // invalid device index, wrong value
            ERR_LIB_OPEN,					// lib could not be opened (maximum of lib instances reached)
            ERR_LIB_CLOSE,
            //  Initialisation errors
            ERR_USB_INIT,                   // USB initialisation fails
            ERR_COM_INIT,                   // COM initialisation fails
            /// <summary>
            /// The explicit value leaves 0xE000_0007 unused. ERR_IP_ADR then becomes 0xE000_0009.
            /// </summary>
            ERR_INVALID_PARAMETER = 0xE000_0008,
            ERR_IP_ADR,

            /// <summary>
            /// Counting restarts at 0x10. ERR_CONNECT is 0xE000_0011, and ERR_STANDARD_MODE ends
            /// this block at 0xE000_0019.
            /// </summary>
            ERR_INVALID_PASSWORD = 0xE000_0010,
            //  
            // Device connection errors
            // ************************
            ERR_CONNECT,                    // can't connect
            ERR_NO_DEVICE,                  // device is not connect to USB, RS232 or TCP
            ERR_DEVINDEX,
            ERR_DISCONNECT_AUTO,            // disconnection for unknown reason (connect only via old TCL2 function)
            ERR_DEVICE_BUSY,                // device already connected
            ERR_DEVICE_NOT_SUPPORTED,       // device type and sub type not supported
            ERR_DEVICE_PARA_UNKNOWN,        // device parameter not retrieved from device
            ERR_BLACKBOX_MODE,              // driver in blackbox mode
            ERR_STANDARD_MODE,              // driver in standard mode

            //
            //  Errors when reading device data online
            // 
            ERR_ONLINE_RATE = 0xE000_0021,
            ERR_ONLINE_CHN,                 // no online channels defined
            ERR_ONLINE_NO_VALUE,            // no online value available
            ERR_ONLINE_ACTIVE,              // online data transfer already active
            ERR_ONLINE_EVT_PAR,             // invalid event parameter
            ERR_ONLINE_PAR,                 // GetOnlineValues() could not be executed. Have you called  OpenOnlineChannel() before ?
            ERR_ONLINE_RECORDS,             // to many records; maximum of 6 records is allowed
            ERR_ONLINE_STOPPED,             // online data transfer was stopped by MCR function while reading online values
            ERR_VALUES_MISSED,              // data ready function couldnt keep up with online data transfer --> data losses
            ERR_VALUES_OVERFLOW_BUFFER,     // Buffer too small to accommodate all available data. No data copied to buffer. Check buffer size with GetlabOnlineOverflow
            ERR_MEASURING_ALREADY_ACTIVE,
            ERR_ONLINE_STREAMING_START,
            /// <summary>
            /// The implicit count from ERR_ONLINE_RATE (0x21) already reaches 0x2D here. The
            /// explicit value pins that number, so adding a member above it would create a
            /// duplicate value rather than shift this one.
            /// </summary>
            ERR_ONLINE_STREAMING_STOP = 0xE000_002D,

            //
            //  Errors when reading data from data series (active or memory data logger series)
            //
            ERR_SERIE_SELECT = 0xE000_0031,
            /// <summary>
            /// ERR_SERIE_SELECT is 0x31, so this block runs up to ERR_SERIE_DO_FIRMWAREUPDATE at
            /// 0xE000_003D.
            /// </summary>
            ERR_SERIE_EMPTY,                // Function not possible - series is empty
            ERR_SERIE_RECNUMBER,            // invalid record number, maximun number of records per series is 6
            ERR_SERIE_RECORDS,              // too many records maximum number of record per series is 6
            ERR_SERIE_NOT_SUPPORTED,        // invalid serie
            ERR_SERIE_PARA_UNKNOWN,         // serie parameter not retrieved from device
            ERR_SERIE_BLOCKSIZE,            // invalid block size
            ERR_SERIE_LOADPROCESS,          // invalid call, previous loading process is not finished yet
            ERR_SERIE_TRANSFERPROCESS,      // invalid call, previous transfer proccess is not finished yet
            ERR_SERIE_DAMAGED,              // serie damaged. Complete transfer not possible.
            ERR_FORMAT_DIR,                 // Directory of memory card being formtated
            ERR_FORMAT_NAME,                // Serie name is already used
            ERR_SERIE_DO_FIRMWAREUPDATE,    // Serie is in temporary memory
            /// <summary>
            /// ERR_COMMUNICATION_CHANNEL is pinned at 0x40, just before the command block that
            /// starts at 0x41.
            /// </summary>
            ERR_COMMUNICATION_CHANNEL = 0xE000_0040,      // Channel range mismatch between TMCL driver supported channels and instrument supported channels.

            //
            //  Command sending /response errors
            //
            ERR_COMMUNICATION = 0xE000_0041,
            ERR_PARAMETER,                  // wrong parameter at function call
            ERR_FUNCTION_INVALID,
            ERR_FUNCTION_REJECTED,          // Function rejected by device
            ERR_LIB_TIMEOUT,                // No answer within timeout time set with SetTimeOut
            ERR_COMMUNICATION_TCP,
            ERR_COMMUNICATION_DEVICE_REMOVED,
            ERR_COMMUNICATION_MEMORY_IS_RUNNING,
            ERR_DEVICE_RESPONSE,            // Error response from device
            ERR_FUNCTION_REJECTED_ISDS,     // Command rejected, because ISDS is active on channels of the device. Switch off ISDS in the channel settings.
            ERR_FUNCTION_INVALID_FOR_CHANNEL,
            ERR_SET_BLACKBOXMODE,
            ERR_FIRMWARE,
            ERR_DATA_FORMAT_ANSWER,
            ERR_DEVICE_STATE_FOR_BLACKBOCMODE,

            //
            //  Errors for a Get-/Set-Channel Function
            //
            ERR_CHNPAR_TYPE = 0xE000_0050,          // invalid channel type, see possible types 
            ERR_CHNPAR_VARIABLE,            // invalid variable id (string)
            ERR_CHNPAR_UNIT,                // invalid measuring unit id (string)
            ERR_CHNPAR_SENSORTYPE,          // invalid sensortype
            ERR_CHNPAR_SIGNALTYPE,          // invalid signal type (0..8)
            ERR_CHNPAR_MEASMETHOD,          // invalid algorithm
            ERR_CHNPAR_CALVALUE,            // invalid adjustment value
            ERR_CHNPAR_LINTAB,              // error in lintab interpolation values (invald number of values or index)
            ERR_CHNPAR_UNKNOWN,             // channel parameter not retrieved from device
            ERR_CHN_CANPAR_MISSING,         // must call get channel parameter fist, because CAN paramter for this channel not retrieved from device
            ERR_CHN_CANPAR_INVALID,         // invalid CAN parameter for this channel number
            ERR_CHN_LINTAB,                 // Error in lintab data
            ERR_CHNPAR_VAR_UNIT,
            ERR_CHNPAR_CALC_TIMEOUT,
            ERR_CHNPAR_CALC_FORMULA,
            /// <summary>
            /// The implicit chain from 0x50 ends at ERR_CHNPAR_CALC_FORMULA = 0x5E. This value is
            /// pinned at 0x5F, so the block has no room for a new member in the middle.
            /// </summary>
            ERR_CHNPAR_SET = 0xE000_005F,

            //
            //  Errors for CAN bus parameter
            //
            ERR_CANPAR_ID = 0xE000_0060,            // invalid message id
            ERR_CANPAR_CALC,                // invalid calculation method
            ERR_CANPAR_SPEC,                // conflict between message identifier and specification (11bit/29bit)
            ERR_CANPAR_DATATYPE,            // invalid datatype
            ERR_CANPAR_DATASIZE,            // invalid datasize
            ERR_CANPAR_DATAOFS,             // invalid dataoffset
            ERR_CANPAR_DATAORDER,           // invalid dataorder
            ERR_CANPAR_MASK,                // invalid bit mask
            ERR_CANPAR_CANVAL,              // invalid can values
            ERR_CANPAR_MEASVAL,             // invalid measuring range/ calibration values
            ERR_CANPAR_NAME,                // invalid can sensor name
            /// <summary>
            /// The CAN parameter codes run 0x60..0x6A. 0x6B..0x6E are unused, and ERR_CANPAR_SET is
            /// pinned at 0x6F.
            /// </summary>
            ERR_CANPAR_SET = 0xE000_006F,

            //
            //  Errors for Memory parameter
            //
            ERR_MEMPAR_CHNMASK = 0xE000_0071,   // invalid channel mask
            ERR_MEMPAR_SCANRATE,            // invalid scan rate
            ERR_MEMPAR_TIME,                // invalid memory time
            ERR_MEMPAR_SIZE,                // size of memory reached
            ERR_MEMPAR_PRETRIGGER,          // invalid pretrigger range
            ERR_MEMPAR_TRIGLINK,            // invalid trigger link condition
            ERR_MEMPAR_TRIGCHN,             // invalid channel number for memory trigger
            ERR_MEMPAR_TRIGCOND,            // invalid trigger condition
            ERR_MEMPAR_TRIGVAL,             // invalid trigger value
            ERR_MEMPAR_TRIGSTATUS,          // invalid trigger status
            ERR_MEMPAR_TRIGTIME,            // invalid value for max. trigger time
            /// <summary>
            /// The memory parameter codes run 0x71..0x7B, and 0x7C..0x7D are unused. The next two
            /// are pinned at 0x7E and 0x7F, directly before the filter block.
            /// </summary>
            ERR_MEMPAR_SET = 0xE000_007E,
            ERR_CHANNEL_NOT_AVAILABLE = 0xE000_007F,

            //
            //  Errors for filter
            //
            ERR_FILTER_MINFRQ = 0xE000_0081,    // invalid value for minimum measurable frequency
            ERR_FILTER_GATETIME,            // invalid value for gate time
            ERR_FILTER_AVERAGE,             // invalid value for number of averages
            ERR_FILTER_HW,                  // invalid value for hardware filter
            /// <summary>
            /// The filter codes run 0x81..0x84, and ERR_FILTER_SET is pinned at 0x8F.
            /// </summary>
            ERR_FILTER_SET = 0xE000_008F,

            //
            //  Erroes for memory functions
            //
            ERR_MEM_START = 0xE000_0091,
            ERR_NO_TRIGGER_KEY,             // no trigger key defined. Change memory triggerdefinition (use set memory parameter)
            ERR_MEM_DEL,                    // Recorded data still used! Meanwhile, the memory has been started again with new parameters. All data deleted.
            ERR_MEM_START_MEMPAR,           // At least the scan rate or the displayed channels are different from the instrument
            /// <summary>
            /// This member counts on from ERR_MEM_START (0x91) and becomes 0xE000_0095, despite its
            /// MEMPAR prefix.
            /// </summary>
            ERR_MEMPAR_CHANNEL_NUMBER,          // invalid number of channels for measurement (max 16 channels)

            //
            //  Errors for digital In/Output
            //
            ERR_DIOPAR_MODE = 0xE000_00A0,      // invalid DOut1 mode
            ERR_DIOPAR_CHANNEL,             // invalid channel number
            ERR_DIOPAR_CONDITION,           // invalid condition
            ERR_DIOPAR_VALUE,               // invalid value

            //
            //  Errors for display configuration
            //
            ERR_DISPLAYPAR_RATE = 0xE000_00B0,      // invalid scan rate
            ERR_SCALING_VALUE,              // invalid scaling min,max
            ERR_DISPLAYPAR_CHANNEL,         // unknown channel number
            ERR_DISPLAYPAR_NOT_MANAGED,     // invalid values for bar graph, color and symbols
            ERR_DISPLAYPAR_QUANTITY_OF_CHANNEL,         // invalid values for bar graph, color and symbols

            //
            //  Errors for devices configuration
            //
            ERR_DEVICEPAR_LANGUAGE = 0xE000_00C0,
            ERR_DEVICEPAR_COMPANY,
            ERR_DEVICEPAR_PASSWORD,
            ERR_DEVICEPAR_INVALID,
            ERR_SET_DATE_AND_TIME,
            ERR_DEVICEPAR_PRINTER,
            ERR_DEVICEPAR_STATION_NAME,
            ERR_DEVICEPAR_STRUCT_VERSION,

            //
            // Errors while firmware update
            //
            ERR_UPDATE_FILE_ACCESS = 0xE000_00D0,
            ERR_UPDATE_BIND_BUFFER,                 // Buffer still bound to another process. Please close other applications and retry.
            ERR_UPDATE_FILE_READ,
            ERR_UPDATE_INVALID_FILE,
            ERR_UPDATE_NOT_SUPPORTED,
            ERR_UPDATE_OLD_FILE,
            ERR_UPDATE_NO_PROCESS,
            ERR_CANCEL_UPDATE,                      // Cancelled by user
            ERR_UPDATE_IS_ALREADY_RUNNING,
            ERR_UPDATE_VERIFY,
            ERR_UPDATE_HW_FIRMWARE_MISMATCH,
            ERR_UPDATE_PRELOADFILE_ACCESS,
            ERR_UPDATE_MONITORFILE_ACCESS,
            ERR_UPDATE_PRELOADFILE_READ,
            ERR_UPDATE_MONITORFILE_READ,
            ERR_UPDATE_PRELOADFILE_DIRECTORY,
            ERR_UPDATE_RESPONSE,
            ERR_UPDATE_MISSING_PREPARE,
            ERR_UPDATE_STOP_ARM,
            ERR_UPDATE_BOOTFILE_ACCESS,
            ERR_UPDATE_SUBTYPE_NOT_AVAILABLE,
            /// <summary>
            /// The implicit chain from 0xD0 already reaches 0xE5 at this member. The explicit value
            /// pins it, so inserting above it would give two codes the same number.
            /// </summary>
            ERR_UPDATE_THREAD_IS_STILL_RUNNING = 0xE000_00E5,

            /// <summary>
            /// This code is pinned at 0xEF, between the update block and the measuring block at
            /// 0xF0.
            /// </summary>
            ERR_FORMAT_MEMORYCARD = 0xE000_00EF,

            ERR_START_MEASURING_NUMBER_MULTIBOX = 0xE000_00F0,
            ERR_START_MEASURING_PARAMETER,
            ERR_MEASURING_SUSPEND,
            ERR_MEASURING_STOP,
            ERR_MEASURING_NOT_ACTIVE,
            ERR_MEASURING_LOST_CONNECTION,
            ERR_MOUNT_VOLUME,
            ERR_EXPOSE_VOLUME,

            // 
            // Channel parameter errors
            //
            ERR_INVALID_CHANNEL_INDEX = 0xE000_0100,
            ERR_CHNPAR_NAME,
            ERR_CHNPAR_FILTER,
            ERR_CHNPAR_CALC_REFCHANNEL,
            ERR_CHNPAR_STRUCT_VERSION,

            //
            // ERRORS FOR MEMORY FUNCTION / TRIGGER, DATA SERIES TRANSFER
            //
            ERR_START_MEMORY = 0xE000_0110,
            ERR_STOP_MEMORY,
            ERR_DELETE_MEMORY,
            ERR_MEMORY_TRANSFER_START,
            ERR_MEMORY_TRANSFER_IS_RUNNING,
            ERR_START_MEMORY_NUMBER_CHANNELS,
            ERR_MEMORY_FULL,
            ERR_MEMORY_TRIGGERMODE,
            ERR_MEMORY_TRIGGERKEY,
            ERR_MISSING_PREPARE_MEMSTART,
            ERR_START_MEMORY_MULTIBOX,
            ERR_START_MEMORY_MULTIBOX_MEASURING,
            ERR_START_MEMORY_CHANNELS,
            ERR_START_MEMORY_ALREADY_STARTED,
            ERR_MEMORY_FOR_TRANSFER_NOT_AVAILABLE,
            ERR_MEMORY_FUNCTION_BLOCKED,
            ERR_MEMORY_TRIGGERMODE2,
            ERR_START_MEMORY_NUMBER_CHANNELS_PER_DEVICE,

            //
            // ERROR FOR PROJECT PARAMETER/ DATA BASE FUNCTIONS
            //
            ERR_PROJECTNAME = 0xE000_0130,
            ERR_PROJECTINDEX,
            ERR_SIZE_PROJECTNAME,
            ERR_PROJECT_NOT_AVAILABLE,
            ERR_PROJECTFILE_NAME,
            ERR_PROJECTFILE_CREATE,
            ERR_PROJECTFILE_READ,
            ERR_PROJECTFILE_INVALID,
            ERR_PROJECTFILE_WRITE,
            ERR_PROJECTFILE_BUFFER,

            //
            // ERROR FOR TRIGGERPASSWORD
            //
            ERR_PASSWORD_WRONG = 0xE000_0140,

            //
            // ERROR FOR BLOCKMASK
            //
            ERR_BLOCKMASK_INVALID = 0xE000_0141,            // Invalid bit is set

            //
            // ERROR FOR SW FILTER
            //
            ERR_FUNCTION_REJECTED_CONFLICT_SW_FILTER = 0xE000_0150,             // software filter does not match the hardware filter
                                                                                //
                                                                                // ERROR FOR HW FILTER
                                                                                //
            ERR_FUNCTION_REJECTED_CONFLICT_HW_FILTER = 0xE000_0151,         // hardware filter does not match the software filter
            ERR_FUNCTION_REJECTED_MEMORY_ACTIVE_IN_INSTRUMENT = 0xE000_0152,        // memory is activ at least at one instrument

            //
            // ERRORS FOR THE CANBUS
            //
            ERR_CAN_CHANNEL_NOT_PREPARED = 0xE000_0160,
            ERR_CAN_CONFLICT_IDENTIFIER_SPEC,
            ERR_CAN_NODE_ID_INVALID,
            ERR_CAN_TRACE_FILE,
            ERR_CAN_TRACE_FILE_STRUCTURE,
            ERR_CAN_TRACE_MSG_DATALENGTH,
            ERR_CAN_NUMBER_MESSAGES,
            ERR_CAN_MESSAGE_NOT_DONE,
            ERR_CAN_THREAD_STILL_ACTIVE,
            ERR_CAN_RX_MSG,
            ERR_CAN_DBG_MSG,
            ERR_FUNKTION_REJECTED_CAN_INAKTIV,
            ERR_CAN_NO_ANSWER,

            //
            // WEITERE ERRORS
            //
            ERR_START_LAN = 0xE000_0170,
            ERR_START_CANOPEN,
            ERR_COMMUNICATION_TCPIP = 0xE000_0180,

            //
            // Calculation Formular Parser
            //
            ERR_CALC_FORM_SIZE = 0xE000_0190,
            ERR_CALC_FORM_MISS,
            ERR_CALC_FORM_BRACKET,
            ERR_CALC_FORM_VAR,
            ERR_CALC_FORM_CONST,
            ERR_CALC_FORM_OP,
            ERR_CALC_FORM_CHAR,
            ERR_CALC_FORM_DIFF,
            ERR_CALC_FORM_COMPLEX,
            ERR_CALC_FORM_REFERENCE,

            ERR_ANAOUT_REF_VALUES = 0xE000_01A0,
            //
            // device
            //
            ERR_UNKNOWN_INSTRUMENT = 0xE000_0200,

            //
            // ERROR FOR INTERNAL FUNCTIONS
            //
            ERR_THREAD_ACTIVE = 0xE000_0201,
            ERR_THREAD_CANCEL,
            ERR_BUFFER_EMPTY,
            ERR_INVALID_USING_FUNCTION,
            ERR_INVALID_FOR_CHANNELTYPE,
            ERR_ALLOCATE_MEMORY,
            ERR_LANGUAGE,
            ERR_REQUESTED_BLOCK_SIZE,
            ERR_INVALID_PARTICLE_SIZE,

            //
            // ERRORS FOR CALCULATION
            //
            ERR_PAD_OPEN = 0xE000_0210,
            ERR_PAD_ACCESS_FILE,
            ERR_PAD_DOSFORMAT,
            ERR_PAM_OPEN,
            ERR_PAM_ACCESS_FILE,
            ERR_PAM_DOSFORMAT,
            ERR_IR_ACCESS_FILE,
            ERR_IR_DOSFORMAT,
            ERR_BMP_ACCESS_FILE,
            ERR_BMP_SHADE,
            ERR_NO_PAD_PREPARED,
            ERR_NO_PAD_FILE,
            ERR_NO_PAD_FORMAT,
            ERR_PAD_MEMORY_FULL,
            ERR_PAD_FILE_WRITE,
            ERR_PAD_MEM_PAD,
            ERR_PAD_MEM_DATA,
            ERR_PAD_MEM_DB,
            ERR_PAD_NAME,

            // 
            // ERRORS FOR TCP/IP COMMUNICATION
            //
            ERR_CMD_RESPONSE = 0xE000_0280,
            ERR_CMD_UNKNOWN,
            ERR_CMD_LEN,
            ERR_CMD_INVALID_STRUCT_SIZE,

            //
            //  File access
            //
            ERR_FILE_CREATE = 0xE000_0290,

            //
            // Programming Error
            // 
            ERR_PROGRAMMING = 0xE000_0300,
            ERR_DLL_VERSIONS_DIFFERENT,
            ERR_INVALID_LICENSE_CODE,
            ERR_NO_LICENSE,
            ERR_NOT_SUPPORTED_BY_TCP,
            ERR_PREPARE_MEMORY_MASTER,
            ERR_MODIFY_LAN,
            ERR_PROGRAMMING_START_MEASURING,
            /// <summary>
            /// The chain from 0x300 reaches 0x308 here, and the explicit value keeps that number
            /// fixed.
            /// </summary>
            ERR_USB_BOUND_TO_OTHER_APP = 0xE000_0308,


            /// <summary>
            /// ERR_CANPAR_CALC_FACTOR_ZERO counts on to 0xE000_0315. It is not in the 0x60 CAN
            /// parameter block.
            /// </summary>
            ERR_MISMATCH_FW_SW = 0xE000_0310,
            ERR_DO_FIRMWAREUPDATE,
            ERR_FUNCTION_NOT_SUPPORTED_TCPINT,
            ERR_REMOTE_HOST_REFUSES_CONNECTION,
            ERR_REMOTE_HOST_TIMEOUT,
            ERR_CANPAR_CALC_FACTOR_ZERO,
        }
        //
        // End of Error codes
        // ********************

        //
        // Begin of declaration channel parameter structure
        // ************************************************
        //
        public enum HTCL_CHNTYPE : int // CHANNEL_PARAMETER channel type
        {
            /// <summary>
            /// The values are ordinal from 0. UNDEF is 0, so a CHANNEL_PAR whose Type field was
            /// never set reads as UNDEF, and AD_FRQ is 11.
            /// </summary>
            UNDEF,
            AD_STANDARD,
            AD_HIGHSPEED,
            AD_U,
            AD_I,
            FRQ_STANDARD,
            DIO_IN,
            DIO_OUT,
            DA_STANDARD,
            DA_BIDIRECT,
            CALC_STANDARD,
            AD_FRQ
        }

        /// <summary>
        /// One table holds ten points. Ref_Values[i] and Act_Values[i] form a pair, so both arrays
        /// must stay the same length.
        /// </summary>
        public class LINTAB_PAR
        {
            public string Name;
            /// <summary>
            /// Each new LINTAB_PAR allocates its own fixed 10-element arrays. Assigning a longer
            /// array replaces that length for this instance.
            /// </summary>
            public float[] Ref_Values = new float[10];
            public float[] Act_Values = new float[10];
        }


        // CHANNEL_PAR_STRUCT_VERSION 0x0000_0002
        public class CHANNEL_PAR
        {
            /// <summary>
            /// Type is an int rather than the enum, so the value should be one of HTCL_CHNTYPE, and
            /// out-of-range numbers are not rejected here.
            /// </summary>
            public int Type;
            public int ISDSFlag;
            public string Variable;
            public string Unit;
            public string Name;
            public int SignalType;
            public int Measuringmethod;

            public float CalibrationValue1;
            public float CalibrationValue2;
            public float ZeroPoint;
            public int LintabIndex;
            public int NumberOfLintabs;
            /// <summary>
            /// Each channel gets its own LINTAB_PAR instance, so changing one channel's table does
            /// not touch another's.
            /// </summary>
            public LINTAB_PAR Lintab = new LINTAB_PAR();
            public string Formula;

            public short CalcRefChannel1;
            public short CalcRefChannel2;
            public short PWMFilter;
        }

        //
        // endof CHANNEL_PAR
        // ****************
        //

        //
        // DIGITAL CHANNEL PARAMETER
        // *************************
        //
        public enum HTCL_DIOOUT_MODE : int
        {
            INACTIVE,
            CHANNEL,
            MEMTRIG,
            KEY,
            MANUAL,
        }


        //
        // ( = DOUT_CHANNEL_PAR, DOUT_OPTION (Version 1.1.0.2) )
        // ----------------------------------------------------
        public class CHANNEL_DIO_OUT_PAR
        {
            /// <summary>
            /// Mode and Condition are bytes. Mode should hold an HTCL_DIOOUT_MODE value, which fits
            /// because that enum ends at MANUAL = 4.
            /// </summary>
            public byte Mode;
            public byte Condition;
            public ushort Channel;
            public float Value;
            public uint TimeCounter;
        }

        //
        // ANALOG OUTPUT CHANNEL PARAMETER
        // *******************************
        //

        public enum HTCL_ANAOUT_SOURCE : int
        {

            //
            // Analog Output signal source definition
            // ***************************************
            //
            CHANNEL,
            GENERATOR
        }

        public enum HTCL_ANAOUT_FLAGS : int
        {

            //
            // Analog Output generator flags
            // ******************************
            //
            HOLD_VALUE_AFTER_STOP = 0x01
        }

        //
        // ( = ANAOUT_OPTION (smal endian in DevicePar.ANAOUT))
        // ---------------------------------------------------
        public class CHANNEL_ANA_OUT_PAR
        {
            /// <summary>
            /// SignalSource should hold an HTCL_ANAOUT_SOURCE value: CHANNEL = 0, GENERATOR = 1.
            /// </summary>
            public byte State;
            public byte Flags;
            public byte SignalSource;
            public byte SignalForm;
            public ushort ReferenceChannel;
            public ushort NumberCycles;
            public uint TimeStartRamp;
            public uint ResidenceTime;
            public uint TimeStopRamp;
            public uint TimeCycleDelay;
            /// <summary>
            /// MeasuringRange and SignalRange each hold two values per channel, so index 0 and
            /// index 1 pair up across the two arrays.
            /// </summary>
            public float[] MeasuringRange = new float[2];
            public float[] SignalRange = new float[2];
        }


        //
        // DISPLAY PARAMETER
        // *****************
        //

        public enum HTCL_DISPLAY_SYMBOL : int
        {
            /// <summary>
            /// The symbol values are ordinal from 0, where NO means no symbol. They are stored per
            /// channel in the DISPLAY_PAR.Symbols bytes.
            /// </summary>
            NO,
            CROSS,
            CIRCLE,
            RECTANGLE,
            RHOMBUS,
            STAR,
            TRIANGLE,
            CIRCLE_FILLED,
            RECTANGLE_FILLED,
            RHOMBUS_FILLED,
        }

        public enum HTCL_DISPLAY_COLOR : int
        {
            /// <summary>
            /// The colours are ordinal 0..8 and are stored per channel in the DISPLAY_PAR.Color
            /// bytes.
            /// </summary>
            BLACK,
            BLUE,
            GREEN,
            CYAN,
            RED,
            MAGENTA,
            BROWN,
            GRAY,
            YELLOW,
        }

        public enum HTCL_DISPLAY_SHOW : int
        {
            TEXT = 0x0000,
            GRAPHIC_FT = 0x0001,
            GRAPHIC_FX = 0x0002,
            PANELS = 0x0003,
            LIST = 0x0004,
        }

        public enum HTCL_DISPLAY_LIST_ELEMENTS : int
        {
            /// <summary>
            /// The members are ordinals, not counts: LIST_4 is 2 and LIST_16 is 5. To get the
            /// element count, map the member name, not its numeric value.
            /// </summary>
            LIST_1,
            LIST_2,
            LIST_4,
            LIST_6,
            LIST_8,
            LIST_16,
        }

        public enum HTCL_DISPAY_PANEL : int
        {
            /// <summary>
            /// As with the list elements, these are ordinals: PANEL_12 is 3 and PANEL_30 is 6.
            /// </summary>
            PANEL_4,
            PANEL_8,
            PANEL_9,
            PANEL_12,
            PANEL_16,
            PANEL_24,
            PANEL_30,   // only for MultiCorder
        }

        public enum HTCL_DISPLAY_POSITIONMODE : int
        {
            //
            // display position is defined by  DISPLAY_CHANNEL_POSITION
            // ********************************************************
            AUTO,

            //
            // display position ---//--- set by application
            // ********************************************
            MANUAL
        }

        //
        // ( = DISPLAY_PAR, DISPLAY_OPTION (Version 1.1.0.7))
        // --------------------------------------------------
        public class DISPLAY_PAR
        {
            /// <summary>
            /// Mode is an int meant to hold HTCL_DISPLAY_SHOW (TEXT = 0 .. LIST = 4).
            /// </summary>
            public int Mode;            // display mode HTCL_DISPLAYMODE (TEXT, GRAGIC_FT,..)
            public byte Note;           // display note 
            public bool kzUseSymbols;
            public bool kzUseColors;
            public bool kzRotation;
            public byte Contrast;

            //
            //  OPTION_VERSION_NEW !!!!!
            //
            public byte NumberDisplays;
            public byte NumberListElements; // one of HTCL_DISPLAY_LIST_ELEMENTS; = NumberDisplays
            public byte PositionMode;       // one of HTCL_DISPLAY_POSITIONMODE
            public short Rate;              // multicorder only: for smal endien DevicePar.DispRate; HTCL_DISPLAY_RATE_BAR, depending HTCL_DISPLAY_PANEL/HTCL_DISPLAY_LIST_ELEMENTS

            /// <summary>
            /// The first index of every array here is 0..5, which matches the device index range
            /// 0..5 of DEVICE.DeviceIndex. The second index, where present, is a channel number
            /// 0..63.
            /// </summary>
            public byte[] xChannel = new byte[6];
            /// <summary>
            /// One ulong per device gives exactly 64 bits, one bit per channel, matching the 64
            /// columns of the arrays below. For example, channel 3 shown means bit (1UL &lt;&lt; 3)
            /// is set.
            /// </summary>
            public ulong[] ChannelBitsDev = new ulong[6];
            public float[,] ScalingMinDev = new float[6, 64];
            public float[,] ScalingMaxDev = new float[6, 64];
            public byte[,] Color = new byte[6, 64];
            public byte[,] Symbols = new byte[6, 64];
            public byte[,] ChannelPosition = new byte[6, 64];
        }
        //
        // end of DISPLAY_PAR
        // ******************
        //

        //
        // MEMORY PARAMETER
        //*****************
        //
        // ( = MEMORYPAR_OPTION )
        // ------------------
        public class MEMORY_PAR
        {
            public int Mode;
            public uint ScanRate100µs;
            public uint MemoryTimeSec;
            public ushort Pretrigger;
            public short TriggerLink;
            /// <summary>
            /// One ulong per device, with one bit per channel 0..63. The same layout is used for
            /// ChannelBitsSlowRate.
            /// </summary>
            public ulong[] ChannelBits = new ulong[6];
            public ulong[] ChannelBitsSlowRate = new ulong[6];
            /// <summary>
            /// Per device and channel, like the other [6, 64] arrays. FactorRate2 holds one value
            /// per device.
            /// </summary>
            public uint[,] ChannelFactorRate2 = new uint[6, 64];
            public ushort[] FactorRate2 = new ushort[6];
            /// <summary>
            /// The trigger arrays have one entry per device index 0..5, so entries at the same
            /// index across TriggerMode, TriggerCondition, TriggerChannel, TriggerValue and
            /// TriggerTime belong together.
            /// </summary>
            public byte[] TriggerMode = new byte[6];
            public byte[] TriggerCondition = new byte[6];
            public short[] TriggerChannel = new short[6];
            public float[] TriggerValue = new float[6];
            public uint[] TriggerTime = new uint[6];
        }

        //
        // end of MEMORY_PAR
        // ******************
        //

        //
        // DEVICE PARAMETER
        // ****************
        //
        // ( = DEVICE_PARAMETER_STRUCT )
        // ---------------------------
        public class DEVICE_PAR
        {
            /// <summary>
            /// Every array has one entry per device index 0..5. A second dimension of 2 is the CAN
            /// port (0 or 1), and a second dimension of 64 or 16 is the channel.
            /// </summary>
            public byte[] Language = new byte[6];
            public ushort[] CodePage = new ushort[6];

            public bool[] HYDROrunFlag = new bool[6];  // 0.1
            public bool[] LoggerFlag = new bool[6];    // 0.1
            public bool[] IsdsFlag = new bool[6];      // 0.1
            /// <summary>
            /// The second index selects CAN port 0 or 1, as in CanTerminationFlag and CanBaudRate.
            /// </summary>
            public bool[,] CanActivFlag = new bool[6, 2]; // 0.1 and can 0, 1
            public bool[] CanPowerFlag = new bool[6];  // 0.1
            public bool[] UnitControlFlag = new bool[6];  // 0.1
            public bool[,] CanTerminationFlag = new bool[6, 2]; // 0.1 and can 0, 1
            public byte[] IsdsUnit = new byte[6];      // 0.1

            //
            // These values shall have un-signed data type
            //
            public ushort[,] CanBaudRate = new ushort[6, 2];    // 0.1 and can 0, 1
            public ushort[] RS232BaudRate = new ushort[6];
            public ushort[] HWFilterMode = new ushort[6];
            /// <summary>
            /// Both AD filter arrays are [6, 64]. The FRQ arrays below are only [6, 16], so
            /// frequency channel indexes must stay below 16.
            /// </summary>
            public ushort[,] AD_HW_Filter = new ushort[6, 64];
            public ushort[,] AD_SW_Filter = new ushort[6, 64];
            public ushort[,] FRQ_MinFilter = new ushort[6, 16];
            public ushort[,] FRQ_GateTime = new ushort[6, 16];

            /// <summary>
            /// The string arrays start as six null entries until they are filled.
            /// </summary>
            public string[] Company = new string[6];
            public byte[] PrinterControl = new byte[6];
            public byte[] PrinterType = new byte[6];
            public byte[] PaperFormat = new byte[6];
            public string[] TcpPassword = new string[6];
            /// <summary>
            /// The addresses are stored as uint, one per device, together with SubnetMask and
            /// GatewayAddress.
            /// </summary>
            public uint[] TcpAddress = new uint[6];
            public string[] TcpStationName = new string[6];
            public uint[] SubnetMask = new uint[6];
            public uint[] GatewayAddress = new uint[6];
        }

        //
        // end of DEVICE_PAR
        // ******************
        //

        //
        //  AD - FILTER
        //
        public enum HTCL_AD_HW_FILTER : int
        {
            INDIVIDUAL = 0,

            // the new filter modes
            DYNAMIC = 0x0001,
            STANDARD = 0x0002,
            DAMPED = 0x0003,
            /// <summary>
            /// NONE is 0x63, decimal 99. It is well away from the mode values 0..3.
            /// </summary>
            NONE = 0x0063,      // 99 not existing
        }

        public enum HTCL_FRQ_FILTER_MINFRQ : int
        {
            /// <summary>
            /// These are ordinals 0..4. The leading underscore is only there because a C# name
            /// cannot start with a digit.
            /// </summary>
            _0P05HZ,
            _0P25HZ,
            _1HZ,
            _10HZ,
            _100HZ,
        }


        //
        // SW FILTER
        //
        public enum HTCL_AD_SW_FILTER : int
        {
            /// <summary>
            /// The software filter values start at 1000, so they never coincide with
            /// HTCL_AD_HW_FILTER values 0..3 or 99.
            /// </summary>
            DYNAMIC = 1000,
            STANDARD = 1001,
            DAMPED = 1002
        }

        //
        // ( = CHANNEL_CANBUS_PARAMETER_STRUCT )
        // ------------------------------------
        // version 0x0000_0008
        public struct CHANNEL_CAN_PAR
        {
            /// <summary>
            /// This is a struct, so assignment and passing it as an argument copy it. Changes to a
            /// copy do not reach the original. Specification should hold an HTCL_CAN_SPEC value.
            /// </summary>
            public byte Specification;
            public byte Timeout;
            public uint ID;
            public byte DataFormat;
            public byte DataOffset;
            public byte DataSize;
            /// <summary>
            /// This should hold an HTCL_CAN_DATAORDER value: 0 means little endian, 1 means big
            /// endian.
            /// </summary>
            public byte DataOrder;      // big/little -endian
            public byte Filter;

            //
            // CANOPEN ONLY
            //
            public byte CanOpenCommand;
            public short CanOpenIndex;

            /// <summary>
            /// This should hold an HTCL_CAN_CALC value. CanValue1/2 and MeasValue1/2 form two
            /// reference pairs, and Offset and Factor are a separate pair.
            /// </summary>
            public byte Calculation;
            public int CanValue1;
            public int CanValue2;
            public float MeasValue1;
            public float MeasValue2;
            public int Offset;
            public float Factor;
            public byte PDODecimal;
            public byte SignedUnsigned; // PDO only; invalid for binary 
            public string SensorName;

            //
            // VERSION_CODE_CHANNEL_CAN_STRUCT = 0x02
            //
            public byte Flag;           // see CHANNEL_FLAG_...
        }


        //*********************************************************************************

        #region struct device, HTCL_CAN_SPEC, HTCL_CAN_FILTER, HTCL_DEVICE_AUTO_FLAG

        [Flags]
        public enum SpecialFunction32 : uint
        {
            /// <summary>
            /// The low eight bits form one value rather than separate flags, so read it as
            /// (uint)(mask &amp; LicenceMask), which gives 0..255. RecordMaximum100Hz is the first
            /// real single-bit flag above it.
            /// </summary>
            LicenceMask = 0x0000_00FF,
            RecordMaximum100Hz = 0x0000_0100,

        }

        /// <summary>
        /// This is a value type, so a copy of DEVICE does not follow later changes to the source.
        /// </summary>
        public struct DEVICE
        {
            ///<summary>
            /// validation flag
            /// =1 device is going online
            /// =0 not connected anymore
            /// <summary>
            public short kzValid;

            ///<summary>
            /// device index for multiple measuring system
            /// 0..5 
            /// <summary>
            public short DeviceIndex;

            ///<summary>
            /// device name
            /// Examples: Multicorder, Paperless Recorder
            /// <summary>
            public byte Name1;
            public byte Name2;
            public byte Name3;
            public byte Name4;
            public byte Name5;
            public byte Name6;
            public byte Name7;
            public byte Name8;
            public byte Name9;
            public byte Name10;
            public byte Name11;
            public byte Name12;
            public byte Name13;
            public byte Name14;
            public byte Name15;
            public byte Name16;
            public byte Name17;
            public byte Name18;
            public byte Name19;
            public byte Name20;
            public byte Name21;
            public byte Name22;
            public byte Name23;
            public byte Name24;
            public byte Name25;
            public byte Name26;
            public byte Name27;
            public byte Name28;
            public byte Name29;
            public byte Name30;
            public byte Name31;


            public SpecialFunction SpecialFunctionMask;
            ///<summary>
            /// device type number
            /// Examples: MC6070, Paperless Recorder
            /// <summary>
            public ushort Type;
            public ushort SubType;

            ///<summary>
            /// serial number of the device
            /// <summary>
            public uint SerialNo;

            ///<summary>
            ///  version of the device
            ///  Example: 3.130
            /// <summary>
            public byte VersionsLetter;
            public byte VersionsNo;

            ///<summary>
            ///  memory size of the device in kBytes
            /// <summary>
            public ushort MaxMem;

            ///<summary>
            /// receive buffer size
            ///  Examples: 8192, USB: 65536, TCP: 16348, if device communicates via TCP/IP
            /// <summary>
            public ushort SizeReceiveBuf;

            ///<summary>
            /// send buffer size; 2048 Bits/ = 512 Byte 
            ///  Examples: 8192, USB: 65536,  if device communicates via TCP/IP
            /// <summary>
            public ushort SizeSendBuf;

            ///<summary>
            /// number of AD channels
            /// <summary>
            public byte ADchannels;

            ///<summary>
            /// number of frequency channels
            /// <summary>
            public byte FRQchannels;

            ///<summary>
            /// number of digital in and out channels
            /// <summary>
            public byte DIOchannels;

            ///<summary>
            /// number of special channels
            /// <summary>   
            public byte SPECchannels;

            ///<summary>
            /// number of analog output channels
            /// <summary>   
            public byte AAchannels;

            ///<summary>
            /// minimum firmware revision for RS232
            /// <summary>   
            public byte RS232Min;

            ///<summary>
            /// minimum firmware revision for USB
            /// <summary>   
            public byte USBMin;

            ///<summary>
            /// code page = 850
            /// <summary>   
            public ushort CodePage;

            /// <summary>
            /// HWVersion and ReservedForLater are two bytes placed before the 32-bit SupportMask.
            /// </summary>
            public byte HWVersion;
            public byte ReservedForLater;

            public uint SupportMask;
        }

        //------------------------------------------------------------
        // device bus interface & channel recognition
        //

        public enum HTCL_CAN_SPEC : int
        {
            /// <summary>
            /// CAN_20A is 0 and CAN_20B is 1. This matches the 11-bit/29-bit identifier split named
            /// in ERR_CANPAR_SPEC.
            /// </summary>
            CAN_20A,
            CAN_20B
        }
        //---------------------------------------------
        public enum HTCL_CAN_FILTER : int
        {
            FILTER_NO,
            FILTER_CMD,
            FILTER_IDX,
            FILTER_CMD_IDX
        }

        //
        // setting of the LED's on the front and rear panel of the multicorder
        // ===================================================================
        //
        public enum HTCL_DEVICE_AUTO_FLAG : int
        {
            /// <summary>
            /// These are bit values (1 and 2), so both modes can be combined in one int.
            /// </summary>
            HYDRORUN_MODE = 0x00000001,
            LOGGER_MODE = 0x00000002
        }

        #endregion


        //*********************************************************************************
        //*********************************************************************************


        //
        // possible return values for setting device mode
        // ==============================================
        //
        public enum HTCL_DEVICE_MODE : int
        {
            STANDARD,
            BLACKBOX
        }

        public enum HTCL_EXTPOWER_STATE : int
        {
            NO,
            MIN_FOR_OPERATION,
            MIN_FOR_ALL_SENSORS,
            MAX,
        }





        #region Enums
        public enum HTCL_CAN_VALTYPE : int
        {
            /// <summary>
            /// SIGNED is 0 and UNSIGNED is 1, for use with the CHANNEL_CAN_PAR.SignedUnsigned byte.
            /// </summary>
            SIGNED,
            UNSIGNED
        }

        public enum HTCL_CALCMETHOD : int
        {
            /// <summary>
            /// The calculation methods are ordinals, so UNDEFINED is 0. Inserting a member shifts
            /// every later method number.
            /// </summary>
            UNDEFINED,
            CALIB,
            LINEARISATION,
            CH1minusCH2,
            CH3minusCH4,
            CH5minusCH6,
            CH7minusCH8,
            AD1_DT,         // difference to previous value (last value - actual value)
            F1_DT,          // difference to previous value (last value - actual value), frequency
            POWER,
            FORMULA,
            CANBUS,
            MULTIMETER,
            CALC1_DT,       // Different = Kanal (letzter Messwert - aktueller Messwert)
            VISCOSITY,      // viskosität aus drehmoment, drehzahl
            F1minusF2,      // Kanal1 Frequenz - Kanal2 Frequenz
            ADD,            // Kanal1 + Kanal2
            SUB,            // Kanal1 - Kanal2
            MUL,            // Kanal1 * Kanal2
            DIV,            // Kanal1 / Kanal2
            DIFF,
            CH1plusCH2,
            CH5plusCH6,
            POWER_DP,       // pressure difference * volumenstrom = power
            CH1minusCH3,
            CH1minusCH4,
            CH2minusCH3,
            CH4minusCH5,
            F2_DT, //     5021    Frequenz (Differenz zum vorherigem Messwert, multipliziert mit letztem Messwert.

            /// <summary>
            /// Kanal2 + Kanal3 
            /// </summary>
            Ch2plusCh3, // 5024

            MULTIXTEND,
        }


        public enum HTCL_CANBAUD : int
        {
            /// <summary>
            /// The members are ordinals, not rates: _125KB is 7 and _1MB is 11.
            /// </summary>
            _10KB,
            _20KB,
            _25KB,
            _50KB,
            _75KB,
            _100KB,
            _111KB,
            _125KB,
            _200KB,
            _250KB,
            _500KB,
            _1MB
        }



        #region  accessabel via the channel descriptions
        public enum HTCL_CAN_CALC : int
        {
            CALC_REFLIST,
            CALC_OFSFACT,
            CALC_RANGE
        }

        public enum HTCL_CAN_DATAORDER : int
        {
            LITTLE_ENDIAN,
            BIG_ENDIAN
        }

        public enum HTCL_CAN_FORMAT : int
        {
            /// <summary>
            /// Numbering starts at 1, so a format value of 0 matches no member. A default
            /// CHANNEL_CAN_PAR.DataFormat is 0.
            /// </summary>
            TEXT = 1,
            BINARY_BYTE,
            BINARY_BIT,
            BINARY_PDO,
            BINARY_FLOAT,
            BINARY_ORIGINAL,
            CAN_OPEN,
        }

        #endregion



        #endregion


        private static int _Language = 2;
    }
