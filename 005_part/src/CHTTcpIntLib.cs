/*
 * Drives up to 16 instruments over TCP through three native libraries called by P/Invoke, keeping
 * one TcpIntCon slot per connection index in stcTcpIntCon. Connect allocates a slot's buffers and
 * must come first; SetDeviceType stores the type that later methods use to pick command layouts. A
 * typical public call claims the slot's kzLibFunctionActive flag via _ThreadSynchronisation, sends
 * an ASCII command through SendAndWaitOnAnswer (Send, polled Receive into ReceiveBuffer, ping
 * check on silence), hands ReceiveBuffer to a HT_DeviceLib analyzer and clears the flag before
 * returning. Online, measuring and transfer threads share those flags and buffers with foreground
 * calls.
 */
#define TRACE
using System;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Diagnostics;
//#####################################################################################################

public class CHTTcpIntLib
{
    /// <summary>
    /// One slot per connection index. DevIdx arguments index this array directly, so 0 to 15 are
    /// valid and other values throw IndexOutOfRangeException. TcpIntCon is a struct, so a write
    /// like stcTcpIntCon[i].flag = x changes the array element in place, while a copy taken into a
    /// local variable would be detached from it. Reference fields stay null until Connect runs
    /// InitTcpIntStruct for that index.
    /// </summary>
    public TcpIntCon[] stcTcpIntCon = new TcpIntCon[(int)HTCL_TCP_CONSTANTS.MAX_CONNECTIONS];
    /// <summary>
    /// Bit set of DEBUGMASK values. Each Trace.Write in this class is gated on one bit, and
    /// SetDebugMask forwards the same value to HT_DeviceLib.
    /// </summary>
    private int DebugMask = 0;
    /// <summary>
    /// One lock shared by all slots. Only the test-and-set in TryEnterLibFunction takes it, which
    /// makes claiming kzLibFunctionActive atomic between threads.
    /// </summary>
    private readonly object _libFunctionLock = new object();

    //######################################################################################
    // Funktionsdeklaration der DLL externe Funktionen
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDebugMask(int Mask);
    /// <summary>
    /// Called only from SetDeviceType, which also keeps the type in the slot so managed code can
    /// choose per-type command bytes.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetInstrumentType(short DevIdx, ushort Type);
    /// <summary>
    /// Where this class calls the Analyze* imports, it passes a pointer pinned with fixed on the
    /// slot's ReceiveBuffer and the reply length that SendAndWaitOnAnswer returned, cast to short.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeCommand_K(short DevIdx, byte* pBuf, short len);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeCommand_MI0K(short DevIdx, short OnlIdx, byte* pBuf, short len);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeCommand_PKR(short DevIdx, short OnlIdx, short KanalIdx, byte* pBuf, short len);
    /// <summary>
    /// DetectAllChannels sends one PKR request for every channel index below this count.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMaxChannels(short DevIdx);
    /// <summary>
    /// DetectOnlineChannelKonfiguration calls this again on every loop test, so the count is read
    /// fresh each pass.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetNumberOnlineChannel(short DevIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetOnlineChannelNumber(short DevIdx, short ChannelIndex, byte* pBuf);
    /// <summary>
    /// A negative return makes DetectOnlineChannelKonfiguration skip that online index; otherwise
    /// the value is the channel number placed in the MI or PKR request.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_OnlIdx2ChnIdx(short OnlineIndex);
    /// <summary>
    /// StartOnlineMode calls this after channel detection. Any non-zero return is passed back to
    /// the caller, and no command is sent and no thread is started.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StartOnlineMode(short DevIdx, UInt64 ChannelMask, UInt32 ScanRateMS, UInt32 Records);
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StopOnlineMode(short DevIdx);
    /// <summary>
    /// StartMeasuring passes its single mask as Mask1 and zero for the other five.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StartMeasuring(UInt64 Mask1, UInt64 Mask2, UInt64 Mask3, UInt64 Mask4, UInt64 Mask5, UInt64 Mask6);
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SuspendMeasuring();
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ResumeMeasuring(bool kz);
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StopMeasuring();
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ResetPointerMeasuring();
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeCommand_MQnr(short DevIdx, short MemoryIndex, byte* pBuf, short len);

    /// <summary>
    /// Both *_Required imports are compared with 1 in DetectSeriesParameter. A return of 1 makes it
    /// send the MU or MI request; any other value skips that request.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_Command_MU_Required(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_Analyze_Command_MU(byte* pBuf, short len);
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_Command_MI_Required(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_Analyze_Command_MIKk(short DevIdx, short MemoryIndex, short ChnIdx, byte* pBuf, short len);

    /// <summary>
    /// StartOnlineMode passes a pinned 50-byte array and sends as many of its bytes as this
    /// returns. A return of zero or less ends StartOnlineMode with ERR_COMMUNICATION_TCP.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetCommandToSend(byte* pBuf);


    /// <summary>
    /// OnlineMode hands each de-stuffed block here and stops its receive loop when the return value
    /// is 1.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_ThrowOnlineBuffer(byte* pBuf, short len);
    /// <summary>
    /// The transfer threads pin a char[] built from FileName plus a terminating '\0', so the path
    /// arrives as null-terminated UTF-16.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_OpenMwfForFileTransfer(short MemIdx, char* FileName);
    /// <summary>
    /// TransferRecords passes the number of records in the block as len, not the byte count of the
    /// reply.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_ThrowTransferBuffer(byte* pBuf, short len);
    /// <summary>
    /// TransferMwfFile reports the entry index, the bytes written so far and the file size after
    /// each chunk. It reports (SlctIndex, 0, 0) once, after the entry loop ends.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_InformFileTransferState(short Idx, int Offset, int FileSize);
    /// <summary>
    /// TransferRecords passes a 10-byte array and sends as many bytes as the return value gives.
    /// Record is one-based because it is passed as _IstRecords + 1.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CreateTransferCommand(byte* pBuf, short MemIdx, uint Record, short number);
    /// <summary>
    /// These three getters supply the record size, the total record count and the records per
    /// request. TransferRecords uses them to size its blocks and to check reply lengths.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMessungSollRecSize();
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetAnzahlSaetzeProTransfer();
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMessungSollRecords();

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CloseMwfForFileTransfer();

    /// <summary>
    /// SeriesToMwf passes 1, and MultiSeriesToMwf passes the number of entries before the zero
    /// terminator. The return of this call becomes the return value of those two methods.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetAnzTransferMWF(short anz);


    /// <summary>
    /// The If_Support_Command_* imports return an int that callers compare with 1 or 0. The
    /// IfSupportCommand_* imports further down return a one-byte bool instead.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_If_Support_Command_MI(short DevIdx);


    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_If_Support_Command_PKR(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_If_Support_Command_AKA(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_Analyze_Command_AKA(short DevIdx, byte* pBuf, short len);
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_If_Support_Command_AKV(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_Analyze_Command_AKV(short DevIdx, byte* pBuf, short len);

    /// <summary>
    /// TransferSeries and TransferMwfFile clear this list once per run and then store one result
    /// code per MemSlct position.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ClearTransferErrorList();
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetTransferErrorListMember(short MemIdx, int ErrorCode);
    /// <summary>
    /// ErrorCounter receives MeasuringResponseError, the number of consecutive failed measuring
    /// cycles, which is capped at 10.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_ThrowMeasuringMinBuffer(byte* pBuf, short len, short ErrorCounter);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_ThrowMeasuringMaxBuffer(byte* pBuf, short len, short ErrorCounter);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_ThrowMeasuringActBuffer(byte* pBuf, short len, short ErrorCounter);
    /// <summary>
    /// MarshalAs I1 reads the native return as a single byte; without it the marshaller would read
    /// a 4-byte Win32 BOOL.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    [return: MarshalAsAttribute(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_Z(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    [return: MarshalAsAttribute(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGE(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    [return: MarshalAsAttribute(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGX(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    [return: MarshalAsAttribute(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGM(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    [return: MarshalAsAttribute(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGW(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    [return: MarshalAsAttribute(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGMqm(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    [return: MarshalAsAttribute(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_SetDeviceLoggerMode(short DevIdx, ushort Mode);
    /// <summary>
    /// The import writes the memory parameter block at p and returns its length.
    /// WriteMemoryParameter sends that length plus the 3-byte PSW header.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_BuildMemoryStructForInstrument(short DevIdx, byte* p);
    /// <summary>
    /// DeleteMemory passes a 10-byte array and sends the built command only when the return is
    /// positive.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_BuildCommandDeleteMemory(short DevIdx, byte* p, short Mode, ushort MemIdx);
    /// <summary>
    /// GetDevicePowerState pins its two ref arguments and passes them here as output pointers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_AP(short DevIdx, byte* pBuf, short len, short* BatteryState, short* ExtPowerState);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_Z(short DevIdx, byte* rBuf);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PGER(short DevIdx, byte* rBuf);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PGR(short DevIdx, byte* rBuf);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PGXR(short DevIdx, byte* rBuf);
    /// <summary>
    /// ReadProjectParameter calls this with Type 'H' for the header and 'K' for channel blocks
    /// (Offset 0 for the first twelve channels, 1 for the rest). It uses 'L' for the parameter
    /// blocks.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PPR(short DevIdx, short PrjIdx, byte* rBuf, byte Type, short Offset);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PSR(short DevIdx, byte* rBuf);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_BuildDeviceStructForInstrument(short DevIdx, byte* rBuf);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_BuildStructForCommand_PGEW(short DevIdx, byte* rBuf);
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_BuildXPortStructForInstrument(short DevIdx, byte* rBuf);
    /// <summary>
    /// WriteDeviceParameter sends the low byte of this value after PGM. A negative return is passed
    /// back unchanged.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceLoggerMode(short DevIdx);
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetProjectState(short DevIdx, short PrjIdx);
    /// <summary>
    /// WriteProjectParameter and DeleteProject use the return as the number of bytes placed in the
    /// buffer. Both treat a negative return as an error and return it.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_BuildProjectStructureForInstrument(short DevIdx, short PrjIdx, byte* rBuf, byte Type, UInt16 Offset);
    /// <summary>
    /// State uses HTCL_MEMORY_STATE numbers. The transfer code passes 4 while running, then 5 when
    /// complete or 7 when incomplete, and sets Flag on that final call; StartMemory passes 1.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryStatus(short DevIdx, short State, short Progress, bool Flag);
    /// <summary>
    /// GetMemoryStatus reads State and Progress from here while a transfer thread is running or
    /// after one has finished.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemoryStatus(short DevIdx, short* Mode, short* Status);

    /// <summary>
    /// TransferMwfFile writes each received chunk with HTMWF_WriteDataBlock at its file offset and
    /// calls CloseCreateSimple once per entry. A non-zero WriteDataBlock return ends the transfer
    /// thread.
    /// </summary>
    [DllImport(HT_MWFLIB)]
    public static extern int HTMWF_CloseCreateSimple();
    [DllImport(HT_MWFLIB)]
    public unsafe static extern int HTMWF_WriteDataBlock(byte* rBuf, UInt32 Offset, UInt16 Bytes);


    /// <summary>
    /// Connect passes the IP address and password as pinned, null-terminated UTF-16 char arrays, or
    /// a null pointer for an empty password. Connect treats a return of 0 as connected.
    /// </summary>
    [DllImport(HT_TCPINTLIB)]
    public unsafe static extern Int64 HT_TCPintLib_OpenInterface(Int16 DevIdx, char* IpAdresse, Int16 Port, char* Password);
    /// <summary>
    /// Send passes message code 0 and counts the call as successful only when the return equals the
    /// byte count.
    /// </summary>
    [DllImport(HT_TCPINTLIB)]
    public unsafe static extern Int64 HT_TCPintLib_Senden(Int32 DevIdx, byte MsgCode, char* SendeBuffer, Int32 anzahl);
    /// <summary>
    /// No length is passed, so every caller pins a 20000-byte buffer. Receive treats -5 as an empty
    /// non-blocking read and any other negative value as nothing received.
    /// </summary>
    [DllImport(HT_TCPINTLIB)]
    public unsafe static extern Int64 HT_TCPintLib_Empfangen(Int32 DevIdx, char* pReceive);
    /// <summary>
    /// Disconnect calls this inside try/catch and ignores its return value.
    /// </summary>
    [DllImport(HT_TCPINTLIB)]
    public static extern Int64 HT_TCPintLib_Reset(Int32 DevIdx);

    /// <summary>
    /// Size in bytes of one channel block in the project layout. ReadProjectParameter and
    /// WriteProjectParameter stop with ERR_DATA_FORMAT_ANSWER when it is negative.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelSize(short DevIdx);


    //########################################

    // Konstantenliste

    public enum Konstanten : byte
    {
        /// <summary>
        /// OnlineMode collapses doubled DLE bytes and strips DLE-ETX sequences, together with
        /// neighbouring bytes, before passing data on.
        /// </summary>
        DLE = 0x10,
        ETX = 0x03,
        ACK = 0x06,
    }
    /// <summary>
    /// Cast to long, every error code lies at or above 0xE0000000 and so is positive. Callers that
    /// may get back either a byte count or a code test result &gt; (long)ERROR to spot a code.
    /// Methods that cast with unchecked((int)...) return the negative 32-bit form instead;
    /// ERR_COMMUNICATION, for example, becomes -536870847.
    /// </summary>
    public enum HTCLCodes : UInt64 // programmweit einheitlich, UI16 !=  enum code
    {
        /// <summary>
        /// YES and NO reuse 1 and 0, the values of SERIES_IS_SELECTED and SUCCESS. GetDeviceMode
        /// returns them through the same long result.
        /// </summary>
        YES = 1,
        NO = 0,
        SUCCESS = 0x00000000,
        SERIES_IS_SELECTED = 0x00000001,
        TRANSFER_SERIES_IS_CANCELED = 0x00000002,
        UPDATE_SWITCH_OFF_INSTRUMENT = 0x00000003,
        UPDATE_SWITCH_OFF_ON_INSTRUMENT = 0x00000004,

        ERROR = 0xE0000000,
        ERR_BUFFER_SIZE = 0xE0000001,
        ERR_INVALID_DEVINDEX = 0xE0000002,
        ERR_LIB_OPEN = 0xE0000003,
        ERR_LIB_CLOSE = 0xE0000004,   // Fehler beim Schliessen der Kommunikation
        ERR_USB_INIT = 0xE0000005,   // Fehler beim Initialisieren des USB-Treibers
        ERR_COM_INIT = 0xE0000006,   // Fehler beim Initialisieren der RS232-Schnittstelle
        ERR_INVALID_PARAMETER = 0xE0000008,
        ERR_IP_ADR = 0xE0000009,
        ERR_INVALID_PASSWORD = 0xE0000010,
        ERR_CONNECT = 0xE0000011,
        ERR_NO_DEVICE = 0xE0000012,
        ERR_DEVINDEX = 0xE0000013,

        ERR_DISCONNECT_AUTO = 0xE0000014,  // auto disconnect is done
        ERR_DEVICE_BUSY = 0xE0000015,  // new connection while old isn't close
        ERR_DEVICE_NOT_SUPPORTED = 0xE0000016,  // device (type, version) isn't supported
        ERR_DEVICE_PARA_UNKNOWN = 0xE0000017,  // parameter definition isn't available
        ERR_BLACKBOX_MODE = 0xE0000018,
        ERR_STANDARD_MODE = 0xE0000019,

        ERR_ONLINE_RATE = 0xE0000021,   // Online: geforderte Aktualisierungsrate zu klein
        ERR_ONLINE_CHN = 0xE0000022,   // Online: ungültige Kanal-Nummer
        ERR_ONLINE_NO_VALUE = 0xE0000023,

        ERR_ONLINE_ACTIVE = 0xE0000024,   // Online-Modus aktiv
        ERR_ONLINE_EVT_PAR = 0xE0000025,   // ungültige Parameter
        ERR_ONLINE_PAR = 0xE0000026,   // ungültige Parameter
        ERR_ONLINE_RECORDS = 0xE0000027,   // ungültige Parameter
        ERR_ONLINE_STOPPED = 0xE0000028,
        ERR_VALUES_MISSED = 0xE0000029,   // Onlinewerte wurden verworfen
        ERR_VALUES_OVERFLOW_BUFFER = 0xE000002A,
        ERR_MEASURING_ALREADY_ACTIVE = 0xE000002B,
        ERR_SERIE_SELECT = 0xE0000031,   // ungültige Archivnummer
        ERR_SERIE_EMPTY = 0xE0000032,   // auf angegebener Archivnummer liegt kein Archiv
        ERR_SERIE_RECNUMBER = 0xE0000033,
        ERR_SERIE_RECORDS = 0xE0000034,
        ERR_SERIE_NOT_SUPPORTED = 0xE0000035,   // Archiv-Version wird nicht unterstützt
        ERR_SERIE_PARA_UNKNOWN = 0xE0000036,   // Archiv-Parameterdefinition wird nicht unterstützt
        ERR_SERIE_BLOCKSIZE = 0xE0000037,
        ERR_SERIE_LOADPROCESS = 0xE0000038,
        ERR_SERIE_TRANSFERPROCESS = 0xE0000039,
        ERR_SERIE_DAMAGED = 0xE000003A,
        ERR_FORMAT_DIR = 0xE000003B,
        ERR_FORMAT_NAME = 0xE000003C,

        ERR_COMMUNICATION_CHANNEL = 0xE0000040,
        ERR_COMMUNICATION = 0xE0000041,   // ungültige Kommunikationsprozedur
        ERR_PARAMETER = 0xE0000042,   // ungültiger Parameter in einem Kommunikations-Protokoll
        ERR_FUNCTION_INVALID = 0xE0000043,
        ERR_FUNCTION_REJECTED = 0xE0000044,
        ERR_LIB_TIMEOUT = 0xE0000045,   // Antwortzeitfehler
        ERR_COMMUNICATION_TCP = 0xE0000046,   // Antwortzeitfehler über TCP/IP Verbindung
        ERR_COMMUNICATION_DEVICE_REMOVED = 0xE0000047,
        ERR_COMMUNICATION_MEMORY_IS_RUNNING = 0xE0000048,
        ERR_DEVICE_RESPONSE = 0xE0000049,
        ERR_FUNCTION_REJECTED_ISDS = 0xE000004A,
        ERR_FUNCTION_INVALID_FOR_CHANNEL = 0xE000004B,
        ERR_SET_BLACKBOXMODE = 0xE000004C,

        ERR_FIRMWARE = 0xE000004D,
        ERR_DATA_FORMAT_ANSWER = 0xE000004E,

        ERR_CHNPAR_TYPE = 0xE0000050,   // Kanalparameter - ChannelType
        ERR_CHNPAR_VARIABLE = 0xE0000051,   // Kanalparameter - Variable
        ERR_CHNPAR_UNIT = 0xE0000052,   // Kanalparameter - Unit
        ERR_CHNPAR_SENSORTYPE = 0xE0000053,   // Kanalparameter - SensorType
        ERR_CHNPAR_SIGNALTYPE = 0xE0000054,   // Kanalparameter - SignalType
        ERR_CHNPAR_MEASMETHOD = 0xE0000055,   // Kanalparameter - MeasurementMethot
        ERR_CHNPAR_CALVALUE = 0xE0000056,   // Kanalparameter - CalculationValue
        ERR_CHNPAR_LINTAB = 0xE0000057,   // Kanalparameter - Linearizationtable
        ERR_CHNPAR_UNKNOWN = 0xE0000058,   // unbekannter Fehler beim Initialisieren
        ERR_CHN_CANPAR_MISSING = 0xE0000059,   // Parametrierung fehlerhaft
        ERR_CHN_CANPAR_INVALID = 0xE000005A,
        ERR_CHN_LINTAB = 0xE000005B,   // Linearisierungstabelle
        ERR_CHNPAR_VAR_UNIT = 0xE000005C,
        ERR_CHNPAR_CALC_TIMEOUT = 0xE000005D,
        ERR_CHNPAR_CALC_FORMULA = 0xE000005E,
        ERR_CHNPAR_SET = 0xE000005F,

        ERR_CANPAR_ID = 0xE0000060,   // CAN parameter - identifier
        ERR_CANPAR_CALC = 0xE0000061,   // CAN parameter - calculation time
        ERR_CANPAR_SPEC = 0xE0000062,   // CAN parameter - conflict between message identifier
        ERR_CANPAR_DATATYPE = 0xE0000063,   // CAN parameter - datatype
        ERR_CANPAR_DATASIZE = 0xE0000064,   // CAN parameter - datasize (calculated)
        ERR_CANPAR_DATAOFS = 0xE0000065,   // CAN parameter - data offset
        ERR_CANPAR_DATAORDER = 0xE0000066,   // CAN parameter - data order
        ERR_CANPAR_MASK = 0xE0000067,   // CAN parameter - mask bitset
        ERR_CANPAR_CANVAL = 0xE0000068,   // CAN parameter - Can-values for measured value calculation
        ERR_CANPAR_MEASVAL = 0xE0000069,   // CAN parameter - measured values for can value calculation
        ERR_CANPAR_NAME = 0xE000006A,   // CAN parameter - values name
        ERR_CANPAR_SET = 0xE000006F,   // Fehler bei Parameter-Parametrierung
        ERR_MEMPAR_CHNMASK = 0xE0000071,
        ERR_MEMPAR_SCANRATE = 0xE0000072,
        ERR_MEMPAR_TIME = 0xE0000073,
        ERR_MEMPAR_SIZE = 0xE0000074,
        ERR_MEMPAR_PRETRIGGER = 0xE0000075,
        ERR_MEMPAR_TRIGLINK = 0xE0000076,
        ERR_MEMPAR_TRIGCHN = 0xE0000077,
        ERR_MEMPAR_TRIGCOND = 0xE0000078,
        ERR_MEMPAR_TRIGVAL = 0xE0000079,
        ERR_MEMPAR_TRIGSTATUS = 0xE000007A,
        ERR_MEMPAR_TRIGTIME = 0xE000007B,
        ERR_MEMPAR_SET = 0xE000007E,
        ERR_CHANNEL_NOT_AVAILABLE = 0xE000007F,
        ERR_FILTER_MINFRQ = 0xE0000081,
        ERR_FILTER_GATETIME = 0xE0000082,
        ERR_FILTER_AVERAGE = 0xE0000083,
        ERR_FILTER_HW = 0xE0000084,
        ERR_FILTER_SET = 0xE000008F,
        ERR_MEM_START = 0xE0000091,
        ERR_NO_TRIGGER_KEY = 0xE0000092,
        ERR_MEM_DEL = 0xE0000093,
        ERR_MEM_START_MEMPAR = 0xE0000094,
        ERR_DIOPAR_MODE = 0xE00000A0,   // digital Parameter - mode
        ERR_DIOPAR_CHANNEL = 0xE00000A1,   // digital Parameter - channel
        ERR_DIOPAR_CONDITION = 0xE00000A2,   // digital Parameter - condition
        ERR_DIOPAR_VALUE = 0xE00000A3,   // digital Parameter - value
        ERR_DISPLAYPAR_RATE = 0xE00000B0,
        ERR_SCALING_VALUE = 0xE00000B1,
        ERR_DISPLAYPAR_CHANNEL = 0xE00000B2,
        ERR_DISPLAYPAR_NOT_MANAGED = 0xE00000B3,
        ERR_DEVICEPAR_LANGUAGE = 0xE00000C0,
        ERR_DEVICEPAR_COMPANY = 0xE00000C1,
        ERR_DEVICEPAR_PASSWORD = 0xE00000C2,
        ERR_DEVICEPAR_INVALID = 0xE00000C3,
        ERR_SET_DATE_AND_TIME = 0xE00000C4,

        ERR_DEVICEPAR_PRINTER = 0xE00000C5,
        ERR_DEVICEPAR_STATION_NAME = 0xE00000C6,

        ERR_UPDATE_FILE_ACCESS = 0xE00000D0,
        ERR_UPDATE_BIND_BUFFER = 0xE00000D1,
        ERR_UPDATE_FILE_READ = 0xE00000D2,
        ERR_UPDATE_INVALID_FILE = 0xE00000D3,
        ERR_UPDATE_NOT_SUPPORTED = 0xE00000D4,
        ERR_UPDATE_OLD_FILE = 0xE00000D5,
        ERR_UPDATE_NO_PROCESS = 0xE00000D6,
        ERR_CANCEL_UPDATE = 0xE00000D7,
        ERR_UPDATE_IS_ALREADY_RUNNING = 0xE00000D8,
        ERR_UPDATE_VERIFY = 0xE00000D9,
        ERR_UPDATE_HW_FIRMWARE_MISMATCH = 0xE00000DA,
        ERR_UPDATE_PRELOADFILE_ACCESS = 0xE00000DB,
        ERR_UPDATE_MONITORFILE_ACCESS = 0xE00000DC,
        ERR_UPDATE_PRELOADFILE_READ = 0xE00000DD,
        ERR_UPDATE_MONITORFILE_READ = 0xE00000DE,
        ERR_UPDATE_PRELOADFILE_DIRECTORY = 0xE00000DF,
        ERR_UPDATE_RESPONSE = 0xE00000E0,
        ERR_UPDATE_MISSING_PREPARE = 0xE00000E1,
        ERR_UPDATE_STOP_ARM = 0xE00000E2,
        ERR_UPDATE_BOOTFILE_ACCESS = 0xE00000E3,
        ERR_UPDATE_SUBTYPE_NOT_AVAILABLE = 0xE00000E4,
        ERR_UPDATE_THREAD_IS_STILL_RUNNING = 0xE00000E5,
        ERR_FORMAT_MEMORYCARD = 0xE00000EF,

        ERR_START_MEASURING_NUMBER_MULTIBOX = 0xE00000F0,
        ERR_START_MEASURING_PARAMETER = 0xE00000F1,
        ERR_MEASURING_SUSPEND = 0xE00000F2,
        ERR_MEASURING_STOP = 0xE00000F3,
        ERR_MEASURING_NOT_ACTIVE = 0xE00000F4,

        ERR_INVALID_CHANNEL_INDEX = 0xE0000100,
        ERR_CHNPAR_NAME = 0xE0000101,
        ERR_CHNPAR_FILTER = 0xE0000102,
        ERR_CHNPAR_CALC_REFCHANNEL = 0xE0000103,
        ERR_CHNPAR_STRUCT_VERSION = 0xE0000104,

        ERR_START_MEMORY = 0xE0000110,   // Fehler beim Starten des Speicherbetriebs
        ERR_STOP_MEMORY = 0xE0000111,   // Fehler beim Stoppen des Speicherbetriebs
        ERR_DELETE_MEMORY = 0xE0000112,
        ERR_MEMORY_TRANSFER_START = 0xE0000113,   // Fehler beim Starten des Archivtransfers
        ERR_MEMORY_TRANSFER_IS_RUNNING = 0xE0000114,
        ERR_START_MEMORY_NUMBER_CHANNELS = 0xE0000115,
        ERR_MEMORY_FULL = 0xE0000116,
        ERR_MEMORY_TRIGGERMODE = 0xE0000117,
        ERR_MEMORY_TRIGGERKEY = 0xE0000118,
        ERR_MISSING_PREPARE_MEMSTART = 0xE0000119,
        ERR_START_MEMORY_MULTIBOX = 0xE000011A,
        ERR_START_MEMORY_MULTIBOX_MEASURING = 0xE000011B,
        ERR_START_MEMORY_CHANNELS = 0xE000011C,
        ERR_START_MEMORY_ALREADY_STARTED = 0xE000011D,
        ERR_MEMORY_FOR_TRANSFER_NOT_AVAILABLE = 0xE000011E,
        ERR_MEMORY_FUNCTION_BLOCKED = 0xE000011F,
        ERR_MEMORY_TRIGGERMODE2 = 0xE0000120,
        ERR_START_MEMORY_NUMBER_CHANNELS_PER_DEVICE = 0xE0000121,

        ERR_PROJECTNAME = 0xE0000130,
        ERR_PROJECTINDEX = 0xE0000131,  // falscher Projektindex
        ERR_SIZE_PROJECTNAME = 0xE0000132,
        ERR_PROJECT_NOT_AVAILABLE = 0xE0000133,
        ERR_PASSWORD_WRONG = 0xE0000140,
        ERR_BLOCKMASK_INVALID = 0xE0000141,
        ERR_FUNCTION_REJECTED_CONFLICT_SW_FILTER = 0xE0000150,
        ERR_FUNCTION_REJECTED_CONFLICT_HW_FILTER = 0xE0000151,
        ERR_FUNCTION_REJECTED_MEMORY_ACTIVE_IN_INSTRUMENT = 0xE0000152,

        ERR_CAN_CHANNEL_NOT_PREPARED = 0xE0000160,
        ERR_CAN_CONFLICT_IDENTIFIER_SPEC = 0xE0000161,
        ERR_CAN_NODE_ID_INVALID = 0xE0000162,
        ERR_CAN_TRACE_FILE = 0xE0000163,
        ERR_CAN_TRACE_FILE_STRUCTURE = 0xE0000164,
        ERR_CAN_TRACE_MSG_DATALENGTH = 0xE0000165,
        ERR_CAN_NUMBER_MESSAGES = 0xE0000166,
        ERR_CAN_MESSAGE_NOT_DONE = 0xE0000167,
        ERR_CAN_THREAD_STILL_ACTIVE = 0xE0000168,
        ERR_CAN_RX_MSG = 0xE0000169,
        ERR_CAN_DBG_MSG = 0xE000016A,

        ERR_START_LAN = 0xE0000170,
        ERR_START_CANOPEN = 0xE0000171,

        ERR_COMMUNICATION_TCPIP = 0xE0000180,   //Timeout

        ERR_UNKNOWN_INSTRUMENT = 0xE0000200,
        ERR_THREAD_ACTIVE = 0xE0000201,   // Thread ist noch aktiv
        ERR_THREAD_CANCEL = 0xE0000202,   // Benutzer hat Thread abgebrochen
        ERR_BUFFER_EMPTY = 0xE0000203,
        ERR_INVALID_USING_FUNCTION = 0xE0000204,
        ERR_INVALID_FOR_CHANNELTYPE = 0xE0000205,
        ERR_ALLOCATE_MEMORY = 0xE0000206,
        ERR_LANGUAGE = 0xE0000207,
        ERR_REQUESTED_BLOCK_SIZE = 0xE0000208,
        ERR_INVALID_PARTICLE_SIZE = 0xE0000209,

        ERR_PROGRAMMING = 0xE0000300,   // allgemeiner Fehler bei Programmierung
        ERR_DLL_VERSIONS_DIFFERENT = 0xE0000301,
        ERR_INVALID_LICENSE_CODE = 0xE0000302,
        ERR_NO_LICENSE = 0xE0000303,
        ERR_NOT_SUPPORTED_BY_TCP = 0xE0000304,
        ERR_PREPARE_MEMORY_MASTER = 0xE0000305,
        ERR_MODIFY_LAN = 0xE0000306,
        ERR_PROGRAMMING_START_MEASURING = 0xE0000307,
        ERR_USB_BOUND_TO_OTHER_APP = 0xE0000308,

        ERR_MISMATCH_FW_SW = 0xE0000310, //Mismatch in Firmware-Libraryversion (FW too old...)
        ERR_DO_FIRMWAREUPDATE = 0xE0000311,
        ERR_FUNCTION_NOT_SUPPORTED_TCPINT = 0xE0000312,
        ERR_REMOTE_HOST_REFUSES_CONNECTION = 0xE0000313, // WSAECONNREFUSED
        ERR_REMOTE_HOST_TIMEOUT = 0xE0000314, // WSAENETUNREACH
        ERR_CANPAR_CALC_FACTOR_ZERO = 0xE0000315
    }
    /// <summary>
    /// The loader resolves these file names when the first import of that library is called. A
    /// missing DLL therefore shows up as DllNotFoundException at that call, not when the class is
    /// created.
    /// </summary>
    private const string HT_DEVICELIB = "HT_DeviceLib.dll";
    private const string HT_MWFLIB = "HTMWFLibrary.dll";
    private const string HT_TCPINTLIB = "HT_TCPintLib.dll";
    /// <summary>
    /// Values are milliseconds, except THREAD_SYNC_TIMEOUT, which _ThreadSynchronisation uses as a
    /// count of 1 ms polls. SendAndWaitOnAnswer raises any timeout below 8000 to 8000, so STD
    /// behaves as 8 s. LONGLONG is 40 × 5000 = 200 s.
    /// </summary>
    public enum Timeout : int
    {
        STD = 5000,
        LONG = 10 * 1000,
        LONGLONG = 40 * 5000,
        THREAD_SYNC_TIMEOUT = 2000,
        SOCKET_RECEIVE_TIMEOUT = 1000
    }


    /// <summary>
    /// GetMemoryStatus returns these values in State. The transfer code and StartMemory pass the
    /// raw numbers 1, 4, 5 and 7 to HT_DeviceLib_SetMemoryStatus.
    /// </summary>
    public enum HTCL_MEMORY_STATE : short
    {
        INACTIVE = 0,
        RECORDING = 1,	//                                           Recording
        TRANSFER_TO_SD = 2,	//                                           Transfer to SD
        READY_FOR_TRANSFER_TO_PC = 3,	//                                           Ready for transfer to PC
        TRANSFER_TO_PC = 4,	//                                           Transfer to PC
        TRANSFER_TO_PC_FINISHED = 5,	//                                           Transfer to PC finished
        TRANSFER_TO_PC_ABORTED = 6,	//                                           Transfer to PC aborted
        TRANSFER_TO_PC_ERROR = 7,	//                                           Transfer to PC error
        TRANSFER_TO_PC_ERROR_BULK_PIPE = 8,	//                                           Transfer to PC error bulk pipe
        TRANSFER_SD_TO_RAM = 9, //                                           Transfer SD to RAM
        DEV_NOT_INVOLVED = 99    //                                           aktuelles Gerät nicht angesprochen
    }
    /// <summary>
    /// Device types are compared either exactly or, for the HT_3060 family, after masking with
    /// 0xFFF0. Other types, such as 0x5070, 0x4070 and 0x2025, appear as literals in the methods.
    /// </summary>
    public enum DevKonstanten : UInt16
    {
        HT_3060 = 0x3060,
        HT_5060 = 0x5060,
        HT_8050 = 0x8050,
    }
    /// <summary>
    /// LIB_INFO gates the entry traces and LIB_THREAD the thread enter/leave traces. INTERNAL gates
    /// the byte dumps and the traces of caught exceptions.
    /// </summary>
    public enum DEBUGMASK
    {
        USB_ERRORS = 0x00000001,
        USB_INFO = 0x00000002,
        LIB_ERRORS = 0x00000004,
        LIB_INFO = 0x00000008,
        LIB_THREAD = 0x00000010,
        INTERNAL = 0x00008000
    }
    /// <summary>
    /// MAX_CONNECTIONS sizes stcTcpIntCon and each slot's _kzBlackboxMode. The buffer sizes are per
    /// slot, so a command longer than 20000 bytes makes Send throw. MAX_MEMSLCT gives MemSlct 201
    /// entries: room for 200 series indices and the zero that ends the list.
    /// </summary>
    public enum HTCL_TCP_CONSTANTS : int
    {
        MAX_CONNECTIONS = 16,
        SENDBUFFER_SIZE = 20000,
        RECEIVEBUFFER_SIZE = 20000,
        TMPRECEIVEBUFFER_SIZE = 20000,
        MAX_MEMSLCT = 200 + 1

    }

    /// <summary>
    /// Per-connection state. The kz flags are written by one thread and polled by another.
    /// kzLibFunctionActive is the only flag claimed under a lock.
    /// </summary>
    public struct TcpIntCon
    {
        /// <summary>
        /// Address parsed by Connect. SendAndWaitOnAnswer pings it when a request gets no reply.
        /// </summary>
        public IPAddress PingIp;
        /// <summary>
        /// Both flags are set by a successful Connect and cleared by Disconnect. The *AllDevices
        /// methods act only on slots where both are true.
        /// </summary>
        public bool sockinit;  // socket instanziiert
        public bool sockconnected; // socket verbunden
        /// <summary>
        /// Send copies each command here before the native call, so the caller's array is not
        /// pinned.
        /// </summary>
        public Byte[] SendBuffer;
        /// <summary>
        /// Reply with leading 0xAA filler removed, starting at index 0. Analyzers and callers read
        /// fixed offsets from it.
        /// </summary>
        public Byte[] ReceiveBuffer;
        /// <summary>
        /// Raw bytes from the native receive. OnlineMode also receives into this buffer directly.
        /// </summary>
        public Byte[] TmpReceiveBuffer;
        /// <summary>
        /// Read position in TmpReceiveBuffer. Send resets it to 0 so the next Receive starts a new
        /// read. Receive leaves it at the received count, so a further Receive appends after the
        /// bytes already held.
        /// </summary>
        public int TmpIdx;


        // Programm-flags
        public bool kzThreadAktiv; // Online- bzw- SeriePC-Thread ist aktiv.

        /// <summary>
        /// Set when DetectOnlineChannelKonfiguration completes; later calls then return 0 at once.
        /// Only InitTcpIntStruct clears it.
        /// </summary>
        public bool kzChannelConfig;
        /// <summary>
        /// Set by StopMeasuring to end a waiting SendAndWaitOnAnswer early. SendAndWaitOnAnswer
        /// clears it when it acts on it.
        /// </summary>
        public bool kzCancelSendAndWait;
        /// <summary>
        /// kzCancelMemoryTransfer stops the transfer threads between series, and TransferMwfFile
        /// also between chunks. kzCancelRecTransfer stops the block loop of TransferRecords.
        /// CancelSeriesToMwf sets them, and they are cleared when a transfer starts.
        /// </summary>
        public bool kzCancelMemoryTransfer;
        /// <summary>
        /// Set when a transfer thread ends; cleared by StartMemory or when a transfer thread
        /// starts. While it is set, GetMemoryStatus reads the status from HT_DeviceLib instead of
        /// asking the device.
        /// </summary>
        public bool kzMemoryTransferIsFinished;
        public bool kzCancelRecTransfer;
        /// <summary>
        /// kzMeasuringSuspend carries the request from SuspendMeasuring. kzSuspendStateIsArrived is
        /// the measuring thread's acknowledgement of it.
        /// </summary>
        public bool kzMeasuringSuspend;
        public bool kzMeasuringAktiv;
        public bool kzMeasuringThreadIsFinished;
        public bool kzOnlineAktiv;
        public bool kzSuspendStateIsArrived;
        public bool kzMeasureMin;
        public bool kzMeasureMax;
        public bool kzDeleteMinMax;
        /// <summary>
        /// Number of consecutive failed measuring cycles, capped at 10 and reset by a clean cycle.
        /// CheckLostConnection reports a lost connection once it is above 9.
        /// </summary>
        public short MeasuringResponseError;
        /// <summary>
        /// True while this class is inside a native send or receive for the slot.
        /// SendAndWaitOnAnswer waits up to 2 s for it to clear before sending.
        /// </summary>
        public bool kzSocketFunctionActive;
        /// <summary>
        /// Thread objects are kept so Disconnect and StopOnlineMode can abort them.
        /// </summary>
        public Thread OnlineThread;
        public Thread TransferThread;
        public Thread MeasuringThread;
        public string FileName; // Archivname für Archivtransfer

        /// <summary>
        /// TransferRecords updates all three: _SatzNummer counts one-based record numbers,
        /// _IstRecords the records received so far, and _MessungSollRecords the records expected.
        /// </summary>
        public UInt32 _SatzNummer;
        public UInt32 _IstRecords;
        public UInt32 _MessungSollRecords;
        /// <summary>
        /// Set by SetDeviceType. A value of 0 makes StartOnlineMode, SeriesToMwf and
        /// MultiSeriesToMwf return ERR_DEVICE_PARA_UNKNOWN.
        /// </summary>
        public UInt16 DeviceType;
        public Int16 DevSlct;
        /// <summary>
        /// Series index of the last successful DetectSeriesParameter, used to skip a repeat query
        /// for the same series. It is -1 after Connect.
        /// </summary>
        public int LastDetectedSeries;
        /// <summary>
        /// Position in MemSlct of the series being transferred. After a transfer it points at the
        /// terminating zero.
        /// </summary>
        public int SlctIndex;
        /// <summary>
        /// Zero-terminated list of series indices for the transfer threads. MultiSeriesToMwf
        /// replaces the array with the caller's own.
        /// </summary>
        public short[] MemSlct; // Archivauswahl
        /// <summary>
        /// Only element 0 is used: it is 1 after a successful StartMemory and 0 after StopMemory.
        /// GetMemoryStatus and the *AllDevices methods read it.
        /// </summary>
        public UInt64[] _MemStartMask;

        /// <summary>
        /// Set to 0 by StartMemory(UInt16) and StopMemory and to 1 by TriggerMemory. While it is 0,
        /// StopMemory sends PSB twice.
        /// </summary>
        public Int32 MemTrigger;// Triggerereignis ist aufgetreten
        /// <summary>
        /// Indexed by DevIdx inside the slot of the same index. The two-argument
        /// SetDeviceBlackboxMode records an accepted mode here.
        /// </summary>
        public Int16[] _kzBlackboxMode;

        /// <summary>
        /// handshake-Async - means: only one function can block the communication
        /// -> because of some asynchronied request-responses 
        /// -> first request function has to wait for the first answer
        /// -> than the (sync) second function can call
        /// </summary>
        public bool kzLibFunctionActive; // library-function or sub-function (SendAndWaitOnAnswer) is active
    }
    /// <summary>
    /// Resets one slot. Connect calls it before parsing the address, so even a failed Connect
    /// leaves fresh buffers and cleared flags. DeviceType, MemTrigger, the thread references,
    /// FileName, SlctIndex and the record counters are not touched and keep their earlier values. A
    /// DeviceType set before Connect therefore survives it.
    /// </summary>
    private void InitTcpIntStruct(int TcpIdx)
    {
        stcTcpIntCon[TcpIdx].PingIp = null;
        stcTcpIntCon[TcpIdx].sockinit = false;
        stcTcpIntCon[TcpIdx].sockconnected = false;
        stcTcpIntCon[TcpIdx].SendBuffer = new byte[(int)HTCL_TCP_CONSTANTS.SENDBUFFER_SIZE];

        stcTcpIntCon[TcpIdx].ReceiveBuffer = new byte[(int)HTCL_TCP_CONSTANTS.RECEIVEBUFFER_SIZE];
        stcTcpIntCon[TcpIdx].TmpReceiveBuffer = new byte[(int)HTCL_TCP_CONSTANTS.TMPRECEIVEBUFFER_SIZE];
        stcTcpIntCon[TcpIdx].TmpIdx = 0;
        // -1 makes the cache test in DetectSeriesParameter miss on the first request for any
        // non-negative series index.
        stcTcpIntCon[TcpIdx].LastDetectedSeries = -1;

        stcTcpIntCon[TcpIdx].kzThreadAktiv = false;
        stcTcpIntCon[TcpIdx].kzCancelMemoryTransfer = false;
        stcTcpIntCon[TcpIdx].kzMemoryTransferIsFinished = false;
        stcTcpIntCon[TcpIdx].kzCancelRecTransfer = false;
        stcTcpIntCon[TcpIdx].kzChannelConfig = false;

        stcTcpIntCon[TcpIdx].kzOnlineAktiv = false;
        stcTcpIntCon[TcpIdx].kzMeasuringSuspend = false;
        stcTcpIntCon[TcpIdx].kzSuspendStateIsArrived = false;
        stcTcpIntCon[TcpIdx].kzMeasuringAktiv = false;
        // Starts true because no measuring thread is running yet.
        stcTcpIntCon[TcpIdx].kzMeasuringThreadIsFinished = true;
        stcTcpIntCon[TcpIdx].kzMeasureMin = false;
        stcTcpIntCon[TcpIdx].kzMeasureMax = false;
        stcTcpIntCon[TcpIdx].kzDeleteMinMax = false;
        stcTcpIntCon[TcpIdx].MeasuringResponseError = 0;
        stcTcpIntCon[TcpIdx].kzCancelSendAndWait = false;
        stcTcpIntCon[TcpIdx].kzSocketFunctionActive = false;

        // New arrays are zero-filled, so MemSlct starts as an empty list and the explicit zero
        // stores below keep those defaults.
        stcTcpIntCon[TcpIdx].MemSlct = new short[(int)HTCL_TCP_CONSTANTS.MAX_MEMSLCT];  // Archivauswahl
        stcTcpIntCon[TcpIdx]._MemStartMask = new UInt64[3];
        stcTcpIntCon[TcpIdx]._MemStartMask[0] = (UInt64)0;
        stcTcpIntCon[TcpIdx]._MemStartMask[1] = (UInt64)0;
        stcTcpIntCon[TcpIdx]._MemStartMask[2] = (UInt64)0;
        stcTcpIntCon[TcpIdx]._kzBlackboxMode = new Int16[(int)HTCL_TCP_CONSTANTS.MAX_CONNECTIONS];
        stcTcpIntCon[TcpIdx]._kzBlackboxMode[0] = 0;
        stcTcpIntCon[TcpIdx]._kzBlackboxMode[1] = 0;
        stcTcpIntCon[TcpIdx]._kzBlackboxMode[2] = 0;
        stcTcpIntCon[TcpIdx]._kzBlackboxMode[3] = 0;
        stcTcpIntCon[TcpIdx]._kzBlackboxMode[4] = 0;
        stcTcpIntCon[TcpIdx]._kzBlackboxMode[5] = 0;


        stcTcpIntCon[TcpIdx].kzLibFunctionActive = false;


    }
    /// <summary>
    /// wait/loop for "period of validity" of function/threadsyncronisation
    /// waittime (criteria for error) depends on THREAD_SYNC_TIMEOUT loops of 1ms
    /// </summary>
    public long _ThreadSynchronisation(object DevIdx)
    {
        // Tries to claim the slot's busy flag up to 2000 times, sleeping 1 ms after each miss.
        // Success means the caller now owns kzLibFunctionActive and must clear it on every return
        // path. A timeout returns ERR_LIB_TIMEOUT and leaves the flag with whoever holds it.
        int wLoops = (int)Timeout.THREAD_SYNC_TIMEOUT;
        // Unboxing needs a boxed UInt16 exactly; a boxed Int16 or int throws InvalidCastException.
        // Callers therefore pass their UInt16 Index, and StartMeasuring starts the measuring
        // thread with one.
        UInt16 Index = (UInt16)DevIdx;

        while (!TryEnterLibFunction(Index))
        {
            wLoops--;
            if (wLoops == 0) break;
            Thread.Sleep(1);
        }

        // wLoops reaches 0 only through the break, that is, after 2000 failed attempts.
        if (wLoops == 0)
        {
            Trace.Write("****** timeout (TCP/IP) [" + Index.ToString() + "] ******");
            return (long)HTCLCodes.ERR_LIB_TIMEOUT;
        }
        return (long)HTCLCodes.SUCCESS;
    }
    /// <summary>
    /// Returns true and marks the slot busy only if it was free. The check and the store happen
    /// under one lock, so two threads cannot both claim the same slot.
    /// </summary>
    private bool TryEnterLibFunction(UInt16 Index)
    {
        lock (_libFunctionLock)
        {
            if (stcTcpIntCon[Index].kzLibFunctionActive) return false;
            stcTcpIntCon[Index].kzLibFunctionActive = true;
            return true;
        }
    }
    /// <summary>
    /// Stores the mask for this class and passes it to HT_DeviceLib. The native return is ignored
    /// and 0 is returned.
    /// </summary>
    public int SetDebugMask(int Mask)
    {
        Trace.Write("CHTTcpIntLib.DLL-> SetDebugMask()");

        DebugMask = Mask;
        HT_DeviceLib_SetDebugMask(DebugMask);
        return 0;
    }
    /// <summary>
    /// Must run before StartOnlineMode or a series transfer, which reject type 0. Returns whatever
    /// HT_DeviceLib_SetInstrumentType returns.
    /// </summary>
    public int SetDeviceType(UInt16 DevIdx, UInt16 Type)
    {
        int i = DevIdx;

        stcTcpIntCon[i].DeviceType = Type;
        return (HT_DeviceLib_SetInstrumentType((short)i, (UInt16)Type));
    }

    /// <summary>
    /// Send data to device
    /// </summary>
    /// <param name="p"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    public unsafe Int64 Send(int DevIdx, ref byte[] p, int length)
    {
        // Copies length bytes of p into the slot's SendBuffer and hands them to the native send.
        // Returns SUCCESS (0) only when the native call reports exactly length bytes, otherwise
        // ERR_COMMUNICATION_TCP. It does not claim the busy flag; callers hold it. A length above
        // p.Length or 20000 throws IndexOutOfRangeException in the copy loop, which is outside the
        // try.
        int i, j, k;
        int dl;
        int Index = DevIdx; // convert only ones
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) Trace.Write("CHTTcpLIntLib.DLL->Send()");
        // Trace dump: the leading run of bytes between 0x41 and 0x7A is shown as Latin-1 text,
        // then at most the first 11 bytes in hex, with '...' when more follow. For p = "YRA" and
        // length 3 this gives "3 bytes: YRA   0x59 0x52 0x41 ".
        if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
        {
            int temp;
            string str = length.ToString() + " bytes: ";
            Encoding s = Encoding.GetEncoding(28591 /*ISO-Latin1*/);


            temp = 0;
            while (temp < length)
            {
                if (p[temp] < 0x41 || p[temp] > 0x7a) break;
                byte[] result = new byte[] { 1 };
                result[0] = (byte)(p[temp]);
                str += s.GetString(result);
                temp++;
            }
            if (temp > 0) str += "   ";
            temp = 0;
            while (temp < length)
            {
                str = str + "0x" + p[temp].ToString("X") + " ";
                if (temp == 10) break;
                temp++;
            }
            if (temp < length) str += "...";
            Trace.Write(str);

        }
        j = 0;
        k = 0;

        dl = length;
        while (dl-- > 0)
        {
            stcTcpIntCon[Index].SendBuffer[j++] = p[k++];
        }
        // Resetting TmpIdx makes the next Receive read into TmpReceiveBuffer from the start
        // instead of appending to an earlier reply.
        stcTcpIntCon[Index].TmpIdx = 0; // fresh start with receiving

        i = 0;
        try
        {
            // kzSocketFunctionActive is raised around the native call so SendAndWaitOnAnswer on
            // another thread waits before sending. Both exit paths lower it again.
            stcTcpIntCon[Index].kzSocketFunctionActive = true;
            // fixed pins SendBuffer so the garbage collector cannot move it while native code
            // reads it.
            fixed (byte* pSend = stcTcpIntCon[Index].SendBuffer)

                i = (int)HT_TCPintLib_Senden(Index, (byte)0, (char*)pSend, j);
        }
        catch (Exception exp)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                Trace.Write("CHTTcpIntLib.DLL-> Exception error occurred:" + exp.Message);
            stcTcpIntCon[Index].kzSocketFunctionActive = false;
            return (long)HTCLCodes.ERR_COMMUNICATION_TCP;
        }
        stcTcpIntCon[Index].kzSocketFunctionActive = false;
        // A short write counts as a failure; i holds the native count cast to int.
        if (i == j)
        {
            return (long)HTCLCodes.SUCCESS;
        }
        return (long)HTCLCodes.ERR_COMMUNICATION_TCP;
    }
    /// <summary>
    /// Receive
    /// </summary>
    /// <returns></returns>
    // => in SendAndWaitOnAnswer auf Fertigstellung warten
    public unsafe Int64 Receive(int DevIdx)
    {
        // Reads once from the native socket layer and parses TmpReceiveBuffer into ReceiveBuffer.
        // It returns -5 for an empty non-blocking read, -1 on an exception, -3 for a lone 0xFF
        // byte and -2 for a lone 0xAA byte. It returns 0 when nothing or only 0xAA filler arrived;
        // otherwise it returns the number of bytes copied to ReceiveBuffer. It does not claim the
        // busy flag.
        int i;
        int retLen = 0; // empfangene Daten - Firmware -Bytes
        int received;
        int temp;
        int Index = DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> Receive()");
        try
        {
            // TmpIdx 0 means no reply is held, so the native call writes straight into
            // TmpReceiveBuffer.
            if (stcTcpIntCon[Index].TmpIdx == 0)
            {
                stcTcpIntCon[Index].kzSocketFunctionActive = true;
                fixed (byte* pRec = stcTcpIntCon[Index].TmpReceiveBuffer)

                { i = (int)HT_TCPintLib_Empfangen(DevIdx, (char*)pRec); } //watch out on use of return value (HT_TCPintLib_Empfangen)
                // -5 returns before any parsing and leaves TmpIdx unchanged.
                if (-5 == i) // nonblocking notation
                {
                    stcTcpIntCon[Index].kzSocketFunctionActive = false;
                    return -5; // alles ok aber nur ein leerer nonblockingpuffer
                }
                if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                    Trace.Write("CHTTcpIntLib.DLL-> sock.Receive(0): " + i.ToString());
            }
            else
            {
                // A reply is still held at TmpIdx. New bytes go to a scratch array and are
                // appended after it; i then counts the whole buffer, and TmpIdx goes back to 0 so
                // parsing restarts at index 0.
                byte[] temp1;
                temp1 = new byte[(int)HTCL_TCP_CONSTANTS.RECEIVEBUFFER_SIZE];
                stcTcpIntCon[Index].kzSocketFunctionActive = true;
                fixed (byte* pRec = temp1)

                { i = (int)HT_TCPintLib_Empfangen(DevIdx, (char*)pRec); }
                if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                    Trace.Write("CHTTcpIntLib.DLL-> sock.Receive(n): " + i.ToString());
                if (i > 0)
                {
                    if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                        Trace.Write("TmpIdx: " + stcTcpIntCon[Index].TmpIdx.ToString());
                    temp = 0;
                    while (temp < i)
                        stcTcpIntCon[Index].TmpReceiveBuffer[stcTcpIntCon[Index].TmpIdx +
                                   temp] = temp1[temp++];
                    i += stcTcpIntCon[Index].TmpIdx;
                    stcTcpIntCon[Index].TmpIdx = 0;
                }
            }

        }
        catch (Exception exp)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                Trace.Write("CHTTcpIntLib.DLL-> Exception error occurred:" + exp.Message);
            i = -1;
            stcTcpIntCon[Index].kzSocketFunctionActive = false;
            return -1;
        }
        stcTcpIntCon[Index].kzSocketFunctionActive = false;
        // A negative native result other than -5 returns 0, the same as an empty read.
        if (i < 0)
        {
            return retLen;
        }
        received = i;
        temp = 0;
        // The single-byte checks look at the first byte of the held data.
        if ((1 == i) &&
            (0xff == (stcTcpIntCon[Index].TmpReceiveBuffer[stcTcpIntCon[Index].TmpIdx])))
            return -3;
        if ((1 == i) &&
            (0xaa == (stcTcpIntCon[Index].TmpReceiveBuffer[stcTcpIntCon[Index].TmpIdx])))
            return -2;
        // Skips 0xAA filler: for the bytes AA AA 41 42 (i = 4), TmpIdx advances by 2 and i drops
        // to 2.
        while (((stcTcpIntCon[Index].TmpReceiveBuffer[stcTcpIntCon[Index].TmpIdx]) == 0xaa) && (i > 0))
        {
            i--;
            stcTcpIntCon[Index].TmpIdx++;
        }
        // Only filler was received.
        if (i == 0) return 0;
        // The copy runs i + 1 times, taking the i data bytes plus the byte that follows them in
        // TmpReceiveBuffer, and retLen reports that count. Continuing the example, 41, 42 and the
        // next byte land in ReceiveBuffer[0..2] and 3 is returned.
        retLen = i + 1; i++;
        while (i > 0)
        {
            stcTcpIntCon[Index].ReceiveBuffer[temp]
               = (byte)(stcTcpIntCon[Index].TmpReceiveBuffer[stcTcpIntCon[Index].TmpIdx]);
            // If TmpReceiveBuffer[0] is 63 ('?'), the last copy step returns 0 instead of the
            // length, so SendAndWaitOnAnswer treats the reply as no answer.
            if ((1 == i) && (63 == (stcTcpIntCon[Index].TmpReceiveBuffer[0])))
            {
                return 0;  // diese condition nur bei nichtdefinierten Antworten
            }
            i--; temp++;
            stcTcpIntCon[Index].TmpIdx++;
        }
        // TmpIdx keeps the raw count, filler included, so a following Receive without an
        // intervening Send appends after it.
        stcTcpIntCon[Index].TmpIdx = received;
        return retLen;
    }
    /// <summary>
    /// SendAndWaitOnAnswer
    /// Int64
    /// </summary>
    /// <param name="p"></param>
    /// <param name="length"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    public long SendAndWaitOnAnswer(UInt16 DevIdx, ref byte[] p, int length, int timeout)
    {
        // Sends a command and polls Receive until a reply arrives, then returns its length. Other
        // results: -1 if Send failed, -5 from a non-blocking empty read, or the last negative
        // Receive code. It returns 0 when nothing came back but the host answers a ping or the
        // ping throws, and -6 when a fourth ping times out. The caller must already hold the busy
        // flag.
        long result = 0;
        // Timeouts below 8000 ms are raised to 8000. Timeout.STD (5000) and the 2000 used by
        // StartOnlineMode therefore both wait 8 s, while LONG and LONGLONG keep their values.
        int maxtimeout = Math.Max(8000, timeout);
        int j = 100; // max waiting-time until not locked
        int tmpTime;
        UInt16 Index = (UInt16)DevIdx;
        // Waits at most 100 × 20 ms = 2 s for another thread to leave a native socket call, then
        // sends regardless.
        while ((j > 0) && (stcTcpIntCon[Index].kzSocketFunctionActive))
        {
            Thread.Sleep(20);
            j--;

        }// wait until not locked
        result = Send(DevIdx, ref p, length);

        if (result != 0) return -1;
        // Gives the device 20 ms before the first poll.
        Thread.Sleep(20);
        tmpTime = Environment.TickCount;
        // Subtracting TickCount values in unchecked int arithmetic still gives the elapsed time
        // across the wraparound of Environment.TickCount.
        while ((System.Environment.TickCount - tmpTime) < maxtimeout)
        {
            result = Receive(DevIdx);
            // -5 ends the wait at once and is returned to the caller.
            if (-5 == result)
            {// nonblocking indicator
                break;
            }
            // The codes -1, -2 and -3 do not end the loop; polling continues every 50 ms until the
            // deadline.
            if (result > 0) break;
            System.Threading.Thread.Sleep(50);
            // StopMeasuring raises this flag to end the wait early. It is consumed here, so it
            // cancels only one wait.
            if (stcTcpIntCon[Index].kzCancelSendAndWait)
            {// simulate cancel aktion of commuinication
                stcTcpIntCon[Index].kzCancelSendAndWait = false;
                break;

            }
        }
        // Silence is checked against the host: if any of three 500 ms pings succeeds, the method
        // returns 0 (host up, no reply).
        if (result == 0)  // Pingtest to host
        {
            int i = 0;
            IPAddress IpAdr = stcTcpIntCon[Index].PingIp;
            PingReply reply;
            Ping ping = new Ping();
            try
            {
                for (i = 0; i < 3; i++)
                {
                    reply = ping.Send(IpAdr, 500);
                    if (reply.Status == IPStatus.Success)
                    {
                        return result;    // already break if are sucessful
                    }
                }

                // A fourth ping that times out returns -6, which WriteDeviceParameter maps to
                // ERR_DEVICE_RESPONSE. Other failed ping statuses fall through and return 0.
                reply = ping.Send(IpAdr, 500);
                if (reply.Status == IPStatus.TimedOut)
                {
                    return -6;
                }
            }
            catch
            // no return value for failed ping
            {
                // Ping exceptions also end with 0; Ping.Send throws, for instance, for a null
                // PingIp.
                return (Int64)HTCLCodes.SUCCESS;
            }
        }
        return result;
    }
    /// <summary>
    /// SendAndWaitOnAnswer nur für Strings 
    /// </summary>
    /// <param name="s"></param>
    /// <param name="Number"></param>
    /// <param name="Add"></param>
    /// <param name="TimeOut"></param>
    /// <returns></returns>
    private long SendAndWaitOnAnswer(UInt16 DevIdx, string s, Int32 Number, byte Add, Int32 TimeOut)
    {
        // sinnvolle konvertierung von string -> CID weil Latin1
        var buffer = new byte[Number];
        // Number may exceed s.Length by at most one; in that case a '.' is appended and replaced
        // by Add as the last byte, so ("PGR", 4, 0x00) sends P G R 00. When Number equals s.Length
        // the string is sent unchanged and Add is ignored. A larger Number puts buffer[Number - 1]
        // outside the encoded array.
        bool flag = false;
        if (Number > s.Length)
        {
            s += ".";
            flag = true;
        }

        // Code page 28591 maps each char up to U+00FF to one byte, so the encoded length equals
        // the string length.
        Encoding encoding = Encoding.GetEncoding(28591);//ISO-Latin1
        buffer = encoding.GetBytes(s);
        if (flag) buffer[Number - 1] = Add;
        Int64 result = SendAndWaitOnAnswer(DevIdx, ref buffer, Number, TimeOut);

        return result;
    }
    /// <summary>
    /// Pads s with '.' to Number characters and, if padding happened, overwrites the last two bytes
    /// with Add1 and Add2. ("AB", 4) sends A B Add1 Add2, while for ("ABC", 4) Add1 replaces the
    /// 'C'. A string already Number long is sent unchanged.
    /// </summary>
    private long SendAndWaitOnAnswer(UInt16 DevIdx, string s, Int32 Number, byte Add1, byte Add2, Int32 TimeOut)
    {
        byte[] buffer = new byte[Number];
        bool flag = false;
        while (Number > s.Length)// String aufpolstern, falls kürzer
        {
            s += ".";
            flag = true;
        }

        Encoding encoding = Encoding.GetEncoding(28591);//ISO-Latin1
        buffer = encoding.GetBytes(s);
        if (flag)
        {
            buffer[Number - 2] = Add1;
            buffer[Number - 1] = Add2;
        }
        Int64 result = SendAndWaitOnAnswer(DevIdx, ref buffer, Number, TimeOut);

        return result;
    }

    /* 	// Daten-Empfangspuffer von PC-Programmen holen    */
    public void GetReceiveBuffer(UInt16 DevIdx, ref byte[] p, Int16 anzahl)
    {
        // Copies the first anzahl bytes of the slot's ReceiveBuffer into p, which must hold at
        // least anzahl bytes. It claims no busy flag and reads whatever reply the slot last
        // received.
        int i;
        UInt16 Index = (UInt16)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpLLib.DLL-> GetReceiveBuffer[" + Index.ToString() + "]()");
        for (i = 0; i < anzahl; i++)
        {
            p[i] = (byte)(stcTcpIntCon[Index].ReceiveBuffer[i]);
        }
        if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
        {
            var str = anzahl.ToString() + " bytes: ";
            for (i = 0; i < anzahl; i++)
            {
                str = str + "0x" + p[i].ToString("X") + " ";
                if (i == 10) break;
            }
            if (i < anzahl) str += "...";
            Trace.Write(str);

        }
    }

    /// <summary>
    /// Verbindung aufbauen
    /// </summary>
    /// <param name="sIPadr"></param>
    /// <param name="sPassword"></param>
    /// <param name="Port"></param>
    /// <returns></returns>
    public unsafe Int64 Connect(UInt16 DevIdx, string sIPadr, string sPassword, Int32 Port)
    {
        // Resets the slot, parses the address and opens the native interface. It returns 1 on
        // success, not SUCCESS; otherwise it returns ERR_IP_ADR for an unparsable address or the
        // native error. IPAddress.Parse accepts IPv4 and IPv6 literals, not host names.
        UInt16 Index = (UInt16)DevIdx;

        Int64 result = 1;

        char[] cIPadr = new char[80];
        char[] cPassword = new char[255];
        
        // ToCharArray sizes each array to the string plus the appended '\0', replacing the 80- and
        // 255-element arrays, so native code receives null-terminated UTF-16.
        cIPadr = sIPadr.PadRight(sIPadr.Length + 1, '\0').ToCharArray();
        cPassword = sPassword.PadRight(sPassword.Length + 1, '\0').ToCharArray();

        // The reset happens before validation, so a bad address still clears the slot's flags and
        // buffers.
        InitTcpIntStruct(Index);

        IPAddress TcpDevAdr;
        try
        {
            TcpDevAdr = IPAddress.Parse(sIPadr);
        }
        catch (Exception exp)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                Trace.Write("CHTTcpIntLib.DLL-> Exception error occurred [" + Index.ToString() + "]:" + exp.Message);
            return (long)HTCLCodes.ERR_IP_ADR;
        }
        stcTcpIntCon[Index].PingIp = TcpDevAdr;

        // An empty password is passed as a null pointer rather than as an empty string.
        if (sPassword != "")
        {
            // Casting Port to short keeps its 16 bits, so port 40000 is passed as -25536.
            fixed (char* pIP = &cIPadr[0])
            fixed (char* pPw = &cPassword[0])
                result = HT_TCPintLib_OpenInterface((short)Index, pIP, (short)Port, pPw);
        }
        else
        {
            fixed (char* pIP = &cIPadr[0])
                result = HT_TCPintLib_OpenInterface((short)Index, pIP, (short)Port, (char*)0);
        }
        // Only a native 0 marks the socket as initialised and connected, and the *AllDevices
        // methods rely on these two flags.
        if (result == (long)HTCLCodes.SUCCESS)
        {
            stcTcpIntCon[Index].sockinit = true;
            stcTcpIntCon[Index].sockconnected = true;
            return 1;
        }
        return result;
    }


    /// <summary>
    /// Verbindung beenden 
    /// </summary>
    /// <returns></returns>
    public Int64 Disconnect(Int16 DevIdx)
    {
        // Stops online mode and measuring, resets the native connection, aborts leftover threads
        // and clears the connection flags. It returns ERR_LIB_TIMEOUT if the busy flag cannot be
        // claimed within 2 s. Otherwise it returns SUCCESS, including when the native reset
        // throws.
        Int64 result;

        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpLLib.DLL-> Disconnect[" + Index.ToString() + "]()");

        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        // StopOnlineMode clears kzLibFunctionActive before it returns.
        if (stcTcpIntCon[Index].kzOnlineAktiv)
            StopOnlineMode(Index);
        if (stcTcpIntCon[Index].kzMeasuringAktiv)
        {
            // StopMeasuring claims the busy flag itself, so it is released first; otherwise
            // StopMeasuring would wait 2 s and return ERR_LIB_TIMEOUT without stopping. The flag
            // is claimed again afterwards and that result is ignored.
            stcTcpIntCon[Index].kzLibFunctionActive = false;
            StopMeasuring(Index);
            _ThreadSynchronisation(Index);
        }
        try
        {
            HT_TCPintLib_Reset(Index);
        }
        catch (Exception exp)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                Trace.Write("CHTTcpIntLib.DLL-> Exception error occurred [" + Index.ToString() + "]:" + exp.Message);
        }
        // kzThreadAktiv is still set when an online or transfer thread has not finished. Every
        // stored non-null thread reference is then aborted.
        if (stcTcpIntCon[Index].kzThreadAktiv)  // Online-Thread ist noch aktiv
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                Trace.WriteLine("CHTTcpIntLib.DLL-> TCP/IP: Thread[" + Index.ToString() + "] still active");
            if (stcTcpIntCon[Index].MeasuringThread != null) stcTcpIntCon[Index].MeasuringThread.Abort();
            if (stcTcpIntCon[Index].OnlineThread != null) stcTcpIntCon[Index].OnlineThread.Abort();
            if (stcTcpIntCon[Index].TransferThread != null) stcTcpIntCon[Index].TransferThread.Abort();
            stcTcpIntCon[Index].kzMeasuringThreadIsFinished = true;
            stcTcpIntCon[Index].kzThreadAktiv = false;
        }
        stcTcpIntCon[Index].sockinit = false;
        stcTcpIntCon[Index].sockconnected = false;
        // Released unconditionally, whichever path above cleared or reclaimed it.
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return (long)HTCLCodes.SUCCESS;
    }
    // ================================== Online =====================================

    /// <summary>
    /// Onlinemode
    /// </summary>
    /// <returns></returns>
    public unsafe Int64 DetectOnlineChannelKonfiguration(UInt16 DevIdx)
    {
        // Queries the channel layout once per connection. It sends K, then AKA and AKV when
        // HT_DeviceLib reports support, then one MI…K or PKR request per online channel, feeding
        // each reply to the matching analyzer. Failures of K, AKA or AKV return ERR_COMMUNICATION,
        // while failed per-channel requests are skipped. On completion kzChannelConfig is set, so
        // later calls return 0 without I/O.
        Int64 result = (long)HTCLCodes.SUCCESS;
        var p = new byte[5];
        string s;
        UInt16 Index = DevIdx;
        Encoding encoding;
        // This cached exit comes before the busy flag is claimed, so it never waits.
        if (stcTcpIntCon[Index].kzChannelConfig) return 0;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> DetectOnlineChannelKonfiguration[" + Index.ToString() + "]()");
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        p = new byte[5];
        s = "K";
        encoding = Encoding.GetEncoding(28591);
        p = encoding.GetBytes(s);
        result = SendAndWaitOnAnswer(DevIdx, ref p, 1, (int)Timeout.STD);
        // A reply length of zero or less means no usable answer; the > ERROR test also catches an
        // HTCLCodes value.
        if (result <= 0 || result > (long)HTCLCodes.ERROR)
        {
            stcTcpIntCon[Index].kzLibFunctionActive = false;
            return (long)HTCLCodes.ERR_COMMUNICATION;
        }
        // The analyzer's return value is overwritten by the next step and not checked.
        fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
        { result = HT_DeviceLib_AnalyzeCommand_K((short)DevIdx, pRec, (Int16)result); }
        if (HT_DeviceLib_If_Support_Command_AKA((short)DevIdx) == 1)
        {
            s = "AKA";
            encoding = Encoding.GetEncoding(28591);
            p = encoding.GetBytes(s);
            result = SendAndWaitOnAnswer(DevIdx, ref p, 3, (int)Timeout.STD);
            if (result <= 0 || result > (long)HTCLCodes.ERROR)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_COMMUNICATION;
            }
            fixed (byte* pAnswer = stcTcpIntCon[Index].ReceiveBuffer)
            { result = HT_DeviceLib_Analyze_Command_AKA((short)DevIdx, pAnswer, (Int16)result); }
        }
        if (HT_DeviceLib_If_Support_Command_AKV((short)DevIdx) == 1)
        {
            s = "AKV";
            encoding = Encoding.GetEncoding(28591);
            p = encoding.GetBytes(s);
            result = SendAndWaitOnAnswer(DevIdx, ref p, 3, (int)Timeout.STD);
            if (result <= 0 || result > (long)HTCLCodes.ERROR)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_COMMUNICATION;
            }
            fixed (byte* pAnswer = stcTcpIntCon[Index].ReceiveBuffer)
            { result = HT_DeviceLib_Analyze_Command_AKV((short)DevIdx, pAnswer, (Int16)result); }
        }
        // j is the online index; MI0K and PKR analyzers receive it together with the mapped
        // channel number.
        Int16 j = 0;
        Int16 dpp = 0;
        // von 0 bis Anzahl online kanäle -1
        while (j < HT_DeviceLib_GetNumberOnlineChannel((short)DevIdx))
        {
            result = HT_DeviceLib_OnlIdx2ChnIdx(j);
            // die Online Kanäle abchecken und die MI0K und PKR Arrays für die Online Kanäle füllen
            if (result < 0)
            {
                // continue
            }
            else
            {
                int OnlIdx2ChnIdx = (int)result;    //Übergabeparameter
                // MI is preferred; PKR is tried only when the device lib reports no MI support.
                int DevSpecialCmd = HT_DeviceLib_If_Support_Command_MI((short)DevIdx);
                if (DevSpecialCmd == 1)
                {
                    // Layout is M I 00, an extra 00 for type 0x5070, then K and the channel: 5 or
                    // 6 bytes. For channel 3 on another type, p = 4D 49 00 4B 03 and dpp = 5.
                    p = new byte[6];
                    p[0] = (byte)'M';	// 77
                    p[1] = (byte)'I';	// 73
                    p[2] = 0x00;
                    dpp = 3;
                    if (stcTcpIntCon[Index].DeviceType == 0x5070)
                    {
                        p[dpp++] = 0x00;
                    }
                    p[dpp++] = (byte)'K';	// 75
                    p[dpp++] = (byte)OnlIdx2ChnIdx;

                    // A reply of zero or less is skipped and the loop moves to the next online
                    // index.
                    result = SendAndWaitOnAnswer(DevIdx, ref p, dpp, (int)Timeout.STD);
                    if (result > 0)
                    {
                        fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
                        { result = HT_DeviceLib_AnalyzeCommand_MI0K((short)DevIdx, j, pRec, (Int16)result); }
                    }
                }// end of if(DevSpecialCmd == 1)		
                else
                {
                    DevSpecialCmd = HT_DeviceLib_If_Support_Command_PKR((short)DevIdx);
                    if (DevSpecialCmd == 1)
                    {
                        // The request is "PKR" plus the channel number, 4 bytes.
                        p = new byte[5];
                        p[0] = (byte)'P';	// 80
                        p[1] = (byte)'K';	// 75
                        p[2] = (byte)'R';	// 82
                        p[3] = (byte)OnlIdx2ChnIdx;	// kanal ist in echten kanalindex gewandelt worden
                        result = SendAndWaitOnAnswer(DevIdx, ref p, 4, (int)Timeout.STD);
                        if (result > 0)
                        {
                            fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
                            {
                                result = HT_DeviceLib_AnalyzeCommand_PKR((short)DevIdx, j, (Int16)OnlIdx2ChnIdx, pRec, (Int16)result);
                                // The PKR analyzer's return value is passed as the length to the
                                // MI0K analyzer on the same reply.
                                result = HT_DeviceLib_AnalyzeCommand_MI0K((short)DevIdx, j, pRec, (Int16)result);
                            }
                        }
                    }
                }
            }
            j++;
        }// end of while (j < HT_DeviceLib.GetNumberOnlineChannel())
        stcTcpIntCon[Index].kzChannelConfig = true;
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return (long)HTCLCodes.SUCCESS;
    }
    public unsafe Int64 DetectAllChannels(UInt16 DevIdx)
    {
        // Reads AKA and AKV when supported, then sends PKR for every channel index below
        // HT_DeviceLib_GetMaxChannels, using the index as both online and channel index. Unlike
        // DetectOnlineChannelKonfiguration, it neither checks nor sets kzChannelConfig. It returns
        // the last analyzer result, or, when the final request got no reply, what
        // SendAndWaitOnAnswer returned, which can be 0 or negative.
        Int64 result = (long)HTCLCodes.SUCCESS;
        var p = new byte[5];
        string sGetString;
        Encoding encoding;
        UInt16 Index = DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> DetectAllChannels[" + Index.ToString() + "]()");
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        if (HT_DeviceLib_If_Support_Command_AKA((short)DevIdx) == 1)
        {
            sGetString = "AKA";
            encoding = Encoding.GetEncoding(28591);
            p = encoding.GetBytes(sGetString);
            result = SendAndWaitOnAnswer(DevIdx, ref p, 3, (int)Timeout.STD);
            if (result <= 0 || result > (long)HTCLCodes.ERROR)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_COMMUNICATION;
            }
            fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
            { result = HT_DeviceLib_Analyze_Command_AKA((short)DevIdx, pRec, (Int16)result); }
        }
        if (HT_DeviceLib_If_Support_Command_AKV((short)DevIdx) == 1)
        {
            sGetString = "AKV";
            encoding = Encoding.GetEncoding(28591);
            p = encoding.GetBytes(sGetString);
            result = SendAndWaitOnAnswer(DevIdx, ref p, 3, (int)Timeout.STD);
            if (result <= 0 || result > (long)HTCLCodes.ERROR)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_COMMUNICATION;
            }
            fixed (byte* pAnswer = stcTcpIntCon[Index].ReceiveBuffer)
            { result = HT_DeviceLib_Analyze_Command_AKV((short)DevIdx, pAnswer, (Int16)result); }
        }
        int tmp_1;
        tmp_1 = HT_DeviceLib_If_Support_Command_PKR((short)DevIdx);
        // Without PKR support it returns right after AKA and AKV, with the last analyzer result or
        // SUCCESS.
        if (tmp_1 == 0)
        {
            stcTcpIntCon[Index].kzLibFunctionActive = false;
            return result;
        }

        Int16 j = 0;
        Int32 tmp = HT_DeviceLib_GetMaxChannels((short)DevIdx);
        while (j < tmp)
        {
            p = new byte[5];
            p[0] = (byte)'P';	// 80
            p[1] = (byte)'K';	// 75
            p[2] = (byte)'R';	// 82
            p[3] = (byte)j;
            result = SendAndWaitOnAnswer(DevIdx, ref p, 4, (int)Timeout.STD);
            if (result > 0)
            {
                fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
                { result = HT_DeviceLib_AnalyzeCommand_PKR((short)DevIdx, j, j, pRec, (Int16)result); }
            }
            j++;
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    private unsafe void OnlineMode(object DevIdx)
    {
        // Body of the online thread. While kzOnlineAktiv holds, it reads raw data whenever no
        // library function owns the slot, removes DLE framing and passes each block to
        // HT_DeviceLib_ThrowOnlineBuffer until that returns 1. On leaving, it sends the one-byte
        // command B, reads once, and clears kzThreadAktiv, which StopOnlineMode waits for. It
        // never claims the busy flag.
        Int64 result = (long)HTCLCodes.SUCCESS;
        int i;

        // Work buffers of 4000 bytes: each read is de-stuffed from TmpReceiveBuffer into tmpbuffer
        // and then copied into srcbuffer.
        byte[] p = new byte[4000];
        byte[] tmpbuffer = new byte[4000];
        byte[] srcbuffer = new byte[4000];
        // StartOnlineMode starts this thread with a boxed Int16, which is what this unboxing
        // requires.
        int Index = (Int16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0)
            Trace.Write("CHTTcpIntLib.DLL->OnlineThread[" + Index.ToString() + "]() -> enter " +
               "ID:" + stcTcpIntCon[Index].OnlineThread.ManagedThreadId.ToString()); // ManagedThreadId important for async failures
        // Set by the thread itself when it starts; StopOnlineMode clears it to end the loop.
        stcTcpIntCon[Index].kzOnlineAktiv = true;
        while (stcTcpIntCon[Index].kzOnlineAktiv)
        {
            result = i = 0;
            // Reading pauses while a foreground call owns the slot, because that call's Receive
            // writes into the same TmpReceiveBuffer.
            if (!stcTcpIntCon[Index].kzLibFunctionActive)
            {
                try
                {
                    stcTcpIntCon[Index].kzSocketFunctionActive = true;
                    fixed (byte* pRec = stcTcpIntCon[Index].TmpReceiveBuffer)

                    { i = (int)HT_TCPintLib_Empfangen(Index, (char*)pRec); }
                    stcTcpIntCon[Index].kzSocketFunctionActive = false;
                }
                catch (Exception exp)
                {
                    if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                        Trace.Write("Exception error occurred [" + Index.ToString() + "]:" + exp.Message);
                    stcTcpIntCon[Index].kzSocketFunctionActive = false;
                    Thread.Sleep(50);
                }
            }
            else // wait until beeing processed
            {
                Thread.Sleep(20);
            }

            // De-stuffing example: A B DLE DLE C becomes A B DLE C, and A B DLE ETX C D E (i = 7)
            // becomes A D E. The DLE-ETX branch drops the DLE, the ETX and the byte after the ETX,
            // and through cnt -= 2 also the byte before the DLE. This branch applies only when at
            // least two bytes follow the ETX.
            if (i > 0)
            {
                var cnt = 0;
                int j = 0;
                while (j < i)
                {
                    tmpbuffer[cnt] = stcTcpIntCon[Index].TmpReceiveBuffer[j++];
                    if (tmpbuffer[cnt] == (byte)Konstanten.DLE &&
                        stcTcpIntCon[Index].TmpReceiveBuffer[j] == (byte)Konstanten.DLE)
                    {
                        // skip DLE
                        j++;
                    }
                    else
                    {
                        if (tmpbuffer[cnt] == (byte)Konstanten.DLE &&
                            stcTcpIntCon[Index].TmpReceiveBuffer[j] == (byte)Konstanten.ETX &&
                            j < i - 2)
                        {
                            // skip nack#, last message		
                            cnt -= 2;
                            j += 2;

                        }
                    }
                    cnt++;
                }
                i = cnt;
                // For the HT_3060 family a DLE is put in front of the data, while the count passed
                // stays the de-stuffed length i.
                if ((stcTcpIntCon[Index].DeviceType & 0xfff0) == 0x3060)
                {
                    srcbuffer[0] = (byte)Konstanten.DLE;
                    for (int t = 0; t < i; t++)
                        srcbuffer[t + 1] = tmpbuffer[t];
                }
                else
                {
                    for (int t = 0; t < i; t++)
                        srcbuffer[t] = tmpbuffer[t];
                }
                if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0)
                    Trace.Write("CHTTcpIntLib.DLL-> Online-Thread[" + Index.ToString() + "]: " + i.ToString() + "Bytes ");
                fixed (byte* pTmp = srcbuffer)
                { result = HT_DeviceLib_ThrowOnlineBuffer(pTmp, (short)i); }
            }
            // A return of 1 from ThrowOnlineBuffer ends online mode from the device-lib side.
            if (result == 1)
            {
                break;
            }
        }// while(end:online

        // The loop exits only through the break above or a cleared kzOnlineAktiv, so the stop
        // command is sent on every normal exit.
        if (((long)result == 1) || !stcTcpIntCon[Index].kzOnlineAktiv)
        {
            // stop online
            p[0] = (byte)'B';
            Send(Index, ref p, 1);
            Receive(Index);
        }
        // StopOnlineMode polls this flag to learn that the thread has ended.
        stcTcpIntCon[Index].kzThreadAktiv = false;
        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0)
            Trace.Write("CHTTcpIntLib.DLL->TCP OnlineThread[" + Index.ToString() + "]() -> leave " +
                "ID:" + stcTcpIntCon[Index].OnlineThread.ManagedThreadId.ToString()); // ManagedThreadId important for async failures
    }
    public unsafe Int64 StartOnlineMode(Int16 DevIdx, UInt64 ChannelMask, UInt32 ScanRateMS, UInt32 Records)
    {
        // Checks type and scan rate, detects channels, starts online mode in HT_DeviceLib, sends
        // the command that library builds and starts OnlineMode on a new thread. It returns 0 on
        // success, ERR_DEVICE_PARA_UNKNOWN for type 0, ERR_ONLINE_RATE below 10 ms, or the native
        // start error. It returns ERR_COMMUNICATION_TCP when no command or no reply is obtained.
        Int64 result = (long)HTCLCodes.SUCCESS;
        Int64 tmp;
        byte[] p = new byte[50];
        UInt16 Index = (UInt16)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> StartOnlineMode[" + Index.ToString() + "]()");

        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        if (stcTcpIntCon[Index].DeviceType == 0) result = (long)HTCLCodes.ERR_DEVICE_PARA_UNKNOWN;
        else if (ScanRateMS < 10) result = (long)HTCLCodes.ERR_ONLINE_RATE;
        // detecting all (online) channels
        else
        {
            // DetectOnlineChannelKonfiguration claims the busy flag itself, so it is released for
            // that call and claimed again afterwards; the call's result is not checked.
            stcTcpIntCon[Index].kzLibFunctionActive = false;
            DetectOnlineChannelKonfiguration(Index);
            stcTcpIntCon[Index].kzLibFunctionActive = true;
            result = HT_DeviceLib_StartOnlineMode(DevIdx, ChannelMask, ScanRateMS, Records);
        }// normal start
        if (result == (long)HTCLCodes.SUCCESS)
        {
            // Get Command-String by DeviceLib
            fixed (byte* pTmp = p)
            {
                tmp = HT_DeviceLib_GetCommandToSend(pTmp);
            }
            if (tmp <= 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_COMMUNICATION_TCP;
            }
            // Types 0x5070 and 0x4070 wait for a reply (the 2000 ms becomes 8 s inside
            // SendAndWaitOnAnswer); other types only send.
            if ((stcTcpIntCon[Index].DeviceType == 0x5070)
                || (stcTcpIntCon[Index].DeviceType == 0x4070))
            {
                tmp = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, (int)tmp, 2000);
                if (tmp > 0) result = (long)HTCLCodes.SUCCESS;
                else result = (long)HTCLCodes.ERR_COMMUNICATION_TCP;
            }
            else result = Send(DevIdx, ref p, (int)tmp);
            if (result == (long)HTCLCodes.SUCCESS)
            {
                result = 0;
                stcTcpIntCon[Index].OnlineThread = new Thread(new ParameterizedThreadStart(OnlineMode));
                // Set before Start so StopOnlineMode, Disconnect and the transfer starters see the
                // thread as active at once.
                stcTcpIntCon[Index].kzThreadAktiv = true;
                // Boxed as Int16, matching the unboxing in OnlineMode.
                stcTcpIntCon[Index].OnlineThread.Start(DevIdx);
            }
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 StopOnlineMode(UInt16 DevIdx)
    {
        // Asks the online thread to stop, waits up to 10 × 200 ms for it, and aborts it if it is
        // still running. It then reads once, stops online mode in HT_DeviceLib and returns
        // SUCCESS. It never claims the busy flag but clears it at the end, which releases a flag
        // held by its caller, such as Disconnect.
        int Index = (Int32)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> StopOnlineMode[" + Index.ToString() + "]()");
        stcTcpIntCon[Index].kzOnlineAktiv = false;

        // Wait until thread finishes.
        for (int i = 0; i < 10; i++) // max. 2 Sekunden warten
        {
            if (!stcTcpIntCon[Index].kzThreadAktiv)
            {
                break;
            }
            System.Threading.Thread.Sleep(200);
        }
        // Abort if thread is still active	
        if (stcTcpIntCon[Index].kzThreadAktiv)
        {
            stcTcpIntCon[Index].OnlineThread.Abort();
        }
        // Reads once more from the socket so data still pending for the slot is consumed here.
        Receive(DevIdx);
        HT_DeviceLib_StopOnlineMode((Int16)DevIdx); // free handle allocation

        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return (long)HTCLCodes.SUCCESS;
    }
    // ==================================== Measuring ============================
    private unsafe void ThreadMeasuringMode(object DevIdx)
    {
        // Body of the measuring thread. About every 99 ms it claims the busy flag and sends any
        // pending YDA, YRL or YRH request, then always YRA. It forwards replies to HT_DeviceLib,
        // releases the flag and counts failed cycles. Releasing the flag each cycle lets
        // foreground calls run in between. It parks in a 50 ms loop while suspended and ends once
        // kzMeasuringAktiv is cleared.
        Int64 result;
        byte[] p = new byte[10];
        bool CommFail = false; // support any communication
        // Target cycle length in milliseconds, measured from the start of one cycle's requests to
        // the start of the next.
        UInt32 AcqmSample = 99;
        Int64 tmp;
        Stopwatch timer = new Stopwatch();
        UInt16 Index = (UInt16)DevIdx;
        timer.Start();//Monitoring acq cycle
        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> $MeasuringThread[" + Index.ToString() + "]() enter " +
            "ID:" + stcTcpIntCon[Index].MeasuringThread.ManagedThreadId.ToString()); // ManagedThreadId important for async failures

        AcqmSample = 99;
        stcTcpIntCon[Index].kzMeasuringAktiv = true;
        stcTcpIntCon[Index].kzMeasuringSuspend = false;
        stcTcpIntCon[Index].kzMeasureMin = false; stcTcpIntCon[Index].kzMeasureMax = false;
        stcTcpIntCon[Index].kzDeleteMinMax = false;
        HT_DeviceLib_ResetPointerMeasuring();
        tmp = timer.ElapsedMilliseconds;
        Trace.Write(tmp.ToString());
        while (stcTcpIntCon[Index].kzMeasuringAktiv)
        {
            // Sleeps the rest of the cycle. If the last cycle began 30 ms ago, sleeping = 69 and
            // the thread sleeps 69 ms; if it began 120 ms ago, sleeping = -21 and only 1 ms is
            // slept. The first cycle sleeps about 99 ms before its first request.
            long sleeping = AcqmSample - (timer.ElapsedMilliseconds - tmp);
            if ((sleeping > 1) && !(sleeping > AcqmSample))
                Thread.Sleep((int)sleeping);
            else
            {
                Thread.Sleep(1);// better use of time-consumption on low loads 
            }
            if (!stcTcpIntCon[Index].kzMeasuringAktiv)
            {
                break;
            }
            while (_ThreadSynchronisation(DevIdx) != (long)HTCLCodes.SUCCESS) Thread.Sleep(1);

            // StopMeasuring clears kzMeasuringAktiv and releases the flag, so the unlimited claim
            // loop above succeeds and this check ends the thread.
            if (!stcTcpIntCon[Index].kzMeasuringAktiv)
            {// Messung gestoppt
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                break;
            }
            tmp = timer.ElapsedMilliseconds; // after first request measuring cycle starts 
            if (stcTcpIntCon[Index].kzDeleteMinMax)
            {
                // YDA is sent without waiting for an answer.
                p[0] = (byte)'Y';
                p[1] = (byte)'D';
                p[2] = (byte)'A';

                result = Send(Index, ref p, 3);
                stcTcpIntCon[Index].kzDeleteMinMax = false;
            }
            if (stcTcpIntCon[Index].kzMeasureMin)
            {
                p[0] = (byte)'Y';
                p[1] = (byte)'R';
                p[2] = (byte)'L';
                result = SendAndWaitOnAnswer(Index, ref p, 3, (int)Timeout.STD);
                if (result > 0)
                {
                    byte[] tmpbuffer = new byte[1000];
                    // The Min and Max replies are passed shifted by 4 bytes: the first 900 bytes
                    // of ReceiveBuffer land at tmpbuffer[4..903] behind four zero bytes. The
                    // length passed stays the unshifted reply length.
                    System.Buffer.BlockCopy(stcTcpIntCon[Index].ReceiveBuffer, 0, tmpbuffer, 4, 900);

                    fixed (byte* pRec = tmpbuffer)
                    { result = HT_DeviceLib_ThrowMeasuringMinBuffer(pRec, (short)result, stcTcpIntCon[Index].MeasuringResponseError); }
                }
                else CommFail = true;
                stcTcpIntCon[Index].kzMeasureMin = false;
            }
            if (stcTcpIntCon[Index].kzMeasureMax)
            {
                p[0] = (byte)'Y';
                p[1] = (byte)'R';
                p[2] = (byte)'H';
                result = SendAndWaitOnAnswer(Index, ref p, 3, (int)Timeout.STD);
                if (result > 0)
                {
                    byte[] tmpbuffer = new byte[1000];
                    System.Buffer.BlockCopy(stcTcpIntCon[Index].ReceiveBuffer, 0, tmpbuffer, 4, 900);
                    fixed (byte* pTmp = tmpbuffer)
                    { result = HT_DeviceLib_ThrowMeasuringMaxBuffer(pTmp, (short)result, stcTcpIntCon[Index].MeasuringResponseError); }
                }
                else CommFail = true;

                stcTcpIntCon[Index].kzMeasureMax = false;
            }
            p[0] = (byte)'Y';
            p[1] = (byte)'R';
            p[2] = (byte)'A';

            result = SendAndWaitOnAnswer(Index, ref p, 3, (int)Timeout.STD);
            // Only a positive YRA reply counts; any other result marks the cycle as failed.
            if ((result > 0) && (result != (long)HTCLCodes.ERR_COMMUNICATION_TCP))
            {
                fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
                { result = HT_DeviceLib_ThrowMeasuringActBuffer(pRec, (short)result, stcTcpIntCon[Index].MeasuringResponseError); }
            }
            else
            {
                CommFail = true;
            }
            // Released before the error bookkeeping and the suspend wait, so a suspended thread
            // does not block other calls.
            stcTcpIntCon[Index].kzLibFunctionActive = false;
            if (CommFail)
            {
                // The counter rises to at most 10 over consecutive failed cycles, where a failed
                // Min, Max or YRA request marks the cycle. One clean cycle resets it to 0.
                if (stcTcpIntCon[Index].MeasuringResponseError < 10)
                    stcTcpIntCon[Index].MeasuringResponseError++;
                CommFail = false;

            }
            else
            {
                stcTcpIntCon[Index].MeasuringResponseError = 0;
            }
            // Sets kzSuspendStateIsArrived on each pass so SuspendMeasuring sees that the thread
            // is parked. ResumeMeasuring or StopMeasuring ends this wait within 50 ms.
            while (stcTcpIntCon[Index].kzMeasuringSuspend && stcTcpIntCon[Index].kzMeasuringAktiv)
            {
                stcTcpIntCon[Index].kzSuspendStateIsArrived = true;
                Thread.Sleep(50);
            }
        }// Measuring iteration
        stcTcpIntCon[Index].kzMeasuringAktiv = false;
        stcTcpIntCon[Index].kzMeasuringThreadIsFinished = true;
        timer.Stop();
        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> $MeasuringThread[" + Index.ToString() + "]() leave  " +
                "ID: " + stcTcpIntCon[Index].MeasuringThread.ManagedThreadId.ToString()); // ManagedThreadId important for async failures
    }
    
    public long CheckLostConnection(short DevIdx)
    {
        // Returns ERR_COMMUNICATION_TCPIP once ten consecutive measuring cycles have failed, else
        // 0. It only reads the counter kept by the measuring thread.
        long res = 0;
        int Index = (Int32)DevIdx;
        if (stcTcpIntCon[Index].MeasuringResponseError > 9)
            res = (long)HTCLCodes.ERR_COMMUNICATION_TCPIP;
        return res;
    }
    
    public Int64 StartMeasuring(Int16 DevIdx, UInt64 Mask)
    {
        // Starts native measuring with Mask as the first of six masks and launches
        // ThreadMeasuringMode. It returns ERR_MEASURING_ALREADY_ACTIVE while a measuring thread
        // runs. kzMeasuringAktiv is set by the new thread, not here.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> StartMeasuring[" + Index.ToString() + "](" + Mask.ToString("X") + ")");
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        if (stcTcpIntCon[Index].kzMeasuringAktiv)
            result = (Int64)HTCLCodes.ERR_MEASURING_ALREADY_ACTIVE;
        else
            result = HT_DeviceLib_StartMeasuring(Mask, 0, 0, 0, 0, 0);
        if (result == (long)HTCLCodes.SUCCESS)
        {
            stcTcpIntCon[Index].MeasuringThread = new Thread(new ParameterizedThreadStart(ThreadMeasuringMode));
            // Index is a UInt16, so the boxed argument fits the unboxing in the thread and in the
            // _ThreadSynchronisation calls it makes with it.
            stcTcpIntCon[Index].MeasuringThread.Start(Index);
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 SuspendMeasuring(UInt16 DevIdx)
    {
        // Asks the measuring thread to park after its current cycle and waits up to 100 × 10 ms
        // for the acknowledgement. It returns SUCCESS even when the wait runs out; only the trace
        // shows the timeout. A cycle whose request waits for its 8 s timeout lasts longer than
        // this 1 s wait.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        int Index = (Int32)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> SuspendMeasuring[" + Index.ToString() + "]()");
        if (!stcTcpIntCon[Index].kzMeasuringAktiv) result = (long)HTCLCodes.ERR_MEASURING_NOT_ACTIVE;
        if (result != (long)HTCLCodes.SUCCESS) return result;
        stcTcpIntCon[Index].kzSuspendStateIsArrived = false;
        stcTcpIntCon[Index].kzMeasuringSuspend = true;
        int i = 100;
        while (i > 0)
        {
            if (stcTcpIntCon[Index].kzSuspendStateIsArrived)
            {
                break;
            }
            System.Threading.Thread.Sleep(10);
            i--;
        }
        if (i > 0) Trace.Write("Suspend OK");
        else Trace.Write("Suspend timeout");
        return result;
    }
    public Int64 ResumeMeasuring(UInt16 DevIdx, bool kz)
    {
        // Clears the suspend request without checking that measuring is active, and returns the
        // native resume result.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        int Index = (Int32)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> ResumeMeasuring[" + Index.ToString() + "](" + kz.ToString() + ")");
        stcTcpIntCon[Index].kzMeasuringSuspend = false;
        result = HT_DeviceLib_ResumeMeasuring(kz);
        return result;
    }
    
    public Int64 StopMeasuring(int TcpIdx)
    {
        // Stops native measuring and the measuring thread, then waits up to 100 × 20 ms for the
        // thread to report that it finished. Returns ERR_LIB_TIMEOUT, ERR_MEASURING_NOT_ACTIVE or
        // the native stop result.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> StopMeasuring[" + TcpIdx.ToString() + "]()");
        result = _ThreadSynchronisation((UInt16)TcpIdx);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        if (!stcTcpIntCon[TcpIdx].kzMeasuringAktiv)
            result = (Int64)HTCLCodes.ERR_MEASURING_NOT_ACTIVE;
        else result = HT_DeviceLib_StopMeasuring();
        // When no measuring thread was running, nothing sets kzMeasuringThreadIsFinished back to
        // true, so the wait below runs its full 2 s.
        stcTcpIntCon[TcpIdx].kzMeasuringThreadIsFinished = false;
        stcTcpIntCon[TcpIdx].kzMeasuringAktiv = false;
        stcTcpIntCon[TcpIdx].kzCancelSendAndWait = true; // stoppe ev unendliches warten der Com-funktionen
        // Releasing the flag lets the measuring thread finish its claim loop, see kzMeasuringAktiv
        // cleared and exit.
        stcTcpIntCon[TcpIdx].kzLibFunctionActive = false;
        Int64 i = 100; // warten bis Thread idle
        while (stcTcpIntCon[TcpIdx].kzMeasuringThreadIsFinished == false)
        {
            Thread.Sleep((int)Timeout.THREAD_SYNC_TIMEOUT / 100);
            i--;
            if (i == 0) break;
        }
        // Cleared again so that a later SendAndWaitOnAnswer is not cancelled by a flag no wait
        // consumed.
        stcTcpIntCon[TcpIdx].kzCancelSendAndWait = false;
        return result;
    }
    public Int64 GetMinMaxOfMeasurement(UInt16 DevIdx)
    {
        // Only sets request flags. The measuring thread sends YRL and YRH at its next cycle and
        // passes the replies to HT_DeviceLib, so the values are not available when this returns.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        int Index = (Int32)DevIdx;
        if (!stcTcpIntCon[Index].kzMeasuringAktiv)
            result = (Int64)HTCLCodes.ERR_MEASURING_NOT_ACTIVE;
        else
        {
            stcTcpIntCon[Index].kzMeasureMin = true;
            stcTcpIntCon[Index].kzMeasureMax = true;
        }
        return result;
    }
    public Int64 ResetMinMaxOfMeasurement(UInt16 DevIdx)
    {
        // Sets a request flag that makes the next measuring cycle send YDA.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        int Index = (Int32)DevIdx;
        if (!stcTcpIntCon[Index].kzMeasuringAktiv)
            result = (Int64)HTCLCodes.ERR_MEASURING_NOT_ACTIVE;
        else
        {
            stcTcpIntCon[Index].kzDeleteMinMax = true;
        }
        return result;
    }
    // ==================================================== Datenübertragung ============
    public unsafe Int64 DetectSeriesParameter(UInt16 DevIdx, Int16 MemIdx)
    {
        // Reads the parameters of one stored series into HT_DeviceLib through MU and/or MI
        // requests, as HT_DeviceLib requires, and remembers MemIdx so a repeat call returns at
        // once. It first makes sure the channel configuration is known. It returns
        // ERR_LIB_TIMEOUT, or ERR_COMMUNICATION when the MU exchange fails. Failed MI requests are
        // skipped and SUCCESS is returned.
        Int64 result = (long)HTCLCodes.SUCCESS;
        var p = new byte[7];
        int i;
        UInt16 Index = (UInt16)DevIdx;
        // Cache hit: no flag is claimed and no request is sent.
        if (stcTcpIntCon[Index].LastDetectedSeries == MemIdx)
            return (long)HTCLCodes.SUCCESS;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> SDetectSeriesParameter[" + Index.ToString() + "](" + DevIdx.ToString()
                + "," + MemIdx.ToString() + ")");

        // Runs before the flag is claimed because DetectOnlineChannelKonfiguration claims it
        // itself.
        if (!stcTcpIntCon[Index].kzChannelConfig)
        {
            DetectOnlineChannelKonfiguration(DevIdx);
        }
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        long FreeSpace = 0;
        Int16 ofs;
        p[0] = (byte)'M';
        p[1] = (byte)'?';
        if (stcTcpIntCon[Index].DeviceType == 0x4070 && 0xff == (byte)MemIdx)
        {//bei im Menu gewähltem MC
            p[2] = (byte)(MemIdx);
        }
        else // normale Auswahl (andere Geräte)
            p[2] = (byte)(MemIdx + 1);
        ofs = 3;
        if (stcTcpIntCon[Index].DeviceType == 0x5070)
            p[ofs++] = (byte)((int)(MemIdx + 1) >> 8);

        // The MU request is rebuilt from index 0 of p, replacing the bytes set above. It is an X
        // prefix for the HT_3060 family, then M U and MemIdx + 1, plus the high byte of MemIdx + 1
        // for types 0x5070 and 0x4070. MemIdx 299 gives low byte 0x2C and high byte 0x01.
        i = HT_DeviceLib_Command_MU_Required((short)DevIdx);
        if (i == 1)
        {
            ofs = 0;
            if ((stcTcpIntCon[Index].DeviceType & 0xfff0) == (UInt16)DevKonstanten.HT_3060)
            {
                p[ofs++] = (byte)'X';               
            }
            p[ofs++] = (byte)'M';
            p[ofs++] = (byte)'U';
            p[ofs++] = (byte)(MemIdx + 1);

            if (stcTcpIntCon[Index].DeviceType == 0x5070 || stcTcpIntCon[Index].DeviceType == 0x4070)
                p[ofs++] = (byte)((int)(MemIdx + 1) >> 8);
            result = SendAndWaitOnAnswer(DevIdx, ref p, ofs, (int)Timeout.STD);
            if (result <= 0 || result > (long)HTCLCodes.ERROR)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_COMMUNICATION;
            }
            fixed (byte* p1 = stcTcpIntCon[Index].ReceiveBuffer)
            { i = HT_DeviceLib_Analyze_Command_MU(p1, (Int16)result); }
        }

        //  0x01: Home-Memory
        //  0x02: Recorder 0
        //  0x04: Recorder 1
        //  0x08: Recorder 2
        //  0x10: Recorder 3
        i = HT_DeviceLib_Command_MI_Required((short)DevIdx);
        // MI … S asks for the channel set of the series; reply bytes 1 to 8 form a 64-bit mask
        // with byte 1 as the lowest byte.
        if (i == 1)
        {
            p[0] = (byte)'M';
            p[1] = (byte)'I';
            p[2] = (byte)(MemIdx + 1);
            ofs = 3;
            if (stcTcpIntCon[Index].DeviceType == 0x5070)
                p[ofs++] = 0x00;
            p[ofs++] = (byte)'S';
            result = SendAndWaitOnAnswer(DevIdx, ref p, ofs, (int)Timeout.STD);
            if (result > 0)
            {
                // Byte 8 is shifted in first and ends up highest, so reply bytes 1..8 = 0A 00 … 00
                // give FreeSpace = 0x0A.
                for (i = 0; i < 8; i++)
                {
                    FreeSpace <<= 8;
                    FreeSpace |= stcTcpIntCon[Index].ReceiveBuffer[8 - i];
                }
                int ch = 0;
                int MaxCh = 0;
                // Each set bit is a channel number ch. MaxCh counts the set bits seen so far and
                // is the dense index handed to the analyzer. For 0x0A, channel 1 goes in as index
                // 0 and channel 3 as index 1.
                while (FreeSpace != 0) // Schleife bis alle bits ausgewertet sind
                {
                    if ((FreeSpace & 1) != 0)
                    {
                        p[0] = (byte)'M';
                        p[1] = (byte)'I';
                        p[2] = (byte)(MemIdx + 1);
                        ofs = 3;
                        if (stcTcpIntCon[Index].DeviceType == 0x5070)
                            p[ofs++] = (byte)((int)(MemIdx + 1) >> 8);
                        p[ofs++] = (byte)'K';
                        p[ofs++] = (byte)ch;
                        result = SendAndWaitOnAnswer(DevIdx, ref p, ofs, (int)Timeout.STD);
                        if (result > 0)
                        {
                            fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
                            {
                                result = HT_DeviceLib_Analyze_Command_MIKk((short)DevIdx, MemIdx,
                                   (Int16)MaxCh, pRec, (Int16)result);
                            }
                        }
                        MaxCh++;
                    } // if
                    // Shifting as ulong stops the top bit from being copied down, so the loop ends
                    // after at most 64 passes.
                    FreeSpace = (long)((ulong)FreeSpace >> 1);
                    ch++;
                }// while -- Ende Auswertung der MI:S - Abfrage
            } // if result > 0
        }// if MI
        // Set even when MI requests failed, so those requests are not repeated for this series
        // until another series has been detected.
        stcTcpIntCon[Index].LastDetectedSeries = MemIdx;
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> leave DetectSeries[" + Index.ToString() + "]");
        return (long)HTCLCodes.SUCCESS;
    }// DetectSeries
    // Function: TransferRecords <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<
    private unsafe void TransferRecords(int TcpIdx)
    {
        // Runs on the transfer thread and copies the selected series block by block into the open
        // MWF file through HT_DeviceLib_ThrowTransferBuffer, reporting progress as memory state 4.
        // It stops on completion, on kzCancelRecTransfer, or after four consecutive replies of the
        // wrong length. It then sets state 5 if all records arrived, else 7. It claims no busy
        // flag.
        Int64 result = (long)HTCLCodes.SUCCESS;
        UInt32 tmp;
        int tmprecsize;
        int cancel = 0;
        int tmpLength;
        byte[] p = new byte[10];
        float prozent = 0;
        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> TransferRecordsThread[" + TcpIdx.ToString() + "]() enter");
        stcTcpIntCon[TcpIdx]._SatzNummer = 1;// Kommando braucht  1
        tmprecsize = HT_DeviceLib_GetMessungSollRecSize();
        stcTcpIntCon[TcpIdx]._MessungSollRecords = (uint)HT_DeviceLib_GetMessungSollRecords();
        tmp = (uint)HT_DeviceLib_GetAnzahlSaetzeProTransfer();
        stcTcpIntCon[TcpIdx]._IstRecords = 0;
        // With 120 records, 50 records per request and 20-byte records, the blocks hold 50, 50 and
        // 20 records and the expected reply lengths are 1002, 1002 and 402. A target of 0 records
        // skips the loop and ends with state 5 at 0 percent.
        while (stcTcpIntCon[TcpIdx]._IstRecords < stcTcpIntCon[TcpIdx]._MessungSollRecords
            && !stcTcpIntCon[TcpIdx].kzCancelRecTransfer)
        {
            // letzter Datenblock eventuell kleiner
            if (stcTcpIntCon[TcpIdx]._MessungSollRecords - stcTcpIntCon[TcpIdx]._IstRecords < tmp)
                tmp = stcTcpIntCon[TcpIdx]._MessungSollRecords
                    - stcTcpIntCon[TcpIdx]._IstRecords;

            fixed (byte* pTmp = p)
            {
                tmpLength = HT_DeviceLib_CreateTransferCommand(pTmp,
                   stcTcpIntCon[TcpIdx].MemSlct[stcTcpIntCon[TcpIdx].SlctIndex],
                   stcTcpIntCon[TcpIdx]._IstRecords + 1, (Int16)tmp);
            }// Kommandostring aufbauen und an das Tcpip-Teilprogramm übergeben - wartet auf Antwort
            result = SendAndWaitOnAnswer((UInt16)TcpIdx, ref p, tmpLength, 10 * 1000);

            // The reply length must equal records × record size + 2 exactly.
            if (result != ((long)tmp * tmprecsize) + 2)
            {
                cancel++;
                Thread.Sleep(10);// Leitung erholen 
                if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0)
                {
                    Int64 lcrsoll = (long)((long)tmp * tmprecsize) + 2;
                    Trace.Write("CHTTcpIntLib.DLL-> Error Transfer record [" + TcpIdx.ToString() + "]: lrc=" +
                       result.ToString() + "   soll=" + lcrsoll.ToString());
                }
                // cancel counts consecutive mismatches and resets on a good block; the fourth
                // mismatch ends the loop.
                if (cancel > 3) break;
            }
            else
            {
                cancel = 0;
                fixed (byte* pRec = stcTcpIntCon[TcpIdx].ReceiveBuffer)
                { result = HT_DeviceLib_ThrowTransferBuffer(pRec, (Int16)tmp); }

                stcTcpIntCon[TcpIdx]._IstRecords += tmp; stcTcpIntCon[TcpIdx]._SatzNummer += tmp;
                // Example: 60 of 120 records gives 50 percent, truncated to short for
                // SetMemoryStatus.
                prozent = stcTcpIntCon[TcpIdx]._IstRecords * 100;
                prozent = prozent / (float)(stcTcpIntCon[TcpIdx]._MessungSollRecords);
                HT_DeviceLib_SetMemoryStatus((Int16)TcpIdx, 4, (Int16)prozent, false);

            }
        }
        if (stcTcpIntCon[TcpIdx]._IstRecords < stcTcpIntCon[TcpIdx]._MessungSollRecords) // endstatus des Jobs
            HT_DeviceLib_SetMemoryStatus((Int16)TcpIdx, 7, (Int16)prozent, true);
        else HT_DeviceLib_SetMemoryStatus((Int16)TcpIdx, 5, (Int16)prozent, true);
        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> TransferRecordsThread[" + TcpIdx.ToString() + "]() leave");
    }

    // Function: TransferSeries  <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<
    private unsafe void TransferSeries(object DevIdx)
    {
        // Transfer thread for types other than 0x5070 and 0x4070. For each MemSlct entry it
        // detects the series, waits for MCR to report 0 on HT_5060, opens the MWF file, runs
        // TransferRecords, closes the file and stores a result code in the transfer error list. It
        // ends at the next zero entry, on cancel, or when kzThreadAktiv is cleared. It then marks
        // remaining entries cancelled if requested and clears kzThreadAktiv.
        Int64 result = (long)HTCLCodes.SUCCESS;
        byte[] p = new byte[7];
        Int16 tmpLength;
        // Started with a boxed UInt16 by both SeriesToMwf and MultiSeriesToMwf.
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> TransferSeries[" + DevIdx.ToString() + "]() enter");
        result = HT_DeviceLib_ClearTransferErrorList();
        stcTcpIntCon[Index].kzMemoryTransferIsFinished = false;
        stcTcpIntCon[Index].SlctIndex = 0;
        HT_DeviceLib_SetMemoryStatus((Int16)Index, 4, 0, false);
        while (stcTcpIntCon[Index].kzThreadAktiv)
        {
            if (stcTcpIntCon[Index].kzCancelMemoryTransfer) break;
            // DetectSeriesParameter claims and releases the busy flag itself; for the first entry
            // it hits the cache filled by the starting call.
            result = DetectSeriesParameter(Index, stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex]);
            if (result == (long)HTCLCodes.SUCCESS)
            {
                if (stcTcpIntCon[Index].DeviceType == (UInt16)DevKonstanten.HT_5060)
                {
                    p[0] = (byte)'M';
                    p[1] = (byte)'C';
                    p[2] = (byte)'R';
                    p[3] = (byte)(stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex] + 1);
                    tmpLength = 4;
                    if (stcTcpIntCon[Index].DeviceType == 0x5070 || stcTcpIntCon[Index].DeviceType == 0x4070)
                        p[tmpLength++] = (byte)((int)(stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex] + 1) >> 8);
                    // Polls MCR once a second until reply bytes 1 and 2, read as a 16-bit value
                    // with byte 1 low, are 0. A reply of zero or less keeps polling.
                    while (stcTcpIntCon[Index].kzThreadAktiv)
                    {
                        result = SendAndWaitOnAnswer(Index, ref p, tmpLength, (int)Timeout.STD);
                        if (result > 0)
                        {
                            int i = (int)((int)(stcTcpIntCon[Index].ReceiveBuffer[2]) << 8);
                            i |= (int)(stcTcpIntCon[Index].ReceiveBuffer[1]);
                            if (i == 0 || i == -1)
                                break;
                        }
                        System.Threading.Thread.Sleep(1 * 1000);
                    }
                }
                if (!stcTcpIntCon[Index].kzThreadAktiv)
                    break;
                char[] sFile = new char[256];
                sFile = (stcTcpIntCon[Index].FileName + "\0").ToCharArray();
                // Open File
                fixed (char* pFileName = sFile)
                {
                    result = HT_DeviceLib_OpenMwfForFileTransfer(stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex],
                                                              pFileName);
                }
                // transfer record
                TransferRecords(Index);
                // close file
                result = HT_DeviceLib_CloseMwfForFileTransfer();
                // Fewer records than expected means the block loop ended early, either through a
                // cancel request or through failed replies.
                if (stcTcpIntCon[Index]._IstRecords < (uint)HT_DeviceLib_GetMessungSollRecords())
                {
                    if (stcTcpIntCon[Index].kzCancelMemoryTransfer)
                        result = (long)HTCLCodes.TRANSFER_SERIES_IS_CANCELED;
                    else result = (long)HTCLCodes.ERR_COMMUNICATION_TCP;
                }
            }
            HT_DeviceLib_SetTransferErrorListMember((Int16)stcTcpIntCon[Index].SlctIndex, (int)result);
            stcTcpIntCon[Index].SlctIndex++;
            // An entry of 0 ends the list, so series 0 can only be transferred as the first entry.
            if (stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex] == 0) break;
        }// Ende: Schleife --- for MemSlctIndx
        if (stcTcpIntCon[Index].kzCancelMemoryTransfer)
        { // eingestellte Archive ablehnen
            // A cancelled run records TRANSFER_SERIES_IS_CANCELED for the current entry and every
            // later one up to the terminating zero.
            while (stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex] != 0)
            {
                HT_DeviceLib_SetTransferErrorListMember((Int16)stcTcpIntCon[Index].SlctIndex,
                                                       (byte)HTCLCodes.TRANSFER_SERIES_IS_CANCELED);
                stcTcpIntCon[Index].SlctIndex++;
            }
        }
        stcTcpIntCon[Index].kzThreadAktiv = false;
        stcTcpIntCon[Index].kzMemoryTransferIsFinished = true;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> TransferSeries[" + DevIdx.ToString() + "]() leave");
    } //TransferSeries

    // Function: TransferMwfFile  <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<
    private unsafe void TransferMwfFile(object DevIdx)
    {
        // Transfer thread for types 0x5070 and 0x4070. For each MemSlct entry it opens the MWF
        // file, asks the size with FMS, reads the file in chunks of up to 1400 bytes with FMT,
        // writes each chunk with HTMWF_WriteDataBlock, then closes the file and sends FMC.
        // Progress goes to HT_DeviceLib as state 4, and each entry ends with state 5 or 7.
        // Shutdown and cancel marking match TransferSeries, except that a write error ends the
        // thread at once.
        Int64 result = (long)HTCLCodes.SUCCESS;
        byte[] p = new byte[20];
        Int64 tmp;
        Int64 FileSize = 0;
        Int64 ofs = 0;
        UInt16 sizet, i;
        float prozent = 0; int iErrNr = 0;
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> TransferMwfFile[" + DevIdx.ToString() + "]() enter");
        result = HT_DeviceLib_ClearTransferErrorList();
        stcTcpIntCon[Index].kzMemoryTransferIsFinished = false;
        stcTcpIntCon[Index].SlctIndex = 0;
        HT_DeviceLib_SetMemoryStatus((Int16)Index, 4, 0, false);
        while (stcTcpIntCon[Index].kzThreadAktiv)
        {
            if (stcTcpIntCon[Index].kzCancelMemoryTransfer) break;
            iErrNr = 0;
            result = DetectSeriesParameter(Index, stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex]);
            if (result == (long)HTCLCodes.SUCCESS)
            { // transfer archiv
                  // open file
                char[] sFile = new char[256];
                sFile = (stcTcpIntCon[Index].FileName + "\0").ToCharArray();
                fixed (char* pFileName = sFile)
                {
                    result = HT_DeviceLib_OpenMwfForFileTransfer(stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex],
                                                              pFileName);
                }
                p[0] = (byte)'F';
                p[1] = (byte)'M';
                p[2] = (byte)'S';
                // FMS and FMT carry the series index as stored in MemSlct, low byte first, without
                // the + 1 used by MU and MI.
                p[3] = (byte)stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex];
                p[4] = (byte)((int)stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex] >> 8);

                tmp = SendAndWaitOnAnswer(Index, ref p, 5, (int)Timeout.STD);
                // The file size is taken from reply bytes 3 to 5 with byte 3 lowest, so 00 10 00
                // gives 4096.
                if (tmp > 2)
                {
                    FileSize = 0;
                    for (i = 5; i > 2; i--)
                    {
                        FileSize <<= 8;
                        FileSize |= stcTcpIntCon[Index].ReceiveBuffer[i];
                    }
                    ofs = 0;
                    // A 4096-byte file is fetched as chunks of 1400, 1400 and 1296 bytes.
                    sizet = 1400;
                    while (ofs < FileSize)
                    {
                        if (stcTcpIntCon[Index].kzCancelMemoryTransfer)
                            break;
                        p[0] = (byte)'F';
                        p[1] = (byte)'M';
                        p[2] = (byte)'T';
                        p[3] = (byte)stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex];
                        p[4] = (byte)((int)stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex] >> 8);
                        // FMT layout: F M T, index low and high, 32-bit offset low byte first,
                        // then 16-bit size low byte first, 11 bytes in all.
                        p[5] = (byte)ofs;
                        p[6] = (byte)(ofs >> 8);
                        p[7] = (byte)(ofs >> 16);
                        p[8] = (byte)(ofs >> 24);
                        if ((ofs + sizet) > FileSize) sizet = (UInt16)(FileSize - ofs);
                        p[9] = (byte)sizet;
                        p[10] = (byte)(sizet >> 8);
                        tmp = SendAndWaitOnAnswer(Index, ref p, 11, (int)Timeout.STD);
                        // A good reply is one leading byte plus sizet data bytes; the data starts
                        // at ReceiveBuffer + 1.
                        if (tmp == sizet + 1)
                        {
                            fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
                            { result = HTMWF_WriteDataBlock(pRec + 1, (uint)ofs, sizet); }
                            if (result == 0) ofs += sizet;
                            else
                            { // Fehler beim schreiben des Files 
                                // A failed file write ends the thread directly, skipping
                                // HTMWF_CloseCreateSimple, FMC and the error list entry.
                                HT_DeviceLib_SetMemoryStatus((Int16)Index, 7, (Int16)prozent, true);
                                stcTcpIntCon[Index].kzThreadAktiv = false;
                                stcTcpIntCon[Index].kzMemoryTransferIsFinished = true;
                                return;
                            }
                            prozent = ofs * 100;
                            prozent /= FileSize;
                            HT_DeviceLib_SetMemoryStatus((Int16)Index, 4, (Int16)prozent, false);
                            HT_DeviceLib_InformFileTransferState((Int16)stcTcpIntCon[Index].SlctIndex,
                                                                (int)ofs, (int)FileSize);
                            // iErrNr counts consecutive wrong replies for the same chunk; the
                            // sixth one ends this file.
                            iErrNr = 0;
                        }
                        else iErrNr++;
                        if (iErrNr > 5)
                        { // more then 5 trys to get the same data
                            break; // stop with the trasfer process
                        }
                    }// while(ofs < FileSize){
                }// if Tmp > 2
                if (ofs < FileSize) HT_DeviceLib_SetMemoryStatus((Int16)Index, 7, (Int16)prozent, true);
                else HT_DeviceLib_SetMemoryStatus((Int16)Index, 5, (Int16)prozent, true);

                // Closes the MWF file before FMC is sent; the FMC reply is not checked.
                result = HTMWF_CloseCreateSimple();

                p[0] = (byte)'F';
                p[1] = (byte)'M';
                p[2] = (byte)'C';
                tmp = SendAndWaitOnAnswer(Index, ref p, 3, (int)Timeout.STD);

                if (ofs < FileSize)
                {
                    if (stcTcpIntCon[Index].kzCancelMemoryTransfer)
                        result = (long)HTCLCodes.TRANSFER_SERIES_IS_CANCELED;
                    else result = (long)HTCLCodes.ERR_COMMUNICATION_TCP;
                }
            }
            HT_DeviceLib_SetTransferErrorListMember((Int16)stcTcpIntCon[Index].SlctIndex, (int)result);
            stcTcpIntCon[Index].SlctIndex++;
            if (stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex] == 0) break;
        }// for MemSlctIndx
        HT_DeviceLib_InformFileTransferState((Int16)stcTcpIntCon[Index].SlctIndex, 0, 0); // final state : download finished
        if (stcTcpIntCon[Index].kzCancelMemoryTransfer)
        { // eingestellte Archive ablehnen
            while (stcTcpIntCon[Index].MemSlct[stcTcpIntCon[Index].SlctIndex] != 0)
            {
                HT_DeviceLib_SetTransferErrorListMember((Int16)stcTcpIntCon[Index].SlctIndex,
                                                       (byte)HTCLCodes.TRANSFER_SERIES_IS_CANCELED);
                stcTcpIntCon[Index].SlctIndex++;
            }
        }
        stcTcpIntCon[Index].kzThreadAktiv = false;
        stcTcpIntCon[Index].kzMemoryTransferIsFinished = true;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> TransferMwfFile[" + DevIdx.ToString() + "]() leave");
    } //TransferMwfFile

    public Int64 CancelSeriesToMwf(UInt16 DevIdx, byte mode)
    {
        // Mode 0 sets only kzCancelMemoryTransfer: TransferSeries finishes the current series
        // before stopping, while TransferMwfFile also checks the flag between chunks. Any other
        // mode also sets kzCancelRecTransfer, which ends TransferRecords at its next block. It
        // returns SUCCESS and does not wait for the thread.
        Int64 result = (long)HTCLCodes.SUCCESS;
        int Index = (Int32)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> CancelSeriesToMwf[" + Index.ToString() + "](" + mode.ToString() + ")");
        if (mode == 0)
        {// stop transfer, but let processing till end of current transfer cycle
            stcTcpIntCon[Index].kzCancelMemoryTransfer = true;
        }
        else
        {// stop directly - even during transfer
            stcTcpIntCon[Index].kzCancelMemoryTransfer = true;
            stcTcpIntCon[Index].kzCancelRecTransfer = true;
        }
        return result;
    }
    /// <summary>
    /// Archiv zu MWF - Datei übertragen
    /// </summary>
    /// <param name="MemIdx"></param>
    /// <param name="FName"></param>
    /// <returns></returns>
    public Int64 SeriesToMwf(UInt16 DevIdx, Int16 MemIdx, string FName)
    {
        // Transfers one series to an MWF file on a background thread and returns at once. The call
        // is rejected while a thread is active or the type is 0, and a failing
        // DetectSeriesParameter is returned before any thread starts. On success it returns the
        // result of HT_DeviceLib_SetAnzTransferMWF; GetMemoryStatus then reports progress.
        Int64 result = (long)HTCLCodes.SUCCESS;
        int Index = (Int32)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> SeriesToMwf[" + Index.ToString() + "](" + DevIdx.ToString() + ","
                + MemIdx.ToString() + "," + FName + ")");

        if (stcTcpIntCon[Index].kzThreadAktiv) return (long)HTCLCodes.ERR_THREAD_ACTIVE;
        if (stcTcpIntCon[Index].DeviceType == 0) return (long)HTCLCodes.ERR_DEVICE_PARA_UNKNOWN;

        result = DetectSeriesParameter(DevIdx, MemIdx);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        stcTcpIntCon[Index].DevSlct = (Int16)DevIdx;
        // MemSlct[1] = 0 terminates the one-entry list.
        stcTcpIntCon[Index].MemSlct[0] = MemIdx;
        stcTcpIntCon[Index].MemSlct[1] = 0;
        stcTcpIntCon[Index].SlctIndex = 0;
        stcTcpIntCon[Index].FileName = FName;
        result = HT_DeviceLib_SetAnzTransferMWF(1);
        // Types 0x5070 and 0x4070 use the file-based FMS/FMT transfer; other types use the
        // record-based one.
        if (stcTcpIntCon[Index].DeviceType == 0x5070
            || stcTcpIntCon[Index].DeviceType == 0x4070)
        {
            stcTcpIntCon[Index].TransferThread = new Thread(new ParameterizedThreadStart(TransferMwfFile));
            // kzThreadAktiv is set before Start so GetMemoryStatus and a second call see the
            // transfer at once. The cancel flags from an earlier cancel are cleared.
            stcTcpIntCon[Index].kzThreadAktiv = true;
            stcTcpIntCon[Index].kzCancelMemoryTransfer = false;
            stcTcpIntCon[Index].kzCancelRecTransfer = false;
            stcTcpIntCon[Index].TransferThread.Start(DevIdx);
        }
        else
        {
            stcTcpIntCon[Index].TransferThread = new Thread(new ParameterizedThreadStart(TransferSeries));
            stcTcpIntCon[Index].kzThreadAktiv = true;
            stcTcpIntCon[Index].kzCancelMemoryTransfer = false;
            stcTcpIntCon[Index].kzCancelRecTransfer = false;
            stcTcpIntCon[Index].TransferThread.Start(DevIdx);
        }
        return result;
    }
    public Int64 MultiSeriesToMwf(Int16 DevIdx, ref Int16[] MemIdx, string FName)
    {
        // Works like SeriesToMwf for several series. MemIdx must contain a zero after its first
        // entry. Only the first series is detected here; the others are detected on the thread.
        Int64 result = (long)HTCLCodes.SUCCESS;
        int Index = (Int32)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> MultiSeriesToMwf[" + Index.ToString() + "](" + DevIdx.ToString() + "..." + ","
                + FName + ")");

        if (stcTcpIntCon[Index].DeviceType == 0) return (long)HTCLCodes.ERR_DEVICE_PARA_UNKNOWN;
        if (stcTcpIntCon[Index].kzThreadAktiv) return (long)HTCLCodes.ERR_THREAD_ACTIVE;

        result = DetectSeriesParameter((UInt16)DevIdx, MemIdx[0]);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        // The caller's array itself becomes MemSlct, so later changes the caller makes to it are
        // seen by the transfer thread.
        stcTcpIntCon[Index].MemSlct = MemIdx;
        stcTcpIntCon[Index].SlctIndex = 0;
        stcTcpIntCon[Index].FileName = FName;
        // Counts entries up to the first zero after index 0, so { 5, 7, 0 } gives 2. An array
        // without such a zero throws IndexOutOfRangeException.
        Int16 FrqIdx = 1;
        while (MemIdx[FrqIdx] != 0)
            FrqIdx++;
        result = HT_DeviceLib_SetAnzTransferMWF(FrqIdx);
        if (stcTcpIntCon[Index].DeviceType == 0x5070
            || stcTcpIntCon[Index].DeviceType == 0x4070)
        {
            stcTcpIntCon[Index].TransferThread = new Thread(new ParameterizedThreadStart(TransferMwfFile));
            stcTcpIntCon[Index].kzThreadAktiv = true;
            stcTcpIntCon[Index].kzCancelMemoryTransfer = false;
            stcTcpIntCon[Index].kzCancelRecTransfer = false;
            stcTcpIntCon[Index].TransferThread.Start((UInt16)DevIdx);
        }
        else
        {
            stcTcpIntCon[Index].TransferThread = new Thread(new ParameterizedThreadStart(TransferSeries));
            stcTcpIntCon[Index].kzThreadAktiv = true;
            stcTcpIntCon[Index].kzCancelMemoryTransfer = false;
            stcTcpIntCon[Index].kzCancelRecTransfer = false;
            stcTcpIntCon[Index].TransferThread.Start((UInt16)DevIdx);
        }
        return result;
    }
    public unsafe Int64 ReadMemoryParameter(Int16 DevIdx)
    {
        // Sends PSR and passes the reply to HT_DeviceLib_AnalyzeAnswerOnCommand_PSR. It returns
        // SUCCESS whenever SendAndWaitOnAnswer did not return a negative value, including 0 for no
        // reply, and ignores the analyzer result. A negative value becomes
        // unchecked((int)ERR_COMMUNICATION), that is -536870847.
        Int64 result = (long)HTCLCodes.SUCCESS;
        int TcpIdx = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> ReadMemory[" + TcpIdx.ToString() + "](" + DevIdx.ToString() + ")");
        result = _ThreadSynchronisation((UInt16)TcpIdx);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        byte[] p = new byte[10];

        p[0] = (byte)'P';
        p[1] = (byte)'S';
        p[2] = (byte)'R'; // read-request of Memoryparameter
        result = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 3, (int)Timeout.STD);
        if (result < 0)
        {
            result = unchecked((int)HTCLCodes.ERR_COMMUNICATION);
        }
        else
        {
            fixed (byte* pRec = stcTcpIntCon[TcpIdx].ReceiveBuffer)
            { result = HT_DeviceLib_AnalyzeAnswerOnCommand_PSR(DevIdx, pRec); }
            result = (Int64)HTCLCodes.SUCCESS;
        }
        stcTcpIntCon[TcpIdx].kzLibFunctionActive = false;
        return result;
    }
    public unsafe Int64 WriteMemoryParameter(Int16 DevIdx)
    {
        // Sends PSW followed by the memory parameter block built by HT_DeviceLib. A reply whose
        // byte 1 is not 0 gives unchecked((int)ERR_FUNCTION_REJECTED), a non-blocking -5 gives the
        // positive ERR_FUNCTION_REJECTED, and no reply gives unchecked((int)ERR_COMMUNICATION). A
        // builder result of zero or less is returned unchanged without sending.
        Int64 result = (long)HTCLCodes.SUCCESS;
        int TcpIdx = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> WriteMemory[" + TcpIdx.ToString() + "](" + DevIdx.ToString() + ")");
        result = _ThreadSynchronisation((UInt16)TcpIdx);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        byte[] p = new byte[1000];
        p[0] = (byte)'P';
        p[1] = (byte)'S';
        p[2] = (byte)'W';
        // The block is written from p[3] on, behind the three header bytes, leaving it 997 bytes
        // of the 1000-byte array.
        fixed (byte* pTmp3 = &p[3])
        { result = HT_DeviceLib_BuildMemoryStructForInstrument(DevIdx, pTmp3); }
        if (result > 0)
        {
            result = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, (int)(result + 3), (int)Timeout.STD);
            if (-5 == result)
            {
                stcTcpIntCon[TcpIdx].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_FUNCTION_REJECTED;
            }
            if (result > 0)
            {
                if (stcTcpIntCon[TcpIdx].ReceiveBuffer[1] != 0x00)
                    result = unchecked((int)HTCLCodes.ERR_FUNCTION_REJECTED);
                else result = (long)HTCLCodes.SUCCESS;
            }
            else result = unchecked((int)HTCLCodes.ERR_COMMUNICATION);
        }
        stcTcpIntCon[TcpIdx].kzLibFunctionActive = false;
        return result;
    }
    public Int64 StartMemory(Int16 DevIdx)
    {
        // Marks the native memory status as recording, then sends PSS with memory index 0 and a 10
        // s timeout. A reply whose bytes 1 and 2 read 1 (byte 1 low) counts as started. Success
        // sets _MemStartMask[0], which StopMemoryAllDevices, TriggerMemoryAllDevices and
        // GetMemoryStatus read. Errors come back as negative unchecked int values.
        Int64 result = (long)HTCLCodes.SUCCESS;
        int TcpIdx = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> StartMemory[" + TcpIdx.ToString() + "](" + DevIdx.ToString() + ")");
        result = _ThreadSynchronisation((UInt16)TcpIdx);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        // Set before the request, so the native status says recording even if the start fails.
        HT_DeviceLib_SetMemoryStatus(DevIdx, 1, 0, false);
        // Clearing this makes GetMemoryStatus ask the device again instead of returning the status
        // of an earlier transfer.
        stcTcpIntCon[TcpIdx].kzMemoryTransferIsFinished = false;
        byte[] p = new byte[1000];
        p[0] = (byte)'P';
        p[1] = (byte)'S';
        p[2] = (byte)'S';
        p[3] = 0x00; // Memory-0
        result = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 4, (int)Timeout.LONG);  // Start Request
        if (result > 0)
        {
            int tmp = (int)((int)(stcTcpIntCon[TcpIdx].ReceiveBuffer[2]) << 8);
            tmp |= (int)(stcTcpIntCon[TcpIdx].ReceiveBuffer[1]);
            if (tmp != 1)
                result = unchecked((int)HTCLCodes.ERR_START_MEMORY);
            else
            {
                result = (Int64)HTCLCodes.SUCCESS;
                stcTcpIntCon[TcpIdx]._MemStartMask[0] = 1;
            }
        }
        else result = unchecked((int)HTCLCodes.ERR_COMMUNICATION);
        stcTcpIntCon[TcpIdx].kzLibFunctionActive = false;
        return result;
    }
    public Int64 StartMemory(UInt16 DevIdx)
    {
        // Overload for UInt16 indices: runs the Int16 version, then resets MemTrigger to 0 even
        // when the start failed.
        int TcpIdx = DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> StartMemory[" + TcpIdx.ToString() + "]()");
        Int64 result = StartMemory((Int16)DevIdx);
        stcTcpIntCon[DevIdx].MemTrigger = 0; // set internal state to start - just one recording can be done in single-shot-mode!
        return result;
    }
    public Int64 StopMemory(Int16 DevIdx)
    {
        // Sends PSB and returns SUCCESS for a reply of exactly 3 bytes. While MemTrigger is 0,
        // meaning TriggerMemory has not run since the start, an extra PSB is sent 100 ms earlier
        // and its reply ignored. The start mask and MemTrigger are cleared whatever the outcome.
        Int64 result;
        int TcpIdx = (UInt16)DevIdx;
        byte[] p = new byte[10];

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> StopMemory[" + TcpIdx.ToString() + "](" + DevIdx.ToString() + ")");
        result = _ThreadSynchronisation((UInt16)TcpIdx);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        if (stcTcpIntCon[DevIdx].MemTrigger == 0)
        {// eventuell Trigger-Memory gestoppt
            p[0] = (byte)'P';
            p[1] = (byte)'S';
            p[2] = (byte)'B';
            result = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 3, (int)Timeout.STD);
            Thread.Sleep(100);
        }
        p[0] = (byte)'P';
        p[1] = (byte)'S';
        p[2] = (byte)'B';
        result = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 3, (int)Timeout.STD);
        if (result == 3)
            result = (Int64)HTCLCodes.SUCCESS;
        else result = unchecked((int)HTCLCodes.ERR_COMMUNICATION);
        stcTcpIntCon[TcpIdx]._MemStartMask[0] = 0;
        stcTcpIntCon[DevIdx].MemTrigger = 0;
        stcTcpIntCon[TcpIdx].kzLibFunctionActive = false;
        return result;
    }
    //// stoppt im LAN die Messung an allen angeschlossenen Geräten
    public Int64 StopMemoryAllDevices()
    {
        // Stops memory on every connected slot whose start mask is set. The first failure returns
        // ERR_COMMUNICATION, and later slots are not stopped. sockinit is tested first because
        // _MemStartMask stays null until Connect runs for that slot.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> StopMemoryAllDevices()");
        for (Int16 TcpIdx = 0; TcpIdx < (Int16)HTCL_TCP_CONSTANTS.MAX_CONNECTIONS; TcpIdx++)
        {
            if (stcTcpIntCon[TcpIdx].sockinit)
            {
                if ((stcTcpIntCon[TcpIdx]._MemStartMask[0] != 0) && stcTcpIntCon[TcpIdx].sockconnected)
                {
                    result = StopMemory(TcpIdx);
                    if (result != (Int64)HTCLCodes.SUCCESS)
                    {
                        return (Int64)HTCLCodes.ERR_COMMUNICATION;
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// löst den Trigger des Speichers am Gerät aus
    /// </summary>
    public Int64 TriggerMemory(Int16 DevIdx)
    {
        // Sends PSB once and returns SUCCESS for a 3-byte reply. It sets MemTrigger to 1 whatever
        // the reply, so a later StopMemory sends PSB only once.
        UInt16 TcpIdx = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> TriggerMemory[" + TcpIdx.ToString() + "](" + DevIdx.ToString() + ")");
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        result = _ThreadSynchronisation(TcpIdx);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        byte[] p = new byte[10];
        p[0] = (byte)'P';
        p[1] = (byte)'S';
        p[2] = (byte)'B';
        result = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 3, (int)Timeout.STD);
        if (result == 3)
            result = (Int64)HTCLCodes.SUCCESS;
        else result = unchecked((int)HTCLCodes.ERR_COMMUNICATION);
        stcTcpIntCon[DevIdx].MemTrigger = 1;
        stcTcpIntCon[TcpIdx].kzLibFunctionActive = false;
        return result;
    }
    public Int64 TriggerMemoryAllDevices()
    {
        // Triggers every connected slot whose start mask is set. It does not stop on failure and
        // returns only the last TriggerMemory result.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> TriggerMemoryAllDevices[]()");
        for (Int16 TcpIdx = 0; TcpIdx < (Int16)HTCL_TCP_CONSTANTS.MAX_CONNECTIONS; TcpIdx++)
        {
            if (stcTcpIntCon[TcpIdx].sockinit)
            {
                if ((stcTcpIntCon[TcpIdx]._MemStartMask[0] != 0) && stcTcpIntCon[TcpIdx].sockconnected)
                    result = TriggerMemory(TcpIdx);
            }
        }
        return result;
    }
    public unsafe Int64 GetMemoryStatus(Int16 DevIdx, ref Int16 State, ref Int16 Progress)
    {
        // While a transfer thread runs, or after one has finished, State and Progress come from
        // HT_DeviceLib, which the transfer threads update. Otherwise PSZ is sent and the reply
        // decoded here. After a successful PSZ exchange the positive reply length is returned, not
        // SUCCESS.
        UInt16 TcpIdx = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> GetMemoryStatus[" + TcpIdx.ToString() + "](" + DevIdx.ToString() + ",...)");
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        byte[] p = new byte[10];
        result = _ThreadSynchronisation(TcpIdx);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        if ((stcTcpIntCon[TcpIdx].kzThreadAktiv) || (stcTcpIntCon[TcpIdx].kzMemoryTransferIsFinished))
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                Trace.Write("KzThreadAktiv[" + TcpIdx.ToString() + "]:" + stcTcpIntCon[TcpIdx].kzThreadAktiv.ToString()
                                       + " kzMemoryTransferIsFinished:" + stcTcpIntCon[TcpIdx].kzMemoryTransferIsFinished.ToString());
            fixed (Int16* pSt = &State)
            fixed (Int16* pPr = &Progress)
            { result = HT_DeviceLib_GetMemoryStatus(DevIdx, pSt, pPr); }
        }
        else
        {
            p[0] = (byte)'P';
            p[1] = (byte)'S';
            p[2] = (byte)'Z';
            result = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 3, (int)Timeout.STD);
            if (result > 0)
            {
                // Reply byte 1 = 0 gives READY_FOR_TRANSFER_TO_PC when StartMemory succeeded
                // earlier, else DEV_NOT_INVOLVED with Progress untouched. Byte 1 = 1 gives
                // RECORDING with byte 2 as the progress. Other values leave State unchanged.
                if (stcTcpIntCon[TcpIdx].ReceiveBuffer[1] == 0)
                {
                    if (stcTcpIntCon[TcpIdx]._MemStartMask[0] != 0)
                    {
                        State = (short)HTCL_MEMORY_STATE.READY_FOR_TRANSFER_TO_PC;
                        Progress = 0;
                    }
                    else
                    {
                        State = (short)HTCL_MEMORY_STATE.DEV_NOT_INVOLVED;
                    }
                }
                else if (stcTcpIntCon[TcpIdx].ReceiveBuffer[1] == 1)
                {
                    State = (short)HTCL_MEMORY_STATE.RECORDING;
                    Progress = stcTcpIntCon[TcpIdx].ReceiveBuffer[2];
                }
                // Byte 4 = 1 overrides the above with TRANSFER_TO_SD and takes byte 5 as the
                // progress.
                if (stcTcpIntCon[TcpIdx].ReceiveBuffer[4] == 1)
                {
                    State = (short)HTCL_MEMORY_STATE.TRANSFER_TO_SD;
                    Progress = stcTcpIntCon[TcpIdx].ReceiveBuffer[5];
                }
            }
            else result = unchecked((int)HTCLCodes.ERR_COMMUNICATION);
        }
        stcTcpIntCon[TcpIdx].kzLibFunctionActive = false;
        return result;
    }
    public unsafe Int64 DeleteMemory(Int16 DevIdx, Int16 Mode, UInt16 MemIdx)
    {
        // HT_DeviceLib builds the delete command for Mode and MemIdx, and it is sent only for a
        // positive length, with a 200 s timeout. Reply bytes 1 and 2 must both be 0 for SUCCESS,
        // else ERR_DELETE_MEMORY. No reply gives ERR_COMMUNICATION, and a non-positive builder
        // length is returned unchanged.
        Int64 result;
        UInt16 TcpIdx = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> DeleteMemory[" + TcpIdx.ToString() + "](" + DevIdx.ToString() +
                "," + Mode.ToString() + "," + MemIdx.ToString() + ")");

        result = _ThreadSynchronisation(TcpIdx);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        byte[] p = new byte[10];
        fixed (byte* pTmp = p)
        { result = HT_DeviceLib_BuildCommandDeleteMemory(DevIdx, pTmp, Mode, MemIdx); }
        if (result > 0)
        {
            result = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, (int)result, (int)Timeout.LONGLONG);
            if (result > 0)
            {
                if ((stcTcpIntCon[TcpIdx].ReceiveBuffer[2] != 0) || (stcTcpIntCon[TcpIdx].ReceiveBuffer[1] != 0))
                    result = (Int64)HTCLCodes.ERR_DELETE_MEMORY;
                else result = (Int64)HTCLCodes.SUCCESS;
            }
            else result = (Int64)HTCLCodes.ERR_COMMUNICATION;
        }
        stcTcpIntCon[TcpIdx].kzLibFunctionActive = false;
        return result;
    }
    public Int64 DeleteMemoryAllDevices()
    {
        // Calls DeleteMemory with the fixed arguments 1 and 9 for each connected slot, stops at
        // the first failure and returns it.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> DeleteMemoryAllDevices[]()");
        for (Int16 TcpIdx = 0; TcpIdx < (Int16)HTCL_TCP_CONSTANTS.MAX_CONNECTIONS; TcpIdx++)
        {
            if (stcTcpIntCon[TcpIdx].sockinit)
            {
                if (stcTcpIntCon[TcpIdx].sockconnected)
                {
                    result = DeleteMemory(TcpIdx, 1, 9);
                    if (result != (Int64)HTCLCodes.SUCCESS)
                    {
                        break;
                    }
                }
            }
        }
        return result;
    }

    public unsafe Int64 ReadDeviceParameter(Int16 DevIdx)
    {
        // Reads device settings in the order Z, PGER, PGR, PGXR (type 0x4070 only) and PGM?. Each
        // is sent only when HT_DeviceLib reports support, except PGR, which is always sent.
        // Replies go to their analyzers, and requests without a reply are skipped. It returns the
        // result of the last Z, PGER, PGR or PGXR analyzer that ran, or SUCCESS.
        Int64 result = (long)HTCLCodes.SUCCESS;
        Int64 tmp;
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> ReadDeviceParameter[" + Index.ToString() + "]()");
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        if (HT_DeviceLib_IfSupportCommand_Z(DevIdx))
        {
            // In each of these calls Number equals the string length, so the string is sent as it
            // is and the Add byte is not used.
            tmp = SendAndWaitOnAnswer((UInt16)DevIdx, "Z", 1, (byte)0, (int)Timeout.STD);
            if (tmp > 0)
            {
                fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
                { result = HT_DeviceLib_AnalyzeAnswerOnCommand_Z(DevIdx, pRec); }
            }
        }
        if (HT_DeviceLib_IfSupportCommand_PGE(DevIdx))
        {
            tmp = SendAndWaitOnAnswer((UInt16)DevIdx, "PGER", 4, (byte)0, (int)Timeout.STD);
            if (tmp > 0)
            {
                fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
                { result = HT_DeviceLib_AnalyzeAnswerOnCommand_PGER(DevIdx, pRec); }
            }
        }
        tmp = SendAndWaitOnAnswer((UInt16)DevIdx, "PGR", 3, (byte)0, (int)Timeout.STD);
        if (tmp > 0)
        {
            fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
            { result = HT_DeviceLib_AnalyzeAnswerOnCommand_PGR(DevIdx, pRec); }
        }
        if (stcTcpIntCon[Index].DeviceType == 0x4070)
        {
            if (HT_DeviceLib_IfSupportCommand_PGX(DevIdx))
            {
                tmp = SendAndWaitOnAnswer((UInt16)DevIdx, "PGXR", 4, (byte)0, (int)Timeout.STD);
                if (tmp > 0)
                {
                    fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
                    { result = HT_DeviceLib_AnalyzeAnswerOnCommand_PGXR(DevIdx, pRec); }
                }
            }
        }
        if (HT_DeviceLib_IfSupportCommand_PGMqm(DevIdx))
        {
            tmp = SendAndWaitOnAnswer((UInt16)DevIdx, "PGM?", 4, (byte)0, (int)Timeout.STD);
            if (tmp > 0)
            {
                // Reply byte 1 is taken as the logger mode; the bool result of the setter is not
                // checked.
                fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)

                { HT_DeviceLib_SetDeviceLoggerMode(DevIdx, pRec[1]); }
            }
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }

    public unsafe Int64 WriteDeviceParameter(Int16 DevIdx)
    {
        // Writes the logger mode with PGM and the device structure with PGW, each only when
        // supported. -6 (host did not answer the ping) gives ERR_DEVICE_RESPONSE. Other negative
        // results give ERR_FUNCTION_REJECTED, as does a PGW reply whose byte 1 is not 0. Negative
        // values from HT_DeviceLib are returned unchanged; otherwise SUCCESS.
        Int64 result = (long)HTCLCodes.SUCCESS;
        Int64 tmp;
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> WriteDeviceParameter[" + Index.ToString() + "]()");
        byte[] p = new byte[2000];
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        if (HT_DeviceLib_IfSupportCommand_PGM(DevIdx))
        {
            p[0] = (byte)'P';	// 80
            p[1] = (byte)'G';	// 71
            p[2] = (byte)'M';	// 77;

            result = HT_DeviceLib_GetDeviceLoggerMode(DevIdx);
            if (result < 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return result;
            }
            p[3] = (byte)(result);
            tmp = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 4, (int)Timeout.STD);
            if (-6 == tmp)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_DEVICE_RESPONSE;// timeout-error
            }
            if (tmp < 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_FUNCTION_REJECTED;
            }
        }
        if (HT_DeviceLib_IfSupportCommand_PGW(DevIdx))
        {
            p[0] = (byte)'P';	// 80
            p[1] = (byte)'G';	// 71
            p[2] = (byte)'W';	// 87;
            // The structure is written from p[3], so it may take up to 1997 bytes of the 2000-byte
            // array.
            fixed (byte* pDst3 = &p[3])
            {
                result = HT_DeviceLib_BuildDeviceStructForInstrument(DevIdx, pDst3);
            }
            if (result < 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return result;
            }
            tmp = SendAndWaitOnAnswer((UInt16)DevIdx, ref p, (int)(3 + result), (int)Timeout.STD);
            if (-6 == tmp)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_DEVICE_RESPONSE;// timeout-error
            }
            if (tmp < 0 || stcTcpIntCon[Index].ReceiveBuffer[1] != 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return (long)HTCLCodes.ERR_FUNCTION_REJECTED;// Funktion wurde nicht ausgeführt
            }
        }
        result = (long)HTCLCodes.SUCCESS;
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 WriteDeviceDateAndTime(Int16 DevIdx)
    {
        // Sends the PC's local date and time. HT_5060 and 0x2025 get PD (day, month, year high,
        // year low) and must answer with bytes 1 and 2 at 0; HT_5060 then gets PT (hour, minute,
        // second) the same way. Other types get PD and T in one 10-byte message without waiting
        // for a reply. Errors are ERR_COMMUNICATION_TCP or ERR_SET_DATE_AND_TIME.
        Int64 result = (long)HTCLCodes.SUCCESS;
        int i;
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> WriteDeviceDateAndTime[" + Index.ToString() + "]()");
        byte[] p = new byte[10];
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        UInt16 sYear = (UInt16)System.DateTime.Now.Year;
        Byte bMonth = (Byte)System.DateTime.Now.Month;
        Byte bDay = (Byte)System.DateTime.Now.Day;
        Byte bHour = (Byte)System.DateTime.Now.Hour;
        Byte bMinute = (Byte)System.DateTime.Now.Minute;
        Byte bSecond = (Byte)System.DateTime.Now.Second;

        p[0] = (byte)'P';
        p[1] = (byte)'D';
        p[2] = (byte)bDay;
        p[3] = (byte)bMonth;
        // The year goes high byte first, unlike the low-byte-first fields elsewhere in this class.
        p[4] = (byte)(sYear >> 8);
        p[5] = (byte)sYear;
        if ((stcTcpIntCon[Index].DeviceType == (UInt16)DevKonstanten.HT_5060)
            || (stcTcpIntCon[Index].DeviceType == 0x2025))
        {
            i = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 6, (int)Timeout.STD);
            if (i < 0) result = (long)HTCLCodes.ERR_COMMUNICATION_TCP;
            else
            {
                if (stcTcpIntCon[Index].ReceiveBuffer[1] != 0x00 ||
                     stcTcpIntCon[Index].ReceiveBuffer[2] != 0x00) result = (long)HTCLCodes.ERR_SET_DATE_AND_TIME;
            }
            if (result == (long)HTCLCodes.SUCCESS)
            {
                p[0] = (byte)'P';
                p[1] = (byte)'T';
                p[2] = (byte)(bHour);
                p[3] = (byte)(bMinute);
                p[4] = (byte)(bSecond);
                if ((stcTcpIntCon[Index].DeviceType == (UInt16)DevKonstanten.HT_5060))
                {
                    i = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 5, (int)Timeout.STD);
                    if (i < 0) result = (long)HTCLCodes.ERR_COMMUNICATION_TCP;
                    else
                    {
                        if (stcTcpIntCon[Index].ReceiveBuffer[1] != 0x00 ||
                             stcTcpIntCon[Index].ReceiveBuffer[2] != 0x00)
                            result = (long)HTCLCodes.ERR_SET_DATE_AND_TIME;
                    }
                }
            }
        }
        else
        {
            p[6] = (byte)'T';
            p[7] = (byte)bHour;
            p[8] = (byte)bMinute;
            p[9] = (byte)bSecond;
            i = (int)Send(DevIdx, ref p, 10);
            if (i != 0) result = (long)HTCLCodes.ERR_COMMUNICATION_TCP;
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 GetDeviceLicenseCode(Int16 DevIdx, byte Type, ref byte[] buffer)
    {
        // Sends LR with Type and copies the reply, without its first byte, into buffer. buffer
        // must be at least as long as the reply length SendAndWaitOnAnswer returns, or
        // IndexOutOfRangeException follows.
        Int64 result = (long)HTCLCodes.SUCCESS;
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> GetDeviceLicenseCode[" + Index.ToString() + "]()");
        var p = new byte[5];
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        p[0] = (byte)'L';
        p[1] = (byte)'R';
        p[2] = (byte)Type;
        int tmp = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 3, (int)Timeout.STD);
        if (tmp > 0)
        {
            for (int i = 0; i < tmp; i++)
                buffer[i] = stcTcpIntCon[Index].ReceiveBuffer[i + 1];
        }
        else result = (long)HTCLCodes.ERR_COMMUNICATION_TCP;
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 GetDeviceSupportedBlockFunctions(Int16 DevIdx, ref UInt32 Mask)
    {
        // Sends PGP? and takes Mask from reply byte 2 alone, so only its low 8 bits can be set.
        // Replies of 2 bytes or fewer give ERR_COMMUNICATION_TCP.
        Int64 result = (long)HTCLCodes.SUCCESS;
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> GetDeviceSupportedBlockFunctions[" + Index.ToString() + "]()");
        var p = new byte[5];
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        p[0] = (byte)'P';
        p[1] = (byte)'G';
        p[2] = (byte)'P';
        p[3] = (byte)'?';
        int tmp = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 4, (int)Timeout.STD);
        if (tmp > 2)
        {
            Mask = (UInt32)stcTcpIntCon[Index].ReceiveBuffer[2];
        }
        else result = (long)HTCLCodes.ERR_COMMUNICATION_TCP;
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 GetDeviceBlockedFunctions(Int16 DevIdx, ref UInt32 Mask)
    {
        // Sends PGPR and builds Mask from reply bytes 1 to 4 with byte 1 lowest, so 01 00 00 80
        // gives 0x80000001.
        Int64 result = (long)HTCLCodes.SUCCESS;
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> GetDeviceBlockedFunctions[" + Index.ToString() + "]()");
        var p = new byte[5];
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        p[0] = (byte)'P';
        p[1] = (byte)'G';
        p[2] = (byte)'P';
        p[3] = (byte)'R';
        int tmp = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 4, (int)Timeout.STD);
        if (tmp > 4)
        {
            Mask = 0;
            for (int i = 4; i > 0; i--)
            {
                Mask <<= 8;
                Mask += stcTcpIntCon[Index].ReceiveBuffer[i];
            }
        }
        else result = (long)HTCLCodes.ERR_COMMUNICATION_TCP;
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 GetDeviceBlockedFunctionPassword(Int16 DevIdx, ref byte[] cPassword)
    {
        // Sends the same PGPR request and copies reply bytes 5 to 20, 16 bytes, into cPassword,
        // which must hold 16 bytes. The copy length does not depend on the reply length.
        Int64 result = (long)HTCLCodes.SUCCESS;
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> GetDeviceBlockedFunctionPassword[" + Index.ToString() + "]()");
        var p = new byte[5];
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        p[0] = (byte)'P';
        p[1] = (byte)'G';
        p[2] = (byte)'P';
        p[3] = (byte)'R';
        int tmp = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 4, (int)Timeout.STD);
        if (tmp > 4)
        {
            for (int i = 5; i <= 20; i++)
            {
                cPassword[i - 5] = stcTcpIntCon[Index].ReceiveBuffer[i];

            }
        }
        else result = (long)HTCLCodes.ERR_COMMUNICATION_TCP;
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 SetDeviceBlackboxMode(Int16 DevIdx, Int16 Mode)
    {
        // Sends W, Mode and a third byte, which is DevIdx when Mode is 1 and 0 otherwise. Reply
        // bytes 1 and 2 must be 0, else ERR_SET_BLACKBOXMODE; an accepted mode is stored in
        // _kzBlackboxMode. A reply of 2 bytes or fewer returns SUCCESS without storing the mode.
        Int64 result = (long)HTCLCodes.SUCCESS;
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> SetDeviceBlackBoxMode[" + Index.ToString() + "](" + DevIdx.ToString()
                                 + "Mode=" + Mode.ToString() + ")");
        byte[] p = new byte[3];
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        p[0] = (byte)'W';
        p[1] = (byte)Mode;
        if (Mode == 1)
            p[2] = (byte)DevIdx; // boxindex 
        else p[2] = 0;
        int tmp = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 3, (int)Timeout.STD);
        if (tmp > 2)
        {
            if ((stcTcpIntCon[Index].ReceiveBuffer[1] != 0x00) ||
                (stcTcpIntCon[Index].ReceiveBuffer[2] != 0x00))
                result = (long)HTCLCodes.ERR_SET_BLACKBOXMODE;
            else stcTcpIntCon[Index]._kzBlackboxMode[DevIdx] = (Int16)Mode;
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 SetDeviceBlackboxMode(Int16 DevIdx, Int16 Mode, Int16 kzBlockKeyBoard)
    {
        // Same request, but the third byte is kzBlockKeyBoard when Mode is not 1, and the accepted
        // mode is not stored.
        Int64 result = (long)HTCLCodes.SUCCESS;
        byte[] p = new byte[3];
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL-> SetDeviceBlackBoxMode[" + Index.ToString() + "](" + DevIdx.ToString()
                + ", mode=" + Mode.ToString()
                                 + ",kzBlocKeyBoard=" + kzBlockKeyBoard.ToString() + ")");
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;
        p[0] = (byte)'W';
        p[1] = (byte)Mode;
        if (Mode == 1)
            p[2] = (byte)DevIdx; // boxindex 
        else p[2] = (byte)kzBlockKeyBoard;
        int tmp = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 3, (int)Timeout.STD);
        if (tmp > 2)
        {
            if ((stcTcpIntCon[Index].ReceiveBuffer[1] != 0x00) ||
                (stcTcpIntCon[Index].ReceiveBuffer[2] != 0x00))
                result = (long)HTCLCodes.ERR_SET_BLACKBOXMODE;
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 GetDeviceMode(Int16 DevIdx)
    {
        // Sends Z and returns YES when reply byte 4 is non-zero and NO when it is 0. A reply of 2
        // bytes or fewer returns SUCCESS, which has the same value as NO.
        Int64 result = (long)HTCLCodes.SUCCESS;
        UInt16 Index = (UInt16)DevIdx;
        byte[] p = new byte[3];
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        p[0] = (byte)'Z';
        int tmp = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 1, (int)Timeout.STD);
        if (tmp > 2)
        {
            if (stcTcpIntCon[Index].ReceiveBuffer[4] == 0) result = (long)HTCLCodes.NO;
            else result = (long)HTCLCodes.YES;
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 FormatDeviceMemoryCard(Int16 DevIdx)
    {
        // Sends PGHCF. Reply bytes 1 and 2 must be 0, else ERR_FORMAT_MEMORYCARD; no reply or a
        // short one returns SUCCESS.
        Int64 result = (long)HTCLCodes.SUCCESS;
        byte[] p = new byte[5];
        UInt16 Index = (UInt16)DevIdx;
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        p[0] = (byte)'P';	// 80
        p[1] = (byte)'G';	// 71 
        p[2] = (byte)'H';	// 72 
        p[3] = (byte)'C';	// 67
        p[4] = (byte)'F';	// 70;

        int tmp = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 5, (int)Timeout.STD);
        if (tmp > 2)
        {
            if ((stcTcpIntCon[Index].ReceiveBuffer[1] != 0x00) ||
                (stcTcpIntCon[Index].ReceiveBuffer[2] != 0x00))
                result = (long)HTCLCodes.ERR_FORMAT_MEMORYCARD;
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public Int64 DeviceStartCanOpen(Int16 DevIdx, Int16 BusIdx)
    {
        // Sends PGHS with the bus index. The reply check matches FormatDeviceMemoryCard, and
        // failure gives ERR_START_CANOPEN.
        Int64 result = (long)HTCLCodes.SUCCESS;
        UInt16 Index = (UInt16)DevIdx;
        byte[] p = new byte[5];
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        p[0] = (byte)'P';  // 80
        p[1] = (byte)'G';
        p[2] = (byte)'H';  // 72
        p[3] = (byte)'S';  // 83
        p[4] = (byte)BusIdx;

        int tmp = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 5, (int)Timeout.STD);
        if (tmp > 2)
        {
            if ((stcTcpIntCon[Index].ReceiveBuffer[1] != 0x00) ||
                (stcTcpIntCon[Index].ReceiveBuffer[2] != 0x00))
                result = (long)HTCLCodes.ERR_START_CANOPEN;
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }
    public unsafe Int64 GetDevicePowerState(Int16 DevIdx, ref Int16 BatteryState, ref Int16 ExtPowerState)
    {
        // Sends AP and lets HT_DeviceLib_AnalyzeAnswerOnCommand_AP write both outputs through
        // pinned pointers. Without a reply, both outputs keep their values and SUCCESS is
        // returned.
        Int64 result = (long)HTCLCodes.SUCCESS;
        var p = new byte[5];
        int tmp;
        UInt16 Index = (UInt16)DevIdx;
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        p[0] = (byte)'A';
        p[1] = (byte)'P';
        tmp = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 2, (int)Timeout.STD);
        if (tmp > 0)
        {
            fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
            fixed (Int16* pBS = &BatteryState)
            fixed (Int16* pEPS = &ExtPowerState)
            {
                result = HT_DeviceLib_AnalyzeAnswerOnCommand_AP(DevIdx, pRec, (Int16)tmp, pBS, pEPS);
            }
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }

    // Projektfunktionen *********************************************
    /// <summary>
    /// Projekt vom Gerät lesen
    /// </summary>
    /// <param name="PrjIdx"></param>
    /// <param name="MaxChannel"></param>
    /// <returns></returns>
    public unsafe Int64 ReadProjectParameter(Int16 DevIdx, Int16 PrjIdx, int MaxChannel)
    {
        // Reads project PrjIdx in parts with PPR requests: the header H, one k request per
        // channel, and for types 0x5070 and 0x4070 five l requests. Channel and l replies are
        // joined in a 10000-byte buffer before analysis, and every copy is checked with
        // IsCopyInRange, failing with ERR_DATA_FORMAT_ANSWER. A final result of 0 confirms the
        // project state in HT_DeviceLib.
        Int64 result = (long)HTCLCodes.SUCCESS;
        UInt16 Index = (UInt16)DevIdx;
        int i, j, k;
        int dst, len;
        var p = new byte[6];
        var buffer = new byte[10000];
        // Checked before the busy flag is claimed, so this early exit needs no release.
        int chsize = (int)HT_DeviceLib_GetChannelSize(DevIdx);
        if (chsize < 0)
        {
            result = (Int64)HTCLCodes.ERR_DATA_FORMAT_ANSWER;
            return result;
        }
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL->ReadProjectParameter[" + Index.ToString() + "](" + DevIdx.ToString() + ","
                                          + PrjIdx.ToString() + "," + MaxChannel.ToString() + ")");
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        // Lesen Projektbeschreibung -- A
        p[0] = (byte)'P';
        p[1] = (byte)'P';
        p[2] = (byte)'R';
        p[3] = (byte)PrjIdx;
        p[4] = (byte)'H';
        i = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 5, (int)Timeout.STD);
        if (i > 0)
        {
            // 0xFF in reply byte 1 or 2 returns ERR_PROJECT_NOT_AVAILABLE.
            if (((int)0xff == stcTcpIntCon[Index].ReceiveBuffer[1]) ||
                ((int)0xff == stcTcpIntCon[Index].ReceiveBuffer[2]))
            {
                result = (Int64)HTCLCodes.ERR_PROJECT_NOT_AVAILABLE;// Projektnummer nicht verfügbar
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return result;
            }
            fixed (byte* pRec = stcTcpIntCon[Index].ReceiveBuffer)
            {
                result = HT_DeviceLib_AnalyzeAnswerOnCommand_PPR(DevIdx, PrjIdx, pRec, (byte)'H', 0);
            }
        }
        else result = (Int64)HTCLCodes.ERR_COMMUNICATION;
        if (result < 0)
        {
            stcTcpIntCon[Index].kzLibFunctionActive = false;
            return result;
        }
        // Lesen Proj Kanalbeschreibung -- B
        for (j = 0; j < MaxChannel; j++)
        {
            p[4] = (byte)'k';
            p[5] = (byte)j;
            i = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 6, (int)Timeout.STD);
            if (i < 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                result = (Int64)HTCLCodes.ERR_COMMUNICATION;
                return result;
            }
            // Replies for channels 0 and 12 are copied whole to buffer[0]. Any other channel j
            // drops its first byte and lands at j * (i - 1) + 1. With 101-byte replies, channel 0
            // fills buffer[0..100], channel 1 buffer[101..200] and channel 2 buffer[201..300].
            k = 1;
            if ((j == 0) || (j == 12))
            {
                k = 0;
                dst = 0;
                len = i;
            }
            else
            {
                dst = j * (i - 1) + 1;
                len = i - 1;
            }
            // A reply length of 0 makes len -1 for channels other than 0 and 12, and IsCopyInRange
            // rejects it.
            if (!IsCopyInRange(stcTcpIntCon[Index].ReceiveBuffer, k, buffer, dst, len))
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                result = (Int64)HTCLCodes.ERR_DATA_FORMAT_ANSWER;
                return result;
            }
            System.Buffer.BlockCopy(stcTcpIntCon[Index].ReceiveBuffer, k, buffer, dst, len);
            // After channel 11 the analyzer reads the joined buffer as part 0. After the last
            // channel it gets part 1, starting 12 channel sizes into the buffer.
            if (j == 11)
            {
                fixed (byte* pRec = buffer)
                { result = HT_DeviceLib_AnalyzeAnswerOnCommand_PPR(DevIdx, PrjIdx, pRec, (byte)'K', 0); }
            }
            if (j == (MaxChannel - 1))
            {
                fixed (byte* pRec = buffer)
                { result = HT_DeviceLib_AnalyzeAnswerOnCommand_PPR(DevIdx, PrjIdx, pRec + 12 * chsize, (byte)'K', 1); }
            }
            if (result < 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return result;
            }
        }
        if (stcTcpIntCon[Index].DeviceType == 0x5070 || stcTcpIntCon[Index].DeviceType == 0x4070)
        {
            // Lesen Projektparametern -- C ********************
            p[4] = (byte)'l';
            // The five l replies use the same joining rule, with only j = 0 kept whole.
            for (j = 0; j < 5; j++)
            {
                p[5] = (byte)j;
                i = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref p, 6, (int)Timeout.STD);
                if (i < 0)
                {
                    stcTcpIntCon[Index].kzLibFunctionActive = false;
                    result = (Int64)HTCLCodes.ERR_COMMUNICATION;
                    return result;
                }
                k = 1;
                if (j == 0)
                {
                    k = 0;
                    dst = 0;
                    len = i;
                }
                else
                {
                    dst = j * (i - 1) + 1;
                    len = i - 1;
                }
                if (!IsCopyInRange(stcTcpIntCon[Index].ReceiveBuffer, k, buffer, dst, len))
                {
                    stcTcpIntCon[Index].kzLibFunctionActive = false;
                    result = (Int64)HTCLCodes.ERR_DATA_FORMAT_ANSWER;
                    return result;
                }
                System.Buffer.BlockCopy(stcTcpIntCon[Index].ReceiveBuffer, k, buffer, dst, len);
            }
            fixed (byte* pRec = buffer)
            {
                result = HT_DeviceLib_AnalyzeAnswerOnCommand_PPR(DevIdx, PrjIdx, pRec, (byte)'L', 0);
            }
        }
        if (result < 0)
        {
            stcTcpIntCon[Index].kzLibFunctionActive = false;
            return result; // Info-Block fehlerhaft
        }
        else
        {
            if (result == 0) HT_DeviceLib_SetProjectState(DevIdx, PrjIdx);// FLASH -> RAM in Protokoll bestätigen
            stcTcpIntCon[Index].kzLibFunctionActive = false;
            return result;
        }
    }

    /// <summary>
    /// Returns true when count bytes from src[srcOffset] fit into dst at dstOffset. The sums are
    /// done in long, so an offset near int.MaxValue cannot wrap to a small number and pass.
    /// </summary>
    private static bool IsCopyInRange(byte[] src, int srcOffset, byte[] dst, int dstOffset, int count)
    {
        if (count < 0 || srcOffset < 0 || dstOffset < 0) return false;
        if ((long)srcOffset + count > src.Length) return false;
        if ((long)dstOffset + count > dst.Length) return false;
        return true;
    }

    public unsafe Int64 WriteProjectParameter(Int16 DevIdx, Int16 PrjIdx, int MaxChannel)
    {
        // Writes project PrjIdx with PPW messages: the header H, one k message per channel, and
        // for types 0x5070 and 0x4070 five l blocks. Blocks come from
        // HT_DeviceLib_BuildProjectStructureForInstrument and are sent with Send alone, 250 ms
        // apart, without waiting for replies. A negative builder result is returned at once;
        // otherwise the last send result is returned, with positive codes inside the loops turned
        // into 0.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        UInt16 Index = (UInt16)DevIdx;


        byte[] buffer = new byte[20000];
        byte[] bufC = new byte[20000];
        int chsize = (int)HT_DeviceLib_GetChannelSize(DevIdx);
        if (chsize < 0)
        {
            result = (Int64)HTCLCodes.ERR_DATA_FORMAT_ANSWER;
            return result;
        }
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL->WriteProjectParameter[" + Index.ToString() + "](" + DevIdx.ToString() + ","
                                          + PrjIdx.ToString() + "," + MaxChannel.ToString() + ")");
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        // Schreiben Projektbeschreibung -- A
        buffer[0] = (byte)'P';
        buffer[1] = (byte)'P';
        buffer[2] = (byte)'W';
        buffer[3] = (byte)PrjIdx;
        buffer[4] = (byte)'H';

        fixed (byte* pRec = bufC)
        { result = HT_DeviceLib_BuildProjectStructureForInstrument(DevIdx, PrjIdx, pRec, (byte)'H', 0); }
        if (result < 0)
        {
            stcTcpIntCon[Index].kzLibFunctionActive = false;
            return result;
        }
        // Header layout: P P W, project index, H, then the structure bytes.
        Buffer.BlockCopy(bufC, 0, buffer, 5, (Int32)result);
        result = (int)Send(DevIdx, ref buffer, (Int32)(result + 5));
        if (result < 0)
        {
            stcTcpIntCon[Index].kzLibFunctionActive = false;
            return result;
        }

        // Schreiben Proj Kanalbeschreibung -- B
        for (int j = 0; j < MaxChannel; j++)
        {
            System.Threading.Thread.Sleep(250);
            buffer[4] = (byte)'k';
            buffer[5] = (byte)j;
            // bufC is rebuilt with part 0 at channel 0 and with part 1 at channel 11. Channels
            // below 12 are taken from offset j * chsize and the others from (j - 12) * chsize.
            // Each message is P P W, index, k, channel, then chsize bytes.
            if ((j == 0) || (11 == j))
            {
                fixed (byte* pRec = bufC)
                { result = HT_DeviceLib_BuildProjectStructureForInstrument(DevIdx, PrjIdx, pRec, (byte)'K', (UInt16)((j == 0) ? 0 : 1)); }
            }
            if (result < 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return result;
            }
            if (j < 12)
            {
                Buffer.BlockCopy(bufC, j * chsize, buffer, 6, chsize);
            }
            else
            {
                Buffer.BlockCopy(bufC, (j - 12) * chsize, buffer, 6, chsize);
            }

            result = (int)Send(DevIdx, ref buffer, chsize + 6);
            // Send returns SUCCESS or the positive ERR_COMMUNICATION_TCP, and both leave result at
            // 0, so a failed send does not stop the loop.
            if (result > 0) result = 0;
        }
        if (stcTcpIntCon[Index].DeviceType == 0x5070 || stcTcpIntCon[Index].DeviceType == 0x4070
            )
        {
            // Schreiben Projektparameter -- C *************
            System.Threading.Thread.Sleep(250);
            buffer[4] = (byte)'l';
            fixed (byte* pRec = bufC)
            { result = HT_DeviceLib_BuildProjectStructureForInstrument(DevIdx, PrjIdx, pRec, (byte)'L', 0); }

            if (result < 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return result;
            }
            for (int j = 0; j < 5; j++)
            {
                buffer[5] = (byte)j;
                // 5 * j * 104 equals j * 520, so the five 520-byte blocks are read back to back
                // from bufC; block 2 starts at 1040.
                Buffer.BlockCopy(bufC, 5 * j * 104, buffer, 6, 520);
                result = (int)Send(DevIdx, ref buffer, 520 + 6);
                if (result > 0) result = 0;
                System.Threading.Thread.Sleep(250);
            }
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false;
        return result;
    }// end of WriteProjectParameter

    public unsafe Int64 DeleteProject(Int16 DevIdx, Int16 PrjIdx)
    {
        // Sends PPD for the project. When SendAndWaitOnAnswer returns a negative value, it instead
        // overwrites the project with an H header whose structure bytes are all zero, calling the
        // builder only to learn the header length. A reply of 0 does not trigger the overwrite.
        // Returns SUCCESS unless the builder fails.
        Int64 result = (Int64)HTCLCodes.SUCCESS;
        byte[] cmd = new byte[(int)HTCL_TCP_CONSTANTS.SENDBUFFER_SIZE];
        UInt16 Index = (UInt16)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0)
            Trace.Write("CHTTcpIntLib.DLL->DeleteProject[" + Index.ToString() + "](" + DevIdx.ToString() + "," + PrjIdx.ToString() + ")");
        result = _ThreadSynchronisation(Index);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        cmd[0] = (byte)'P';
        cmd[1] = (byte)'P';
        cmd[2] = (byte)'D';
        cmd[3] = (Byte)PrjIdx;
        result = (int)SendAndWaitOnAnswer((UInt16)DevIdx, ref cmd, 4, (int)Timeout.STD);
        if (result < 0)
        {
            // Projekt auf dem Zielgerät mit leerem Info-Block überschreiben
            cmd[0] = (byte)'P';
            cmd[1] = (byte)'P';
            cmd[2] = (byte)'W';
            cmd[3] = (byte)PrjIdx;
            cmd[4] = (byte)'H';
            fixed (byte* pTmp = &cmd[5])
            {
                result = HT_DeviceLib_BuildProjectStructureForInstrument(DevIdx, PrjIdx, pTmp, (byte)'H', 0);
            }
            if (result < 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return result;
            }
            // Zeroes the bytes the builder wrote, so only an empty header is sent.
            for (int i = 0; i < result; i++)
                cmd[5 + i] = 0;
            result = (int)Send(DevIdx, ref cmd, (Int32)result + 5);
            if (result < 0)
            {
                stcTcpIntCon[Index].kzLibFunctionActive = false;
                return result;
            }
            System.Threading.Thread.Sleep(200);
        }
        stcTcpIntCon[Index].kzLibFunctionActive = false; return (long)HTCLCodes.SUCCESS;
    }// DeleteProject

    // for DebugTool - reads the screen content of the device in 27 blocks
    public unsafe Int64 GetScreenBuffer(Int16 DevIdx, ref byte[] Buffer)
    {
        // Reads the device screen with YsR requests for blocks 0 to 26. Blocks 0 to 25 give 5840
        // bytes each and block 26 gives 1760, so Buffer must hold 26 × 5840 + 1760 = 153600 bytes.
        // A block without reply ends with ERR_COMMUNICATION_TCPIP; success returns the last reply
        // length, not SUCCESS.
        Int64 result;
        byte[] p = new byte[4];
        result = _ThreadSynchronisation((UInt16)DevIdx);
        if (result != (long)HTCLCodes.SUCCESS) return result;

        // Reads once before the first request, so data left on the socket is consumed first.
        Receive(DevIdx);
        p[0] = (byte)'Y';
        p[1] = (byte)('s');
        p[2] = (byte)('R');
        for (Byte b = 0; b < 26; b++)
        {
            p[3] = (byte)b;
            result = SendAndWaitOnAnswer((ushort)DevIdx, ref p, 4, (int)Timeout.STD);

            if (result > 0)
            {
                // Reply data starts after byte 0, so bytes 1..5840 go to Buffer at b * 5840.
                Array.Copy(stcTcpIntCon[DevIdx].ReceiveBuffer, 1, Buffer, b * 5840, 5840);
            }
            else
            {
                stcTcpIntCon[DevIdx].kzLibFunctionActive = false;
                result = (long)HTCLCodes.ERR_COMMUNICATION_TCPIP;
                return result;
            }
        }
        p[3] = 26;
        result = SendAndWaitOnAnswer((ushort)DevIdx, ref p, 4, (int)Timeout.STD);
        if (result > 0)
        {
            Array.Copy(stcTcpIntCon[DevIdx].ReceiveBuffer, 1, Buffer, 26 * 5840, 1760);
        }
        else
        {
            stcTcpIntCon[DevIdx].kzLibFunctionActive = false;
            result = (long)HTCLCodes.ERR_COMMUNICATION_TCPIP;
            return result;
        }
        stcTcpIntCon[DevIdx].kzLibFunctionActive = false; return result;
    }
    public Int64 WritePPWl(Int16 DevIdx)
    {
        Int64 result;
        byte[] p = new byte[(int)HTCL_TCP_CONSTANTS.SENDBUFFER_SIZE];
        p[0] = (byte)'P';
        p[1] = (byte)'P';
        p[2] = (byte)'W';
        p[3] = 0;
        p[4] = 108;
        p[5] = 0;
        result = (int)Send((ushort)DevIdx, ref p, 6 + 520);
        return result;
    }
}
