/*
 * Drives up to 16 measuring instruments over TCP, exchanging frames made of DLE, the payload with
 * each DLE doubled, an XOR check byte, then DLE ETX, and hands answers to native HT_DeviceLib
 * routines that parse them or build outgoing structures. Per-device state lives in the stcTcpCon
 * table, selected by device index; Connect must run before any exchange because it allocates that
 * slot's buffers and opens the socket. Most public methods claim a slot through
 * _ThreadSynchronisation, which sets kzLibFunctionActive, and clear that flag again before
 * returning. Send frames and writes a command, Receive rebuilds one frame in ReceiveBuffer, and
 * SendAndWaitOnAnswer pairs the two with polling. Worker threads for online data, cyclic measuring
 * and memory transfer share the same socket and flags.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Runtime.InteropServices;

/// <summary>
/// Each instance holds its own connection table. The device index passed to the methods is used
/// directly as the table index, so it must lie between 0 and 15; any other value makes the array
/// access throw IndexOutOfRangeException.
/// </summary>
public class CHTTcpLib
{
    /// <summary>
    /// Framing bytes of the instrument protocol. Send and Receive build and check frames with DLE
    /// and ETX, and ReadDeviceParameter passes ACK as the byte that the string overload of
    /// SendAndWaitOnAnswer may append.
    /// </summary>
    public enum Konstanten : byte
    {
        DLE = 0x10,
        ETX = 0x03,
        ACK = 0x06
    }

    /// <summary>
    /// Type codes stored through SetDeviceType. The methods compare DeviceType with literals rather
    /// than with this enum; besides these values, 0x5070, 0x4070 and 0x2025 appear, and the mask
    /// test (DeviceType &amp; 0xFFF0) == 0x3060 accepts every code from 0x3060 to 0x306F.
    /// </summary>
    public enum DevKonstanten : ushort
    {
        HT_3060 = 0x3060,
        HT_5060 = 0x5060,
        HT_8050 = 0x8050
    }

    // DeviceLib
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_SetDebugMask(System.Int32 Mask);
    /// <summary>
    /// Native imports take the device index as short and buffers as raw pointers, so each caller
    /// pins its managed array with fixed for the duration of the call. The int result is read per
    /// call as a length, as a YES/NO value compared with HTCLCodes, or as an error code.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_SetInstrumentType(short DevIdx, ushort Type);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeCommand_K(short DevIdx, byte* pBuf, short len);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeCommand_MI0K(short DevIdx, short OnlIdx, byte* pBuf, short len);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeCommand_PKR(short DevIdx, short OnlIdx, short KanalIdx, byte* pBuf, short len);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_GetMaxChannels(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_GetNumberOnlineChannel(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_GetOnlineChannelNumber(short DevIdx, short ChannelIndex, byte* pBuf);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_OnlIdx2ChnIdx(short OnlineIndex);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_StartOnlineMode(short DevIdx, ulong ChannelMask, uint ScanRateMS, uint Records);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_StopOnlineMode(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_StartMeasuring(ulong Mask1, ulong Mask2, ulong Mask3, ulong Mask4, ulong Mask5, ulong Mask6);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_SuspendMeasuring();
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_ResumeMeasuring(bool kz);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_StopMeasuring();
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_ResetPointerMeasuring();
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeCommand_MQnr(short DevIdx, short MemoryIndex, byte* pBuf, short len);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_Command_MU_Required(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_Analyze_Command_MU(byte* pBuf, short len);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_Command_MI_Required(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_Analyze_Command_MIKk(short DevIdx, short MemoryIndex, short ChnIdx, byte* pBuf, short len);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_GetCommandToSend(byte* pBuf);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_ThrowOnlineBuffer(byte* pBuf, short len);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_OpenMwfForFileTransfer(short MemIdx, char* FileName);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_ThrowTransferBuffer(byte* pBuf, short len);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_InformFileTransferState(short Idx, int Offset, int FileSize);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_CreateTransferCommand(byte* pBuf, short MemIdx, uint Record, short number);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_GetMessungSollRecSize();
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_GetAnzahlSaetzeProTransfer();
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_GetMessungSollRecords();
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_CloseMwfForFileTransfer();
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_SetAnzTransferMWF(short anz);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_If_Support_Command_MI(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_If_Support_Command_PKR(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_If_Support_Command_AKA(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_Analyze_Command_AKA(short DevIdx, byte* pBuf, short len);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_If_Support_Command_AKV(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_Analyze_Command_AKV(short DevIdx, byte* pBuf, short len);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_ClearTransferErrorList();
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_SetTransferErrorListMember(short MemIdx, int ErrorCode);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_ThrowMeasuringMinBuffer(byte* pBuf, short len, short ErrorCounter);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_ThrowMeasuringMaxBuffer(byte* pBuf, short len, short ErrorCounter);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_ThrowMeasuringActBuffer(byte* pBuf, short len, short ErrorCounter);
    /// <summary>
    /// These bool results are marshalled as a single byte (UnmanagedType.I1) instead of the 4-byte
    /// default, matching a one-byte boolean on the native side.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_Z(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGE(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGX(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGM(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGW(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGMqm(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_SetDeviceLoggerMode(short DevIdx, ushort Mode);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_BuildMemoryStructForInstrument(short DevIdx, byte* p);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_BuildCommandDeleteMemory(short DevIdx, byte* p, short Mode, ushort MemIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeAnswerOnCommand_AP(short DevIdx, byte* pBuf, short len, short* BatteryState, short* ExtPowerState);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeAnswerOnCommand_Z(short DevIdx, byte* rBuf);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeAnswerOnCommand_PGER(short DevIdx, byte* rBuf);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeAnswerOnCommand_PGR(short DevIdx, byte* rBuf);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeAnswerOnCommand_PGXR(short DevIdx, byte* rBuf);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeAnswerOnCommand_PPR(short DevIdx, short PrjIdx, byte* rBuf, byte Type, short Offset);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_AnalyzeAnswerOnCommand_PSR(short DevIdx, byte* rBuf);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_BuildDeviceStructForInstrument(short DevIdx, byte* rBuf);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_BuildStructForCommand_PGEW(short DevIdx, byte* rBuf);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_BuildXPortStructForInstrument(short DevIdx, byte* rBuf);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_GetDeviceLoggerMode(short DevIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_SetProjectState(short DevIdx, short PrjIdx);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_BuildProjectStructureForInstrument(short DevIdx, short PrjIdx, byte* rBuf, byte Type, ushort Offset);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern int HT_DeviceLib_SetMemoryStatus(short DevIdx, short State, short Progress, bool Flag);
    [System.Runtime.InteropServices.DllImport("HT_DeviceLib.dll")]
    public static extern unsafe int HT_DeviceLib_GetMemoryStatus(short DevIdx, short* Mode, short* Status);

    // HTMWFLibrary
    [System.Runtime.InteropServices.DllImport("HTMWFLibrary.dll")]
    public static extern int HTMWF_CloseCreateSimple();
    /// <summary>
    /// TransferMwfFile writes each received file chunk with this call at the chunk's byte offset,
    /// and HTMWF_CloseCreateSimple ends the file afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("HTMWFLibrary.dll")]
    public static extern unsafe int HTMWF_WriteDataBlock(byte* rBuf, uint Offset, ushort Bytes);

    // HT_TCPLib
    [System.Runtime.InteropServices.DllImport("HT_TCPLib.dll")]
    public static extern unsafe long HT_TCPLib_OpenInterface(short DevIdx, char* IpAdresse, short Port, char* Password);
    /// <summary>
    /// Connect passes the managed socket's OS handle here once its handshake has run, so the native
    /// TCP library works on the same connection.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("HT_TCPLib.dll")]
    public static extern long HT_TCPLib_SetInterface(short DevIdx, ulong configuredSocket);
    [System.Runtime.InteropServices.DllImport("HT_TCPLib.dll")]
    public static extern unsafe long HT_TCPLib_Senden(int DevIdx, byte MsgCode, char* SendeBuffer, int anzahl);
    [System.Runtime.InteropServices.DllImport("HT_TCPLib.dll")]
    public static extern unsafe long HT_TCPLib_Empfangen(int DevIdx, char* pReceive);
    [System.Runtime.InteropServices.DllImport("HT_TCPLib.dll")]
    public static extern long HT_TCPLib_Reset(int DevIdx);

    /// <summary>
    /// Times in milliseconds, except THREAD_SYNC_TIMEOUT, which _ThreadSynchronisation uses as a
    /// count of 1 ms sleeps. SOCKET_RECEIVE_TIMEOUT is set as the socket ReceiveTimeout, so each
    /// Receive blocks for at most about one second; DeleteMemory multiplies it by 200, giving
    /// 200000 ms.
    /// </summary>
    public enum Timeout : int
    {
        STD = 5000,
        LONG = 10000,
        LONGLONG = 200000,
        THREAD_SYNC_TIMEOUT = 2000,
        SOCKET_RECEIVE_TIMEOUT = 1000
    }

    /// <summary>
    /// Result codes. NO and SUCCESS are both 0 and YES equals SERIES_IS_SELECTED (1), so a returned
    /// 0 or 1 only has meaning in the context of the call. Methods return codes either widened to
    /// Int64, where the 0xE... codes stay positive, or through unchecked((Int32)...), which makes
    /// them negative; callers must compare with the same cast the method used.
    /// </summary>
    public enum HTCLCodes : ulong
    {
        YES = 1,
        NO = 0,
        SUCCESS = 0x00000000,
        SERIES_IS_SELECTED = 0x00000001,
        TRANSFER_SERIES_IS_CANCELED = 0x00000002,
        UPDATE_SWITCH_OFF_INSTRUMENT = 0x00000003,
        UPDATE_SWITCH_OFF_ON_INSTRUMENT = 0x00000004,

        /// <summary>
        /// Base of the error range; several methods treat a SendAndWaitOnAnswer result above this
        /// value as a failure, alongside results of zero or below.
        /// </summary>
        ERROR = 0xe0000000,
        ERR_BUFFER_SIZE = 0xe0000001,
        ERR_INVALID_DEVINDEX = 0xe0000002,
        ERR_LIB_OPEN = 0xE0000003,
        ERR_LIB_CLOSE = 0xE0000004,
        ERR_USB_INIT = 0xE0000005,
        ERR_COM_INIT = 0xE0000006,
        ERR_INVALID_PARAMETER = 0xE0000008,
        ERR_IP_ADR = 0xE0000009,
        ERR_INVALID_PASSWORD = 0xE0000010,
        ERR_CONNECT = 0xE0000011,
        ERR_NO_DEVICE = 0xE0000012,
        ERR_DEVINDEX = 0xE0000013,
        ERR_DISCONNECT_AUTO = 0xE0000014,
        ERR_DEVICE_BUSY = 0xE0000015,
        ERR_DEVICE_NOT_SUPPORTED = 0xE0000016,
        ERR_DEVICE_PARA_UNKNOWN = 0xE0000017,
        ERR_BLACKBOX_MODE = 0xE0000018,
        ERR_STANDARD_MODE = 0xE0000019,
        ERR_ONLINE_RATE = 0xE0000021,
        ERR_ONLINE_CHN = 0xE0000022,
        ERR_ONLINE_NO_VALUE = 0xE0000023,
        ERR_ONLINE_ACTIVE = 0xE0000024,
        ERR_ONLINE_EVT_PAR = 0xE0000025,
        ERR_ONLINE_PAR = 0xE0000026,
        ERR_ONLINE_RECORDS = 0xE0000027,
        ERR_ONLINE_STOPPED = 0xE0000028,
        ERR_VALUES_MISSED = 0xE0000029,
        ERR_VALUES_OVERFLOW_BUFFER = 0xE000002A,
        ERR_MEASURING_ALREADY_ACTIVE = 0xE000002B,

        ERR_SERIE_SELECT = 0xE0000031,
        ERR_SERIE_EMPTY = 0xE0000032,
        ERR_SERIE_RECNUMBER = 0xE0000033,
        ERR_SERIE_RECORDS = 0xE0000034,
        ERR_SERIE_NOT_SUPPORTED = 0xE0000035,
        ERR_SERIE_PARA_UNKNOWN = 0xE0000036,
        ERR_SERIE_BLOCKSIZE = 0xE0000037,
        ERR_SERIE_LOADPROCESS = 0xE0000038,
        ERR_SERIE_TRANSFERPROCESS = 0xE0000039,
        ERR_SERIE_DAMAGED = 0xE000003A,
        ERR_FORMAT_DIR = 0xE000003B,
        ERR_FORMAT_NAME = 0xE000003C,
        ERR_COMMUNICATION_CHANNEL = 0xE0000040,
        ERR_COMMUNICATION = 0xE0000041,
        ERR_PARAMETER = 0xE0000042,
        ERR_FUNCTION_INVALID = 0xE0000043,
        ERR_FUNCTION_REJECTED = 0xE0000044,
        ERR_LIB_TIMEOUT = 0xE0000045,
        ERR_COMMUNICATION_TCP = 0xE0000046,
        ERR_COMMUNICATION_DEVICE_REMOVED = 0xE0000047,
        ERR_COMMUNICATION_MEMORY_IS_RUNNING = 0xE0000048,
        ERR_DEVICE_RESPONSE = 0xE0000049,
        ERR_FUNCTION_REJECTED_ISDS = 0xE000004A,
        ERR_FUNCTION_INVALID_FOR_CHANNEL = 0xE000004B,
        ERR_SET_BLACKBOXMODE = 0xE000004C,
        ERR_FIRMWARE = 0xE000004D,
        ERR_DATA_FORMAT_ANSWER = 0xE000004E,

        ERR_CHNPAR_TYPE = 0xE0000050,
        ERR_CHNPAR_VARIABLE = 0xE0000051,
        ERR_CHNPAR_UNIT = 0xE0000052,
        ERR_CHNPAR_SENSORTYPE = 0xE0000053,
        ERR_CHNPAR_SIGNALTYPE = 0xE0000054,
        ERR_CHNPAR_MEASMETHOD = 0xE0000055,
        ERR_CHNPAR_CALVALUE = 0xE0000056,
        ERR_CHNPAR_LINTAB = 0xE0000057,
        ERR_CHNPAR_UNKNOWN = 0xE0000058,
        ERR_CHN_CANPAR_MISSING = 0xE0000059,
        ERR_CHN_CANPAR_INVALID = 0xE000005A,
        ERR_CHN_LINTAB = 0xE000005B,
        ERR_CHNPAR_VAR_UNIT = 0xE000005C,
        ERR_CHNPAR_CALC_TIMEOUT = 0xE000005D,
        ERR_CHNPAR_CALC_FORMULA = 0xE000005E,
        ERR_CHNPAR_SET = 0xE000005F,
        ERR_CANPAR_ID = 0xE0000060,
        ERR_CANPAR_CALC = 0xE0000061,
        ERR_CANPAR_SPEC = 0xE0000062,
        ERR_CANPAR_DATATYPE = 0xE0000063,
        ERR_CANPAR_DATASIZE = 0xE0000064,
        ERR_CANPAR_DATAOFS = 0xE0000065,
        ERR_CANPAR_DATAORDER = 0xE0000066,
        ERR_CANPAR_MASK = 0xE0000067,
        ERR_CANPAR_CANVAL = 0xE0000068,
        ERR_CANPAR_MEASVAL = 0xE0000069,
        ERR_CANPAR_NAME = 0xE000006A,
        ERR_CANPAR_SET = 0xE000006F,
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
        ERR_DIOPAR_MODE = 0xE00000A0,
        ERR_DIOPAR_CHANNEL = 0xE00000A1,
        ERR_DIOPAR_CONDITION = 0xE00000A2,
        ERR_DIOPAR_VALUE = 0xE00000A3,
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
        ERR_START_MEMORY = 0xE0000110,
        ERR_STOP_MEMORY = 0xE0000111,
        ERR_DELETE_MEMORY = 0xE0000112,
        ERR_MEMORY_TRANSFER_START = 0xE0000113,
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
        ERR_PROJECTINDEX = 0xE0000131,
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
        ERR_COMMUNICATION_TCPIP = 0xE0000180,
        ERR_UNKNOWN_INSTRUMENT = 0xE0000200,
        ERR_THREAD_ACTIVE = 0xE0000201,
        ERR_THREAD_CANCEL = 0xE0000202,
        ERR_BUFFER_EMPTY = 0xE0000203,
        ERR_INVALID_USING_FUNCTION = 0xE0000204,
        ERR_INVALID_FOR_CHANNELTYPE = 0xE0000205,
        ERR_ALLOCATE_MEMORY = 0xE0000206,
        ERR_LANGUAGE = 0xE0000207,
        ERR_REQUESTED_BLOCK_SIZE = 0xE0000208,
        ERR_INVALID_PARTICLE_SIZE = 0xE0000209,
        ERR_PROGRAMMING = 0xE0000300,
        ERR_DLL_VERSIONS_DIFFERENT = 0xE0000301,
        ERR_INVALID_LICENSE_CODE = 0xE0000302,
        ERR_NO_LICENSE = 0xE0000303,
        ERR_NOT_SUPPORTED_BY_TCP = 0xE0000304,
        ERR_PREPARE_MEMORY_MASTER = 0xE0000305,
        ERR_MODIFY_LAN = 0xE0000306,
        ERR_PROGRAMMING_START_MEASURING = 0xE0000307,
        ERR_USB_BOUND_TO_OTHER_APP = 0xE0000308,
        ERR_MISMATCH_FW_SW = 0xE0000310,
        ERR_DO_FIRMWAREUPDATE = 0xE0000311,
        ERR_FUNCTION_NOT_SUPPORTED_TCPINT = 0xE0000312,
        ERR_REMOTE_HOST_REFUSES_CONNECTION = 0xE0000313,
        ERR_REMOTE_HOST_TIMEOUT = 0xE0000314,
        ERR_CANPAR_CALC_FACTOR_ZERO = 0xE0000315
    }

    /// <summary>
    /// Sizes shared by all slots: MAX_CONNECTIONS fixes the table length, the buffer sizes give the
    /// per-slot send and receive arrays, and MAX_MEMSLCT is the length of the zero-terminated
    /// memory selection list MemSlct.
    /// </summary>
    public enum HTCL_TCP_CONSTANTS : int
    {
        MAX_CONNECTIONS = 16,
        SENDBUFFER_SIZE = 200,
        RECEIVEBUFFER_SIZE = 20000,
        TMPRECEIVEBUFFER_SIZE = 20000,
        MAX_MEMSLCT = 201
    }

    /// <summary>
    /// Memory states passed to HT_DeviceLib_SetMemoryStatus by the transfer threads and written
    /// into State by GetMemoryStatus. Values 1 and 2 are numerically equal to
    /// HTCLCodes.SERIES_IS_SELECTED and TRANSFER_SERIES_IS_CANCELED, which GetMemoryStatus also
    /// stores in State.
    /// </summary>
    public enum HTCL_MEMORY_STATE : short
    {
        INACTIVE = 0,
        RECORDING = 1,
        TRANSFER_TO_SD = 2,
        READY_FOR_TRANSFER_TO_PC = 3,
        TRANSFER_TO_PC = 4,
        TRANSFER_TO_PC_FINISHED = 5,
        TRANSFER_TO_PC_ABORTED = 6,
        TRANSFER_TO_PC_ERROR = 7,
        TRANSFER_TO_PC_ERROR_BULK_PIPE = 8,
        TRANSFER_SD_TO_RAM = 9,
        DEV_NOT_INVOLVED = 99
    }

    /// <summary>
    /// Per-connection state. It is a struct kept in an array, so the code writes each field through
    /// stcTcpCon[i].Field; copying an element into a local variable and changing that copy would
    /// leave the table unchanged. The kz flags are plain bools read and written by the caller's
    /// thread and by the worker threads, and they serve as polling signals between them.
    /// </summary>
    public struct TcpCon
    {
        public Socket sock;
        public byte[] SendBuffer;
        public byte[] ReceiveBuffer;
        /// <summary>
        /// TmpReceiveBuffer holds raw socket bytes before unstuffing. TmpIdx is the parse position
        /// inside Receive and, between calls, the count of bytes kept at the start of the buffer
        /// for the next Receive to append to.
        /// </summary>
        public byte[] TmpReceiveBuffer;
        public int TmpIdx;
        /// <summary>
        /// True while an online or transfer worker thread runs; the workers clear it on exit, and
        /// SeriesToMwf and MultiSeriesToMwf refuse to start while it is set.
        /// </summary>
        public bool kzThreadAktiv;
        /// <summary>
        /// Set once DetectOnlineChannelKonfiguration has queried all online channels; while it is
        /// true that method returns at once without talking to the instrument.
        /// </summary>
        public bool kzChannelConfig;

        /// <summary>
        /// kzCancelSendAndWait ends the receive loop of SendAndWaitOnAnswer early; StopMeasuring
        /// sets it so the measuring thread is not held in a pending wait.
        /// </summary>
        public bool kzCancelSendAndWait;
        /// <summary>
        /// kzCancelMemoryTransfer stops the series loop of both transfer threads and the chunk loop
        /// of TransferMwfFile; kzMemoryTransferIsFinished makes GetMemoryStatus take the state from
        /// the native library after a transfer has ended.
        /// </summary>
        public bool kzCancelMemoryTransfer;
        public bool kzMemoryTransferIsFinished;

        /// <summary>
        /// kzCancelRecTransfer stops TransferRecords between record requests; CancelSeriesToMwf
        /// sets it only for a non-zero mode.
        /// </summary>
        public bool kzCancelRecTransfer;
        public bool kzMeasuringSuspend;
        public bool kzMeasuringAktiv;
        public bool kzMeasuringThreadIsFinished;
        public bool kzOnlineAktiv;
        public bool kzSuspendStateIsArrived;
        public bool kzMeasureMin;
        public bool kzMeasureMax;
        public bool kzDeleteMinMax;
        /// <summary>
        /// Number of measuring cycles in a row with a failed request, capped at 10 by
        /// ThreadMeasuringMode and passed to the native buffer routines; CheckLostConnection
        /// reports a lost link once it exceeds 9.
        /// </summary>
        public Int16 MeasuringResponseError;
        /// <summary>
        /// Set around each blocking socket call; SendAndWaitOnAnswer waits up to 100 × 20 ms for it
        /// to clear before sending.
        /// </summary>
        public bool kzSocketFunctionActive;
        public System.Threading.Thread OnlineThread;
        public System.Threading.Thread TransferThread;
        public System.Threading.Thread MeasuringThread;
        public String FileName;
        /// <summary>
        /// _IstRecords counts records received so far and _MessungSollRecords holds the target
        /// count for TransferRecords; TransferSeries compares _IstRecords with the native target
        /// afterwards to decide whether the series failed.
        /// </summary>
        public uint _SatzNummer;
        public uint _IstRecords;
        public uint _MessungSollRecords;
        /// <summary>
        /// Type code set by SetDeviceType; 0 means unknown, which StartOnlineMode, SeriesToMwf and
        /// MultiSeriesToMwf reject. InitTcpStruct does not reset it, so it survives a reconnect on
        /// the same slot.
        /// </summary>
        public ushort DeviceType;
        public Int16 DevSlct;
        /// <summary>
        /// Memory index whose series parameters DetectSeriesParameter read last; a repeated request
        /// for the same index returns at once. Connect sets it to -1 so a first request queries the
        /// instrument.
        /// </summary>
        public Int32 LastDetectedSeries;
        /// <summary>
        /// SlctIndex walks MemSlct, a list of memory indices ended by a 0 entry after the first;
        /// the transfer threads handle one entry per round.
        /// </summary>
        public Int32 SlctIndex;
        public Int16[] MemSlct;
        /// <summary>
        /// Only element 0 is used: StartMemory sets it to 1 after a successful start, StopMemory
        /// clears it, and the all-device methods and GetMemoryStatus test it.
        /// </summary>
        public UInt64[] _MemStartMask;
        /// <summary>
        /// Indexed by the device index again inside this slot; holds the mode that the two-argument
        /// SetDeviceBlackboxMode last set successfully.
        /// </summary>
        public Int16[] _kzBlackboxMode;
        /// <summary>
        /// Busy flag of the slot: set by _ThreadSynchronisation and cleared by the owning method.
        /// The online thread only reads the socket while it is false.
        /// </summary>
        public bool kzLibFunctionActive;
    }
    /// <summary>
    /// All 16 elements start as default structs with null arrays; a slot's buffers exist only after
    /// Connect has called InitTcpStruct for it.
    /// </summary>
    public TcpCon[] stcTcpCon = new TcpCon[(Int32)HTCL_TCP_CONSTANTS.MAX_CONNECTIONS];

    /// <summary>
    /// Bits tested against DebugMask: LIB_INFO traces entry into public methods, LIB_THREAD traces
    /// worker threads and record transfer errors, INTERNAL traces byte dumps, socket results and
    /// caught exceptions.
    /// </summary>
    public enum DEBUGMASK : int
    {
        USB_ERRORS = 0x00000001,
        USB_INFO = 0x00000002,
        LIB_ERRORS = 0x00000004,
        LIB_INFO = 0x00000008,
        LIB_THREAD = 0x00000010,
        INTERNAL = 0x00008000,

    }
    /// <summary>
    /// Trace mask of this instance, set through SetDebugMask, which also forwards it to the native
    /// library.
    /// </summary>
    private int DebugMask = 0;
    public CHTTcpLib()
    {
    }
    /// <summary>
    /// Returns a slot to the idle state with fresh buffers and cleared flags. It leaves DeviceType,
    /// the thread references and FileName as they were, and it replaces any earlier MemSlct array,
    /// including one handed over by MultiSeriesToMwf.
    /// </summary>
    private void InitTcpStruct(Int32 TcpIdx)
    {
        /*------- Sockets ------------*/
        stcTcpCon[TcpIdx].sock = null;
        /*------- Puffer für den kompletten Befehl inklusive DLE, ETX usw. ------------*/
        stcTcpCon[TcpIdx].SendBuffer = new byte[(Int32)HTCL_TCP_CONSTANTS.SENDBUFFER_SIZE];
        /*------- Puffer im Befehl vom HT3050 gültig ------------*/
        stcTcpCon[TcpIdx].ReceiveBuffer = new byte[(Int32)HTCL_TCP_CONSTANTS.RECEIVEBUFFER_SIZE];
        stcTcpCon[TcpIdx].TmpReceiveBuffer = new byte[(Int32)HTCL_TCP_CONSTANTS.TMPRECEIVEBUFFER_SIZE];
        // TmpIdx 0 makes the next Receive start with a fresh socket read instead of appending to
        // kept bytes.
        stcTcpCon[TcpIdx].TmpIdx = 0;
        /*------- wird in der Thread-Routine auf true gesetzt -------*/
        stcTcpCon[TcpIdx].kzThreadAktiv = false;
        stcTcpCon[TcpIdx].kzCancelMemoryTransfer = false;
        stcTcpCon[TcpIdx].kzMemoryTransferIsFinished = false;
        stcTcpCon[TcpIdx].kzCancelRecTransfer = false;
        /*------- false nach initialisieren sonst werden beim nächsten Lesevorgang noch einmal Kanaldatenen angefordert -------*/
        stcTcpCon[TcpIdx].kzChannelConfig = false;
        /*------- Einstellungen für Datenfuss aus Instrument -------*/
        stcTcpCon[TcpIdx].kzOnlineAktiv = false;
        /*------- Einstellung für Messung -------*/
        stcTcpCon[TcpIdx].kzMeasuringSuspend = false;
        stcTcpCon[TcpIdx].kzSuspendStateIsArrived = false;
        stcTcpCon[TcpIdx].kzMeasuringAktiv = false;
        // True while no measuring thread runs; StopMeasuring sets it false and then waits for the
        // thread to set it back.
        stcTcpCon[TcpIdx].kzMeasuringThreadIsFinished = true;
        stcTcpCon[TcpIdx].kzMeasureMin = false;
        stcTcpCon[TcpIdx].kzMeasureMax = false;
        stcTcpCon[TcpIdx].kzDeleteMinMax = false;
        stcTcpCon[TcpIdx].MeasuringResponseError = 0;
        /*------- für Abbruch von SendAndWaitOnAnswer -------*/
        stcTcpCon[TcpIdx].kzCancelSendAndWait = false;
        /*------- socket-Funktion in Thread aktiv -------*/
        stcTcpCon[TcpIdx].kzSocketFunctionActive = false;
        /*------- Vorauswahl der darzustellenden Speicher -------*/
        stcTcpCon[TcpIdx].MemSlct = new Int16[(Int32)HTCL_TCP_CONSTANTS.MAX_MEMSLCT];
        /*------- Vorauswahl der darzustellenden Speicher -------*/
        stcTcpCon[TcpIdx]._MemStartMask = new UInt64[3];
        stcTcpCon[TcpIdx]._MemStartMask[0] = 0;
        stcTcpCon[TcpIdx]._MemStartMask[1] = 0;
        stcTcpCon[TcpIdx]._MemStartMask[2] = 0;
        /*------- BlackBox-Mode -------*/
        stcTcpCon[TcpIdx]._kzBlackboxMode = new Int16[(Int32)HTCL_TCP_CONSTANTS.MAX_CONNECTIONS];
        // A new Int16 array is already zero-filled, so all 16 entries start at 0, not only the six
        // set here.
        stcTcpCon[TcpIdx]._kzBlackboxMode[0] = 0;
        stcTcpCon[TcpIdx]._kzBlackboxMode[1] = 0;
        stcTcpCon[TcpIdx]._kzBlackboxMode[2] = 0;
        stcTcpCon[TcpIdx]._kzBlackboxMode[3] = 0;
        stcTcpCon[TcpIdx]._kzBlackboxMode[4] = 0;
        stcTcpCon[TcpIdx]._kzBlackboxMode[5] = 0;
        // Left false so the first _ThreadSynchronisation on the slot succeeds at once.
        stcTcpCon[TcpIdx].kzLibFunctionActive = false;

    }
    /// <summary>
    /// Claims a slot for one library call. It polls kzLibFunctionActive with 1 ms sleeps and, once
    /// the flag is clear, sets it and returns SUCCESS; the caller must clear it again. If the flag
    /// stays set, the 2000th decrement reaches 0 after 1999 sleeps and ERR_LIB_TIMEOUT comes back
    /// without a claim. DevIdx is boxed, and the unboxing cast accepts only a boxed ushort; any
    /// other boxed type throws InvalidCastException.
    /// </summary>
    public Int64 _ThreadSynchronisation(object DevIdx)
    {
        Int32 wCounter = (Int32)Timeout.THREAD_SYNC_TIMEOUT;
        ushort i = (ushort)DevIdx;
        while (stcTcpCon[i].kzLibFunctionActive)
        {
            wCounter--;
            if (0 == wCounter)
            {
                break;
            }
            System.Threading.Thread.Sleep(1);
        }
        // The counter is 0 here only on timeout, since a successful exit leaves the loop with the
        // counter still above 0.
        if (0 == wCounter)
        {
            System.Diagnostics.Trace.Write("****** timeout (TCP/IP) [" + i.ToString() + "] ******");
            return ((Int64)HTCLCodes.ERR_LIB_TIMEOUT);
        }
        else
        {
            stcTcpCon[i].kzLibFunctionActive = true;
            return ((Int64)HTCLCodes.SUCCESS);
        }
    }
    private const string HT_DEVICELIB = "HT_DeviceLib.dll";
    private const string HT_MWFLIB = "HTMWFLibrary.dll";
    private const string HT_TCPLIB = "HT_TCPLib.dll";

    /// <summary>
    /// Stores the mask for this class's traces and forwards it to HT_DeviceLib; returns 0 whatever
    /// the native call reports.
    /// </summary>
    public Int32 SetDebugMask(int Mask)
    {
        System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> SetDebugMask()");
        DebugMask = Mask;
        HT_DeviceLib_SetDebugMask(DebugMask);
        return (0);
    }
    /// <summary>
    /// Records the instrument type for the per-model command layouts and registers it with
    /// HT_DeviceLib, returning the native result. It takes no slot claim and works on an
    /// unconnected slot, since it only writes DeviceType.
    /// </summary>
    public Int32 SetDeviceType(ushort DevIdx, ushort Type)
    {
        Int32 i = (ushort)DevIdx;
        stcTcpCon[i].DeviceType = Type;
        Int32 ret = HT_DeviceLib_SetInstrumentType((short)i, Type);
        return (ret);
    }

    /// <summary>
    /// Frames and writes one command. The debug dump prints the leading run of bytes between 65 and
    /// 122 as text, then at most the first 11 bytes in hex. Returns SUCCESS only when the socket
    /// reports the whole frame written; an exception or a short write gives ERR_COMMUNICATION_TCP,
    /// so callers test the result against 0.
    /// </summary>
    public Int64 Send(ushort DevIdx, ref byte[] p, Int32 length)
    {
        ushort DeviceIndex = (ushort)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL->Send["+DeviceIndex.ToString()+"]()");
        if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
        {
            Int32 i;
            String s = length.ToString() + " bytes: ";
            // Code page 28591 is ISO-8859-1, which maps each byte to one character.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(28591);
            for (i = 0; i < length; i++)
            {
                if ((p[i] < 65) || (p[i] > 122))
                {
                    break;
                }
                byte[] b = new byte[1];
                b[0] = p[i];
                s += encoding.GetString(b);
            }
            if (i > 0) s += "   ";
            for (i = 0; i < length; i++)
            {
                s = s + "0x" + p[i].ToString("X") + " ";
                if (i == 10)
                {
                    break;
                }
            }
            if (i < length) s += "...";
            System.Diagnostics.Trace.Write(s);
        }

        // Builds the frame: DLE, then each payload byte, with a DLE written twice so it cannot be
        // read as a frame marker, then the check byte, then DLE ETX. The check byte is the XOR of
        // the non-DLE payload bytes only. Example: payload 0x4B gives 10 4B 4B 10 03; payload 10
        // 01 gives 10 10 10 01 01 10 03.
        Int32 z = 0, src = 0, bcc = 0;
        byte[] SendBuffer = new byte[length * 2 + 4];
        SendBuffer[z] = (byte)Konstanten.DLE;
        z++;
        while (length > 0)
        {
            length--;
            SendBuffer[z++] = p[src];
            if (p[src] == (byte)Konstanten.DLE)
            {
                SendBuffer[z++] = p[src];
            }
            else
            {
                bcc ^= p[src];
            }
            src++;
        }
        SendBuffer[z++] = (byte)bcc;
        // A check byte equal to DLE is doubled as well; Receive accepts that case explicitly.
        if (bcc == (byte)Konstanten.DLE)
        {
            SendBuffer[z++] = (byte)bcc;
        }
        SendBuffer[z++] = (byte)Konstanten.DLE;
        SendBuffer[z++] = (byte)Konstanten.ETX;
        // Dropping kept receive bytes here makes the answer to this command start with a fresh
        // read in Receive.
        stcTcpCon[DeviceIndex].TmpIdx = 0;
        Int32 ret = 0;
        try 
        {
            stcTcpCon[DeviceIndex].kzSocketFunctionActive = true;
            ret = stcTcpCon[DeviceIndex].sock.Send(SendBuffer, z, SocketFlags.None);
        }
        catch (Exception ex)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
            stcTcpCon[DeviceIndex].kzSocketFunctionActive = false;
            return ((Int64)HTCLCodes.ERR_COMMUNICATION_TCP);
        }
        stcTcpCon[DeviceIndex].kzSocketFunctionActive = false;
        if (ret == z)
        {
            return ((Int64)HTCLCodes.SUCCESS);
        }
        return ((Int64)HTCLCodes.ERR_COMMUNICATION_TCP);
    }
    /// <summary>
    /// Reads and unframes one answer into ReceiveBuffer. The result counts the stored bytes: the
    /// leading DLE at index 0, the payload with doubled DLEs collapsed, and the check byte last, so
    /// the payload starts at ReceiveBuffer[1] and is the result minus 2 bytes long. Other results:
    /// 0 for data made only of 0xAA bytes, a first byte other than DLE or a single 0x3f payload
    /// byte; -1 for socket errors, timeouts, bad check bytes or an incomplete frame; -2 and -3 for
    /// single marker bytes.
    /// </summary>
    public Int64 Receive(ushort DevIdx)
    {
        bool kzDle = false;
        byte BCC = 0;
        Int32 Ret, Ret1;
        ushort DeviceIndex = DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLLib.DLL-> Receive[" + DeviceIndex.ToString() + "]()");
        // Each blocking read below waits at most SOCKET_RECEIVE_TIMEOUT; an expired wait throws
        // and is turned into -1.
        stcTcpCon[DeviceIndex].sock.ReceiveTimeout = (Int32)Timeout.SOCKET_RECEIVE_TIMEOUT;
        try
        {
            // With nothing kept from an earlier call, the read goes straight into TmpReceiveBuffer
            // from offset 0.
            if (stcTcpCon[DeviceIndex].TmpIdx == 0)
            {
                /*------- 1st read -------*/
                stcTcpCon[DeviceIndex].kzSocketFunctionActive = true;
                Ret = stcTcpCon[DeviceIndex].sock.Receive(stcTcpCon[DeviceIndex].TmpReceiveBuffer);
                if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> sock[" + DeviceIndex.ToString() + "].Receive(0): " + Ret.ToString());
            }
            else
            {
                /*------- n read -------*/
                byte[] tmpBuffer = new byte[(Int32)HTCL_TCP_CONSTANTS.TMPRECEIVEBUFFER_SIZE];
                // Otherwise the read goes into a scratch array no larger than the free tail and is
                // appended after the kept bytes, so Ret becomes the total. A completely full
                // buffer is discarded and reported as -1.
                Int32 free = (Int32)HTCL_TCP_CONSTANTS.TMPRECEIVEBUFFER_SIZE - stcTcpCon[DeviceIndex].TmpIdx;
                if (free <= 0)
                {
                    stcTcpCon[DeviceIndex].TmpIdx = 0;
                    stcTcpCon[DeviceIndex].kzSocketFunctionActive = false;
                    return (-1);
                }
                stcTcpCon[DeviceIndex].kzSocketFunctionActive = true;
                Ret = stcTcpCon[DeviceIndex].sock.Receive(tmpBuffer, 0, free, SocketFlags.None);
                if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> sock[" + DeviceIndex.ToString() + "].Receive(n): " + Ret.ToString());
                if (Ret > 0)
                {
                    if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("TmpIdx[" + DeviceIndex.ToString() + "]: " + stcTcpCon[DeviceIndex].TmpIdx.ToString());
                    for (Int32 k = 0; k < Ret; k++) stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx + k] = tmpBuffer[k];
                    Ret += stcTcpCon[DeviceIndex].TmpIdx;
                    stcTcpCon[DeviceIndex].TmpIdx = 0;
                }
            }
        }
        catch (Exception ex)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
            Ret = -1;
        }

        stcTcpCon[DeviceIndex].kzSocketFunctionActive = false;
        if (Ret >= 0)
        {
            // Ret1 remembers the total byte count for the incomplete-frame case at the end. A read
            // of exactly one byte is then checked against two markers: 255 gives -3 and 0xAA gives
            // -2; SendAndWaitOnAnswer treats both like no answer and keeps polling.
            Ret1 = Ret;
            Int32 r = 0;
            /*------- Es können am Beginn ACK-Zeichen enthalten sein.
            Ein Programm schickt damit nach 1 Sek. eine Verbindungsbestätigung und wartet auf Antwort. -------*/
            if ((Ret == 1) && (stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx] == 255))
            {
                /*------- Abbruch der Antwort falls der HT3050 auf eine ?-Taste antwortet -------*/
                return (-3);
            }
            if ((Ret == 1) && (stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx] == 0xAA))
            {
                /*------- zurückkommen damit leere ACK nicht als fehlerhaft interpretiert wird, z.B. nach CommandRT  -------*/
                return (-2);
            }
            // Leading 0xAA bytes are skipped, and if nothing else arrived the result is 0. The
            // first remaining byte must be DLE; otherwise 0 is returned with TmpIdx left past the
            // skipped bytes.
            while ((stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx] == 0xAA) && (Ret > 0))
            {
                Ret--;
                stcTcpCon[DeviceIndex].TmpIdx++;
            }
            if (Ret == 0)                     // Nur ACK-Zeichen enthalten?
            {
                return (0);
            }
            if (stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx] != (byte)Konstanten.DLE)      // Protokoll verletzt
            {

                return (0);
            }

            // Copies the start DLE, then unstuffs: a normal byte is stored and XORed into BCC; a
            // DLE only raises kzDle and the next byte decides. DLE DLE keeps one DLE, not XORed,
            // as in Send; DLE ETX ends the frame; any other byte after DLE is a protocol error.
            stcTcpCon[DeviceIndex].ReceiveBuffer[r++] = stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx++];
            Ret--;                              // ein DLE-Zeichen ist gelesen
            while (Ret > 0)
            {
                stcTcpCon[DeviceIndex].ReceiveBuffer[r] = stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx++];
                Ret--;
                if (kzDle)
                {
                    switch (stcTcpCon[DeviceIndex].ReceiveBuffer[r])
                    {
                        case (byte)Konstanten.DLE:
                            r++;
                            kzDle = false;
                            break;
                        case (byte)Konstanten.ETX:
                            Int32 s = r;
                            // The frame is valid when the XOR over payload and check byte is 0, or
                            // when the check byte was itself DLE: it was then not XORed, sits at
                            // r-1, and BCC still equals DLE. Example: 10 4B 4B 10 03 leaves BCC at
                            // 0 and returns 3.
                            if ((BCC == 0) || (((stcTcpCon[DeviceIndex].ReceiveBuffer[r - 1] == (byte)Konstanten.DLE) && (BCC == (byte)Konstanten.DLE))))
                            {
                                // A frame whose only payload byte is 0x3f is reported as 0, the
                                // same as no answer.
                                if ((s == 3) && (stcTcpCon[DeviceIndex].ReceiveBuffer[1] == 0x3f))
                                {
                                    return (0);
                                }
                                // With more than 50 bytes still unread and the raw data ending in
                                // DLE ETX, this DLE ETX is not taken as the end: the next raw byte
                                // is skipped, the last stored byte is dropped, and parsing
                                // continues so the frame runs on to the final DLE ETX.
                                if ((Ret > 50) && (stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx + Ret - 2] == (byte)Konstanten.DLE) && (stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx + Ret - 1] == (byte)Konstanten.ETX))
                                {
                                    if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> continue [" + DeviceIndex.ToString() + "]");
                                    Ret--;
                                    stcTcpCon[DeviceIndex].TmpIdx++;
                                    kzDle = false;
                                    r--;
                                    break;
                                }
                                /*------- Rest-Buffer in den Anfang schreiben -------*/
                                Int32 k;
                                // Bytes after the frame move to the start of TmpReceiveBuffer and
                                // TmpIdx becomes their count, so the next Receive appends to them;
                                // with nothing left TmpIdx becomes 0 and the next call reads
                                // fresh.
                                for (k = 0; k < Ret; k++) stcTcpCon[DeviceIndex].TmpReceiveBuffer[k] = stcTcpCon[DeviceIndex].TmpReceiveBuffer[k + stcTcpCon[DeviceIndex].TmpIdx];
                                stcTcpCon[DeviceIndex].TmpIdx = k;

                                if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                                {
                                    System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> read [" + DeviceIndex.ToString() + "]: " + s.ToString());
                                }
                                return (s);
                            }
                            // A bad check byte is traced, the rest of the data is kept the same
                            // way, and -1 is returned.
                            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                            {
                                System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> error [" + DeviceIndex.ToString() + "] bcc=" + BCC.ToString("x1"));
                            }
                            /*------- Rest-Buffer in den Anfang schreiben -------*/
                            Int32 j;
                            for (j = 0; j < Ret; j++) stcTcpCon[DeviceIndex].TmpReceiveBuffer[j] = stcTcpCon[DeviceIndex].TmpReceiveBuffer[j + stcTcpCon[DeviceIndex].TmpIdx];
                            stcTcpCon[DeviceIndex].TmpIdx = j;

                            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                            {
                                System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> read [" + DeviceIndex.ToString() + "]: " + s.ToString());
                            }
                            return (-1);
                        // DLE followed by any byte other than DLE or ETX fails with -1, and TmpIdx
                        // stays at the current parse position.
                        default:
                            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
                            {
                                System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> After DLE invalid character [" + DeviceIndex.ToString() + "]");
                                System.Diagnostics.Trace.Write(stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx - 2].ToString("X"));
                                System.Diagnostics.Trace.Write(stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx - 1].ToString("X"));
                                System.Diagnostics.Trace.Write(stcTcpCon[DeviceIndex].TmpReceiveBuffer[stcTcpCon[DeviceIndex].TmpIdx].ToString("X"));
                            }
                            return (-1);
                    }
                }
                else
                if (stcTcpCon[DeviceIndex].ReceiveBuffer[r] == (byte)Konstanten.DLE)
                {
                    kzDle = true;
                }
                else
                {
                    BCC ^= stcTcpCon[DeviceIndex].ReceiveBuffer[r++];
                }
            }
            /*------- Falls nicht vollständige Antwort betrachtet TmpIdx wieder zurücksetzen -------*/
            stcTcpCon[DeviceIndex].TmpIdx = Ret1;
        }
        return (-1);
    }
    /// <summary>
    /// Sends a command and polls Receive until it returns a positive frame length, the timeout in
    /// ms passes, or kzCancelSendAndWait is seen. The result is the last Receive value, so callers
    /// test for &gt; 0; a failed Send gives -1, and a timeout of 0 or less returns 0 right after
    /// sending. Each Receive may block up to one second, so the real wait can exceed the timeout by
    /// about that much.
    /// </summary>
    public Int64 SendAndWaitOnAnswer(ushort DevIdx, ref byte[] p, Int32 length, Int32 timeout)
    {
        Int64 Ret;
        /*------- warten bis eine laufende Socket-Funktion fertig ist -------*/
        Int32 cnt=100;
        ushort DeviceIndex = (ushort)DevIdx;
        // Waits at most 100 × 20 ms = 2 s for another thread's socket call, such as the online
        // thread's read, to finish; after that it sends anyway.
        while ((cnt > 0) && (stcTcpCon[DeviceIndex].kzSocketFunctionActive == true))
	    {
    		System.Threading.Thread.Sleep(20);
	    	cnt--;
	    }
        Ret = Send(DevIdx, ref p, length);
        if (Ret != 0)
        {
            return (-1);
        }
        // Short pause before the first read. The tick difference below stays correct when
        // Environment.TickCount wraps, since the int subtraction wraps with it.
        System.Threading.Thread.Sleep(20);
        Int32 StartTime = System.Environment.TickCount;
        while ((System.Environment.TickCount - StartTime) < timeout)
        {
            Ret = Receive(DevIdx);
            if (Ret > 0)
            {
                break;
            }
            System.Threading.Thread.Sleep(50);      // little wait requested under Linux
            // The cancel flag is consumed here, so the next call does not stop at once.
            if (true == stcTcpCon[DeviceIndex].kzCancelSendAndWait)
            {
                stcTcpCon[DeviceIndex].kzCancelSendAndWait = false;
                break;
            }
        }
        return (Ret);
    }
    /// <summary>
    /// Sends a string command encoded as ISO-8859-1, one byte per character. If Number is one more
    /// than the string length, a dot is appended and then replaced by Add, so Add is the last byte
    /// sent; if Number equals the length, the string goes out unchanged. A Number larger than
    /// length + 1 makes b[Number-1] throw IndexOutOfRangeException. The calls in
    /// ReadDeviceParameter all pass Number equal to the string length.
    /// </summary>
    private Int64 SendAndWaitOnAnswer(ushort DevIdx, String s, Int32 Number, byte Add, Int32 TimeOut)
    {
        byte[] b = new byte[Number];
        bool kz=false;
        if (Number > s.Length)
        {
            s = s + ".";
            kz = true;
        }
        System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(28591);
        b = encoding.GetBytes(s);
        if (kz) b[Number-1] = Add;
        Int64 Ret = SendAndWaitOnAnswer(DevIdx, ref b, Number, TimeOut);
        return (Ret);
    }

    /// <summary>
    /// Pads with dots until the string is Number characters long and, if any padding was added,
    /// puts Add1 and Add2 in the last two bytes. Example: 'AB' with Number 4 sends
    /// 'A','B',Add1,Add2; 'ABC' with Number 4 overwrites 'C' with Add1.
    /// </summary>
    private Int64 SendAndWaitOnAnswer(ushort DevIdx, String s, Int32 Number, byte Add1, byte Add2, Int32 TimeOut)
    {
        byte[] b = new byte[Number];
        bool kz = false;
        while (Number > s.Length)
        {
            s = s + ".";
            kz = true;
        }
        System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(28591);
        b = encoding.GetBytes(s);
        if (kz) 
        {
            b[Number - 2] = Add1;
            b[Number - 1] = Add2;
        }
        Int64 Ret = SendAndWaitOnAnswer(DevIdx, ref b, Number, TimeOut);
        return (Ret);
    }
    /// <summary>
    /// Copies the first anzahl bytes of ReceiveBuffer, starting with the frame's leading DLE, into
    /// the caller's array, which must hold at least anzahl bytes. It takes no slot claim, so the
    /// copy reflects whatever answer arrived last.
    /// </summary>
    public void GetReceiveBuffer(ushort DevIdx, ref byte[] p, Int16 anzahl)
    {
        Int32 i;
        ushort DeviceIndex = DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLLib.DLL-> GetReceiveBuffer[" + DeviceIndex.ToString() + "]()");
        for (i = 0; i < anzahl; i++)
        {
            p[i] = stcTcpCon[DeviceIndex].ReceiveBuffer[i];
        }
        if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0)
        {
            String s = anzahl.ToString() + " bytes: ";
            for (i = 0; i < anzahl; i++)
            {
                s = s + "0x" + p[i].ToString("X") + " ";
                if (i == 10)
                {
                    break;
                }
            }
            if (i < anzahl) s += "...";
            System.Diagnostics.Trace.Write(s);
        }
    }

    /// <summary>
    /// Opens a slot: resets it, connects, sends the password, then probes with a framed single-byte
    /// query. Returns 4070 after closing again when the device greets with the fixed text, the IP
    /// or connect error code, YES when the probe got any reply, ERR_COMMUNICATION_TCP when it got
    /// none, or the narrowed Send error if the probe could not be sent. The handshake reads use raw
    /// socket receives, not Receive, so no framing is checked there.
    /// </summary>
    public Int64 Connect(ushort DevIdx, string sIPadr, string sPassword, Int32 Port)
    {
        ushort DeviceIndex = DevIdx;
        Int64 Ret = 0;
        bool kzError = false;
        Int64 lrc;
        byte[] buffer = new byte[255];
        byte[] _3070buffer = new byte[255];
        // Expected greeting, NUL-terminated so the comparison loop below knows where to stop.
        _3070buffer = System.Text.Encoding.ASCII.GetBytes("Hello 4070\0");

        InitTcpStruct(DeviceIndex);
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        stcTcpCon[DeviceIndex].LastDetectedSeries = -1;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLLib.DLL-> Connect[" + DeviceIndex.ToString() + "]()");

        /*------- Tell the sender to use blocking sockets -------*/
        stcTcpCon[DeviceIndex].sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        /*------- Falls die letzte Stelle der IP-Adresse '00' ist wird der String 'ParseIP' nicht gültig.
                  Die Ursache lliegt im Oktalformat der letzten Stelle ('00' wird als '0.0' interpretiert.
                  Diese Stelle wird aus der Adresses entfernt -------*/
        sIPadr = sIPadr.Replace(".00", ".");
        sIPadr = sIPadr.Replace(".0", ".");
        sIPadr = System.Text.RegularExpressions.Regex.Replace(sIPadr, @"\.(?=\.|$)", ".0");

        System.Net.IPAddress ipAddress;
        System.Net.IPEndPoint remoteEP;
        try
        {
            ipAddress = System.Net.IPAddress.Parse(sIPadr);
            remoteEP = new System.Net.IPEndPoint(ipAddress, Port);
        }
        catch (Exception ex)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
            // An unparsable address drops the new socket reference and returns ERR_IP_ADR as a
            // positive value.
            stcTcpCon[DeviceIndex].sock = null;
            return ((UInt32)HTCLCodes.ERR_IP_ADR);
        }
        /*------- Connect to the host using its inherited methods -------*/
        try
        {
            stcTcpCon[DeviceIndex].sock.Connect(remoteEP);
        }
        catch (Exception ex)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> connect Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
            kzError = true;
        }
        // A failed connect closes the socket and clears the slot's reference before returning
        // ERR_CONNECT.
        if (kzError)
        {
            try
            {
                stcTcpCon[DeviceIndex].sock.Close();
            }
            catch (Exception ex)
            {
                if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> close after connect Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
            }
            stcTcpCon[DeviceIndex].sock = null;
            return ((UInt32)HTCLCodes.ERR_CONNECT);
        }
        System.Threading.Thread.Sleep(250);    /*------- warten falls der Anschluss besetzt ist-------*/

        byte[] b = new byte[50];
        System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(28591);
        // The password goes out unframed as 'PASSWORD <pw>', with the trailing dot replaced by a 0
        // byte as terminator.
        String s = "PASSWORD " + sPassword + ".";
        b = encoding.GetBytes(s);
        b[b.Length - 1] = 0;
        try
        {
            Ret = stcTcpCon[DeviceIndex].sock.Send(b);
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("PASSWORD " + b.Length.ToString());
        }
        catch (Exception ex)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> send Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
            kzError = true;
        }
        if (kzError)
        {
            try
            {
                stcTcpCon[DeviceIndex].sock.Close();
            }
            catch (Exception ex)
            {
                if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> close Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
            }
            stcTcpCon[DeviceIndex].sock = null;
            return ((UInt32)HTCLCodes.ERR_CONNECT);
        }
        // Ret becomes 0 only when the whole password was written; the extra read after the
        // greeting check depends on that.
        if (Ret == b.Length) Ret = 0;
        // The first reply is read within 1200 ms into a local buffer; a failed read leaves it
        // zero-filled, which can never match the greeting.
        stcTcpCon[DeviceIndex].sock.ReceiveTimeout = (Int32)Timeout.SOCKET_RECEIVE_TIMEOUT + 200;
        try
        {
            lrc = stcTcpCon[DeviceIndex].sock.Receive(buffer);
        }
        catch (Exception)
        {
            lrc = 0;
        }
        Int32 a = 0;
        Int32 found = 1;
        // Compares the reply with the greeting up to its NUL. A full match disconnects the slot at
        // once and returns 4070; Disconnect can claim the slot because the busy flag was cleared
        // above.
        while(_3070buffer[a] != 0)
        {
            if(_3070buffer[a] != buffer[a])
            {
                found = 0;
                break;
            }
            a++;
        }
        if(1 == found)
        {
            Disconnect((short)DeviceIndex);
            return (4070);
        }
        // After a complete password write, one more raw read into ReceiveBuffer takes whatever the
        // device sent; its content is not examined.
        if (Ret == 0)                           /*------- Ist hier anderes Gerät verbunden?-------*/
        {
            System.Threading.Thread.Sleep(550);    /*------- falls der Device-Server "blöckt", gibt es sonst einen Fehler; scheint die magische Grenze zu sein...-------*/
            stcTcpCon[DeviceIndex].sock.ReceiveTimeout = (Int32)Timeout.SOCKET_RECEIVE_TIMEOUT;
            try
            {
                lrc = stcTcpCon[DeviceIndex].sock.Receive(stcTcpCon[DeviceIndex].ReceiveBuffer);
            }
            catch (Exception ex)
            {
                if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> Receive: Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
                lrc = -1;
            }
        }
        // The framed probe has two seconds to be answered; any bytes returned count as YES (1),
        // not as SUCCESS (0).
        stcTcpCon[DeviceIndex].sock.ReceiveTimeout = 2000;
        s = "?";
        b = encoding.GetBytes(s);
        // Send's Int64 error code is narrowed through Int32 here, so a failed send leaves a
        // negative Ret, which Connect returns.
        Ret = (Int32)Send(DevIdx, ref b, 1);
        System.Threading.Thread.Sleep(100);
        if (Ret == 0)
        {
            /*------- muss Fehlermeldung vom HT3050 lesen -------*/
            try
            {
                lrc = stcTcpCon[DeviceIndex].sock.Receive(stcTcpCon[DeviceIndex].ReceiveBuffer);
            }
            catch (Exception ex)
            {
                if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> Receive after ?: Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
                lrc = 0;
            }
            if (lrc > 0)
            {
                Ret = (Int64)HTCLCodes.YES;
            }
            else Ret = (Int64)HTCLCodes.ERR_COMMUNICATION_TCP;
        }
        /*------- muss Fehlermeldung vom HT3050 lesen -------*/
        s = "B";
        // Sends the same single byte that OnlineMode sends when it leaves online mode, then reads
        // the reply; the outcome does not change Ret.
        b = encoding.GetBytes(s);
        Send(DevIdx, ref b, 1);
        System.Threading.Thread.Sleep(100);
        try
        {
            lrc = stcTcpCon[DeviceIndex].sock.Receive(stcTcpCon[DeviceIndex].ReceiveBuffer);
        }
        catch (Exception ex)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> buffer is empty [" + DeviceIndex.ToString() + "]:" + ex.Message);
        }

        // From here the native TCP library holds the same OS socket handle; the IntPtr goes
        // through long to fit the ulong parameter.
        HT_TCPLib_SetInterface((short)DeviceIndex, (ulong)(long)stcTcpCon[DeviceIndex].sock.Handle);

        return (Ret);
    }
    /// <summary>
    /// Closes a slot: claims it, stops online mode and measuring if active, then shuts the socket
    /// down, disconnects and closes it, each step only traced on failure. Worker threads still
    /// marked active are aborted. StopOnlineMode clears the busy flag itself; the measuring branch
    /// drops the claim so StopMeasuring can claim the slot, then sets it again. The flag is cleared
    /// and the socket reference dropped at the end.
    /// </summary>
    public Int64 Disconnect(short DevIdx)
    {
        Int64 Ret;
        ushort DeviceIndex = (ushort)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLLib.DLL-> Disconnect[" + DeviceIndex.ToString() + "]()");
        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        if (stcTcpCon[DeviceIndex].kzOnlineAktiv) StopOnlineMode(DeviceIndex);
        if (stcTcpCon[DeviceIndex].kzMeasuringAktiv)
        {
            stcTcpCon[DeviceIndex].kzLibFunctionActive = false;     /*------- StopMeasuring synchronises itself -------*/
            StopMeasuring(DeviceIndex);
            stcTcpCon[DeviceIndex].kzLibFunctionActive = true;
        }
        try
        {
            stcTcpCon[DeviceIndex].sock.Shutdown(SocketShutdown.Both);
        }
        catch (Exception ex)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
        }
        System.Threading.Thread.Sleep(200);    /*------- falls der Device-Server "blöckt", gibt es sonst einen Fehler; scheint die magische Grenze zu sein...-------*/
        try
        {
            stcTcpCon[DeviceIndex].sock.Disconnect(true);
        }
        catch (Exception ex)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
        }
        try
        {
            stcTcpCon[DeviceIndex].sock.Close();
        }
        catch (Exception ex)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
        }
        // A thread that did not end by itself is aborted through each non-null thread reference of
        // the slot, and the flags are reset as if it had ended.
        if (stcTcpCon[DeviceIndex].kzThreadAktiv)
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.WriteLine("CHTTcpLib.DLL-> TCP/IP: Thread[" + DeviceIndex.ToString() + "] still active");
            if (stcTcpCon[DeviceIndex].MeasuringThread != null) stcTcpCon[DeviceIndex].MeasuringThread.Abort();
            if (stcTcpCon[DeviceIndex].OnlineThread != null) stcTcpCon[DeviceIndex].OnlineThread.Abort();
            if (stcTcpCon[DeviceIndex].TransferThread != null) stcTcpCon[DeviceIndex].TransferThread.Abort();
            stcTcpCon[DeviceIndex].kzMeasuringThreadIsFinished = true;
            stcTcpCon[DeviceIndex].kzThreadAktiv = false;
        }

        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        stcTcpCon[DeviceIndex].sock = null;
        return ((Int32)HTCLCodes.SUCCESS);
    }



    /// <summary>
    /// Reads the configuration of each online channel once per connection. It sends K, then AKA and
    /// AKV when the native library reports support, giving each answer to its analyser; a failure
    /// in these steps releases the slot and returns ERR_COMMUNICATION. Then each online index is
    /// mapped to a channel number and queried with MI or, without MI support, PKR. Per-channel
    /// failures are skipped, and kzChannelConfig is set at the end regardless.
    /// </summary>
    public unsafe Int64 DetectOnlineChannelKonfiguration(ushort DevIdx)
    {

        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = DevIdx;

        // The cached case returns before the slot is claimed; otherwise the method claims the slot
        // itself, so a caller holding the claim must drop it first, as StartOnlineMode does.
        if (stcTcpCon[DeviceIndex].kzChannelConfig) return ((Int64)HTCLCodes.SUCCESS);

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> DetectOnlineChannelKonfiguration[" + DeviceIndex.ToString() + "]()");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS) 
            return (Ret);
        byte[] b = new byte[(Int32)HTCL_TCP_CONSTANTS.SENDBUFFER_SIZE];
        System.Text.Encoding encoding;
        String s = "K";
        encoding = System.Text.Encoding.GetEncoding(28591);
        b = encoding.GetBytes(s);

        Ret = SendAndWaitOnAnswer(DevIdx, ref b, 1, (Int32)Timeout.STD);
        // Zero or negative means no frame; values above ERROR are treated as failures too.
        if ((Ret <= 0) || (Ret > (Int64)HTCLCodes.ERROR))
        {
            stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
            return ((Int64)HTCLCodes.ERR_COMMUNICATION);
        }
        fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
        {
            // The frame length is passed as short, and ReceiveBuffer stays pinned only for the
            // native call.
            Ret = HT_DeviceLib_AnalyzeCommand_K((short)DevIdx, pBuf, (short)Ret);
        }

        if (HT_DeviceLib_If_Support_Command_AKA((short)DevIdx) == (int)HTCLCodes.YES)
        {
            s = "AKA";
            encoding = System.Text.Encoding.GetEncoding(28591);
            b = encoding.GetBytes(s);

            Ret = SendAndWaitOnAnswer(DevIdx, ref b, 3, (Int32)Timeout.STD);
            if ((Ret <= 0) || (Ret > (Int64)HTCLCodes.ERROR))
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return ((Int64)HTCLCodes.ERR_COMMUNICATION);
            }
            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
            {
                Ret = HT_DeviceLib_Analyze_Command_AKA((short)DevIdx, pBuf, (short)Ret);
            }
        }

        if (HT_DeviceLib_If_Support_Command_AKV((short)DevIdx) == (int)HTCLCodes.YES)
        {
            s = "AKV";
            encoding = System.Text.Encoding.GetEncoding(28591);
            b = encoding.GetBytes(s);

            Ret = SendAndWaitOnAnswer(DevIdx, ref b, 3, (Int32)Timeout.STD);
            if ((Ret <= 0) || (Ret > (Int64)HTCLCodes.ERROR))
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return ((Int64)HTCLCodes.ERR_COMMUNICATION);
            }
            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
            {
                Ret = HT_DeviceLib_Analyze_Command_AKV((short)DevIdx, pBuf, (short)Ret);
            }
        }

        Int16 i;
        i = 0;
        short position;
        position = 0;
        // The online channel count is read again from the native library on each pass; negative
        // channel numbers from OnlIdx2ChnIdx are skipped.
        while (i < HT_DeviceLib_GetNumberOnlineChannel((short)DevIdx))
        {
            Ret = HT_DeviceLib_OnlIdx2ChnIdx(i);
            if (Ret >= 0)
            {
                Int32 ch = (int)Ret;
                Int32 SupportedCommand = HT_DeviceLib_If_Support_Command_MI((short)DevIdx);
                if (SupportedCommand == (int)HTCLCodes.YES)
                {
                    // MI query: 'M','I',0, an extra 0 for types 0x5070 and 0x4070, then 'K' and
                    // the channel number, so 5 or 6 bytes go out and position ends as that length.
                    // The channel number is cut to one byte.
                    b = new byte[6];
                    b[0] = (byte)'M';
                    b[1] = (byte)'I';
                    b[2] = 0;
                    position = 3;
                    if (stcTcpCon[DeviceIndex].DeviceType ==  (0x5070) || stcTcpCon[DeviceIndex].DeviceType == (0x4070))
                    {
                        b[position++] = 0;
                    }
                    b[position++] = (byte)'K';
                    b[position++] = (byte)ch;
                    Ret = SendAndWaitOnAnswer(DevIdx, ref b, (Int32)position, (Int32)Timeout.STD);
                    if (Ret > 0)
                    {
                        fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                        {
                            // Results are stored under the online index i, not under the channel
                            // number.
                            Ret = HT_DeviceLib_AnalyzeCommand_MI0K((short)DevIdx, i, pBuf, (short)Ret);
                        }
                    }
                }
                else
                {
                    // Without MI support the PKR answer for the channel goes to both the PKR
                    // analyser, with online index and channel number, and the MI0K analyser.
                    SupportedCommand = HT_DeviceLib_If_Support_Command_PKR((short)DevIdx);
                    if (SupportedCommand == (int)HTCLCodes.YES)
                    {
                        b = new byte[5];
                        b[0] = (byte)'P';
                        b[1] = (byte)'K';
                        b[2] = (byte)'R';
                        b[3] = (byte)ch;
                        Int64 l = SendAndWaitOnAnswer(DevIdx, ref b, 4, (Int32)Timeout.STD);
                        if (l > 0)
                        {
                            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                            {
                                Ret = HT_DeviceLib_AnalyzeCommand_PKR((short)DevIdx, i, (short)ch, pBuf, (short)l);
                                Ret = HT_DeviceLib_AnalyzeCommand_MI0K((short)DevIdx, i, pBuf, (short)l);
                            }
                        }
                    }
                }
            }
            i += 1;
        }
        stcTcpCon[DeviceIndex].kzChannelConfig = true;     /*------- ab da nur lesen -------*/
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return ((Int64)HTCLCodes.SUCCESS);
    }
    /// <summary>
    /// Queries every channel up to GetMaxChannels, not only the online ones, and does not use the
    /// kzChannelConfig cache. After AKA and AKV as in DetectOnlineChannelKonfiguration it returns
    /// at once when PKR is unsupported; otherwise each channel i is queried with PKR and analysed
    /// with i as both index arguments. The returned value is the last analyser or
    /// SendAndWaitOnAnswer result, not a summary.
    /// </summary>
    public unsafe Int64 DetectAllChannels(ushort DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[(Int32)HTCL_TCP_CONSTANTS.SENDBUFFER_SIZE];
        System.Text.Encoding encoding;
        String s;
        ushort DeviceIndex = DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> DetectAllChannels["+DeviceIndex.ToString()+"]()");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS) 
            return (Ret);

        if (HT_DeviceLib_If_Support_Command_AKA((short)DevIdx) == (int)HTCLCodes.YES)
        {
            s = "AKA";
            encoding = System.Text.Encoding.GetEncoding(28591);
            b = encoding.GetBytes(s);

            Ret = SendAndWaitOnAnswer(DevIdx, ref b, 3, (Int32)Timeout.STD);
            if ((Ret <= 0) || (Ret > (Int64)HTCLCodes.ERROR))
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return ((Int64)HTCLCodes.ERR_COMMUNICATION);
            }
            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
            {
                Ret = HT_DeviceLib_Analyze_Command_AKA((short)DevIdx, pBuf, (short)Ret);
            }
        }

        if (HT_DeviceLib_If_Support_Command_AKV((short)DevIdx) == (int)HTCLCodes.YES)
        {
            s = "AKV";
            encoding = System.Text.Encoding.GetEncoding(28591);
            b = encoding.GetBytes(s);

            Ret = SendAndWaitOnAnswer(DevIdx, ref b, 3, (Int32)Timeout.STD);
            if ((Ret <= 0) || (Ret > (Int64)HTCLCodes.ERROR))
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return ((Int64)HTCLCodes.ERR_COMMUNICATION);
            }
            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
            {
                Ret = HT_DeviceLib_Analyze_Command_AKV((short)DevIdx, pBuf, (short)Ret);
            }
        }

        Int32 SupportedCommand = HT_DeviceLib_If_Support_Command_PKR((short)DevIdx);
        if (SupportedCommand == (int)HTCLCodes.NO)
        {
            stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
            return (Ret);
        }
        else
        {
            { 
                Int16 i;
                i = 0;
                Int32 maxchannels;
                maxchannels = HT_DeviceLib_GetMaxChannels((short)DevIdx);
                while (i < maxchannels)
                {
                    b = new byte[5];
                    b[0] = (byte)'P';
                    b[1] = (byte)'K';
                    b[2] = (byte)'R';
                    b[3] = (byte)i;
                    Ret = SendAndWaitOnAnswer(DevIdx, ref b, 4, (Int32)Timeout.STD);
                    if (Ret > 0)
                    {
                        fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                        {
                            Ret = HT_DeviceLib_AnalyzeCommand_PKR((short)DevIdx, i, i, pBuf, (short)Ret);
                        }
                    }
                    i += 1;
                }
            }
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Online worker thread. It marks online mode active and, while no library function holds the
    /// slot, reads raw socket chunks of up to 4000 bytes, removes the framing and hands the data to
    /// HT_DeviceLib_ThrowOnlineBuffer. It runs until kzOnlineAktiv is cleared or the native call
    /// returns YES, then sends the single switch-off byte and reads its answer. DevIdx arrives as a
    /// boxed short from StartOnlineMode.
    /// </summary>
    private unsafe void OnlineMode(object DevIdx)
    {
        Int64 Ret = 0;
        Int32 ByteCount;
        byte[] Buffer = new byte[4000];
        byte[] RxBuffer = new byte[4000];
        byte[] tmpBuffer = new byte[4000];
        Int16 DeviceIndex = (Int16)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL->OnlineThread[" + DeviceIndex.ToString() + "]() -> enter ID:" + stcTcpCon[DeviceIndex].OnlineThread.ManagedThreadId.ToString());
        stcTcpCon[DeviceIndex].kzOnlineAktiv = true;
        while (stcTcpCon[DeviceIndex].kzOnlineAktiv)
        {
            Ret = ByteCount = 0;
            // Socket reads are left to the foreground while it holds the slot; a read timeout or
            // error only causes a short pause.
            if (!stcTcpCon[DeviceIndex].kzLibFunctionActive)          // andere Funktionen sind aktiv
            {
                try
                {
                    stcTcpCon[DeviceIndex].kzSocketFunctionActive = true;
                    ByteCount = stcTcpCon[DeviceIndex].sock.Receive(Buffer);
                    stcTcpCon[DeviceIndex].kzSocketFunctionActive = false;
                }
                catch (Exception ex)
                {
                    if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("Exception error occurred [" + DeviceIndex.ToString() + "]:" + ex.Message);
                    stcTcpCon[DeviceIndex].kzSocketFunctionActive = false;
                    System.Threading.Thread.Sleep(50);
                }
            }
            else
            {
                System.Threading.Thread.Sleep(20);
            }
            if (ByteCount > 0)
            {
                // Unstuffs the chunk here instead of through Receive: DLE DLE becomes one DLE.
                // Frames that arrived back to back are joined: at a DLE ETX with at least two
                // bytes after the ETX, the DLE and the byte before it are removed from the output
                // and the ETX and the next byte are skipped. The last frame's check byte and DLE
                // ETX stay in the data.
                Int32 z = 0, i = 0;
                while (i < ByteCount)
                {
                    tmpBuffer[z] = Buffer[i++];
                    if ((tmpBuffer[z] == (byte)Konstanten.DLE) && 
                        (Buffer[i] == (byte)Konstanten.DLE) )
                    {
                        i++;
                    }
                    else
                    {
                        if ((tmpBuffer[z] == (byte)Konstanten.DLE) && (Buffer[i] == (byte)Konstanten.ETX) && (i < ByteCount - 2))
                        {
                            /*------- keine doppelten, sowie Start- und End-Sequenz weglassen -------*/
                            z -= 2;
                            i+=2;
                        }
                    }
                    z++;
                }
                ByteCount = z;

                if ((stcTcpCon[DeviceIndex].DeviceType & 0xFFF0) == 0x3060)
                {
                    RxBuffer[0] = 0x10;          /*------- HT3060 enthält kein DLE - da die Länge aber +1 enthält muss ein DLE im vorab eingefügt werden -------*/
                    for (Int32 j = 0; j < ByteCount; j++) RxBuffer[j + 1] = tmpBuffer[j];
                }
                else
                {
                    for (Int32 j = 0; j < ByteCount; j++) RxBuffer[j] = tmpBuffer[j];
                }
                if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> Online-Thread[" + DeviceIndex.ToString() + "]: " + ByteCount.ToString() + "Bytes ");
                fixed (byte* pBuf = RxBuffer)
                {
                    Ret = HT_DeviceLib_ThrowOnlineBuffer(pBuf, (short)ByteCount);
                }
            }
            if (Ret == (Int64)HTCLCodes.YES)       /*------- bei Fehler beenden -------*/
            {
                break;
            }
        }
        // The switch-off byte is sent without claiming the slot, and Receive then consumes its
        // answer.
        if ((Ret == (Int64)HTCLCodes.YES) || (!stcTcpCon[DeviceIndex].kzOnlineAktiv))
        {
            Buffer[0] = 0x42;      /*------- 'B'-Befehl; wieder ausschalten -------*/
            Send((ushort)DeviceIndex, ref Buffer, 1);
            Receive((ushort)DeviceIndex);
        }
        stcTcpCon[DeviceIndex].kzThreadAktiv = false;
        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL->TCP OnlineThread[" + DeviceIndex.ToString() + "]() -> leave ID:" + stcTcpCon[DeviceIndex].OnlineThread.ManagedThreadId.ToString());
    }
    /// <summary>
    /// Starts online streaming. It claims the slot, rejects an unknown type or a scan rate under 10
    /// ms, ensures the channel configuration and starts online mode in the native library. The
    /// native library then supplies the command to send into b, which goes out with a 2000 ms
    /// answer wait for types 0x5070 and 0x4070 and as a plain Send otherwise. On success the online
    /// thread is created with the boxed short DevIdx that OnlineMode unboxes.
    /// </summary>
    public unsafe Int64 StartOnlineMode(short DevIdx, UInt64 ChannelMask, UInt32 ScanRateMS, UInt32 Records)
    {
        Int64 Ret, Ret1;
        byte[] b = new byte[50];
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> StartOnlineMode[" + DeviceIndex.ToString() + "]()");
        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        if (stcTcpCon[DeviceIndex].DeviceType == 0) Ret = (Int64)HTCLCodes.ERR_DEVICE_PARA_UNKNOWN;
        else
            if (ScanRateMS < 10) Ret = (Int64)HTCLCodes.ERR_ONLINE_RATE;
            else
            {
                // The claim is dropped around DetectOnlineChannelKonfiguration because that method
                // claims the slot itself; the flag is then set back directly.
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                DetectOnlineChannelKonfiguration((ushort)DevIdx);
                stcTcpCon[DeviceIndex].kzLibFunctionActive = true;
                Ret = HT_DeviceLib_StartOnlineMode(DevIdx, ChannelMask, ScanRateMS, Records);
            }

        if (Ret == (Int64)HTCLCodes.SUCCESS)
        {
            // GetCommandToSend ist wie Command_DI_Required
            // Command_DI_Requires prüft, ob es überhaupt einen Befehl geben muss
            // GetCommandToSend schaut nur ob noch was zu senden ist
            fixed (byte* pBuf = b)
            {
                Ret1 = HT_DeviceLib_GetCommandToSend(pBuf);
            }
            // No command from the native library ends the start with ERR_COMMUNICATION_TCP after
            // releasing the slot.
            if (Ret1 <= 0)
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return ((Int64)HTCLCodes.ERR_COMMUNICATION_TCP);
            }

            if (stcTcpCon[DeviceIndex].DeviceType == 0x5070 || stcTcpCon[DeviceIndex].DeviceType == 0x4070)
            {
                // Muss eine Antwort geben
                Ret1 = SendAndWaitOnAnswer((ushort)DevIdx, ref b, (Int32)Ret1, 2000);
                if (Ret1 > 0)
                    Ret = (Int64)HTCLCodes.SUCCESS;
            }
            else
                Ret = Send((ushort)DevIdx, ref b, (Int32)Ret1);

            if (Ret == (Int64)HTCLCodes.SUCCESS)
            {

                Ret = (Int64)HTCLCodes.SUCCESS;
                stcTcpCon[DeviceIndex].OnlineThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(OnlineMode));
                // kzThreadAktiv is set before Start so StopOnlineMode and Disconnect see the
                // thread even before it runs; kzOnlineAktiv is only set by the thread itself.
                stcTcpCon[DeviceIndex].kzThreadAktiv = true;
                stcTcpCon[DeviceIndex].OnlineThread.Start((object)DevIdx);
            }
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Stops online streaming without claiming the slot: it clears kzOnlineAktiv, waits up to 10 ×
    /// 200 ms for the thread to leave, aborts it otherwise, reads one more answer, and stops online
    /// mode in the native library. It clears kzLibFunctionActive at the end, which also releases a
    /// claim held by its caller, and always returns SUCCESS.
    /// </summary>
    public Int64 StopOnlineMode(ushort DevIdx)
    {
        Int32 i = (int)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> StopOnlineMode[" + i.ToString() + "]()");

        stcTcpCon[i].kzOnlineAktiv = false;

        for (int k = 0; k < 10; k++)
        {
            if (!(stcTcpCon[i].kzThreadAktiv)) break;
            System.Threading.Thread.Sleep(200);
        }
        if (stcTcpCon[i].kzThreadAktiv) stcTcpCon[i].OnlineThread.Abort();

        Receive(DevIdx);
        HT_DeviceLib_StopOnlineMode((short)DevIdx);
        stcTcpCon[i].kzLibFunctionActive = false;
        return ((Int64)HTCLCodes.SUCCESS);
    }
    /// <summary>
    /// Measuring worker thread. About every 99 ms it claims the slot, sends pending reset and
    /// min/max requests, queries the current values, gives each answer to the matching native
    /// buffer routine with the running error count, and releases the slot. It exits when
    /// kzMeasuringAktiv is cleared and then marks itself finished for StopMeasuring. DevIdx arrives
    /// as a boxed ushort.
    /// </summary>
    private unsafe void ThreadMeasuringMode(object DevIdx)
    {
        Int64 Ret;
        byte[] buffer = new byte[10];
        bool kzResponseError = false;
        UInt32 wTimerValue;
        System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();

        ushort DeviceIndex = (ushort)DevIdx;
        stopWatch.Start();
        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> $MeasuringThread[" + DeviceIndex.ToString() + "]() enter ID:" + stcTcpCon[DeviceIndex].MeasuringThread.ManagedThreadId.ToString());
        // Cycle length in milliseconds.
        wTimerValue = 99;
        stcTcpCon[DeviceIndex].kzMeasuringAktiv = true;
        stcTcpCon[DeviceIndex].kzMeasuringSuspend = false;
        stcTcpCon[DeviceIndex].kzMeasureMin = false;
        stcTcpCon[DeviceIndex].kzMeasureMax = false;
        stcTcpCon[DeviceIndex].kzDeleteMinMax = false;
        HT_DeviceLib_ResetPointerMeasuring();
        Int64 Zeit = stopWatch.ElapsedMilliseconds;
        System.Diagnostics.Trace.Write(Zeit.ToString());

        while (stcTcpCon[DeviceIndex].kzMeasuringAktiv == true)
        {
            // Sleeps only the rest of the cycle: Zeit is taken when the previous cycle's work
            // began, so with 30 ms of work the next sleep is 99 - 30 = 69 ms; work longer than 99
            // ms gives a negative value and a 1 ms sleep.
            Int64 newSleepTime = ((Int64)wTimerValue - ((stopWatch.ElapsedMilliseconds - Zeit)));
            if (newSleepTime > 1 && newSleepTime <= wTimerValue)
                System.Threading.Thread.Sleep((Int32)newSleepTime);
            else
            {
                System.Threading.Thread.Sleep(1);
            }
            if (stcTcpCon[DeviceIndex].kzMeasuringAktiv == false)    /*------- falls zwische Sleep das Ende kommt -------*/
            {
                break;
            }
            /*------- Hier kann nurncht gewartet werden, da sonst evtl die Hauptanwendung blockiert ist => hartes warten-------*/
            while (_ThreadSynchronisation(DevIdx) != (int)HTCLCodes.SUCCESS) 
                System.Threading.Thread.Sleep(1);

            // The active flag is checked again after the claim loop, because StopMeasuring clears
            // it and then releases the slot so this thread can take the claim, see the flag and
            // leave.
            if (stcTcpCon[DeviceIndex].kzMeasuringAktiv == false)    /*------- falls zwische Sleep das Ende kommt -------*/
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                break;
            }
            Zeit = stopWatch.ElapsedMilliseconds;
            // A pending reset goes out first as a three-byte command without waiting for an
            // answer.
            if (stcTcpCon[DeviceIndex].kzDeleteMinMax == true)
            {
                buffer[0] = 0x59;
                buffer[1] = 0x44;
                buffer[2] = 0x41;
                Ret = Send((ushort)DevIdx, ref buffer, 3);
                stcTcpCon[DeviceIndex].kzDeleteMinMax = false;
            }
            // Min and max answers are copied, 900 bytes, into a new 1000-byte array at offset 4,
            // so four zero bytes precede the frame's leading DLE when the native routine reads it;
            // the length passed is still the frame length.
            if (stcTcpCon[DeviceIndex].kzMeasureMin == true)                      /*------- Abfragen von Min/Max-Werten -------*/
            {
                buffer[0] = 0x59;
                buffer[1] = 0x52;
                buffer[2] = 0x4C;
                Ret = SendAndWaitOnAnswer((ushort)DevIdx, ref buffer, 3, (Int32)Timeout.STD);
                if (Ret > 0)
                {
                    byte[] b = new byte[1000];
                    Buffer.BlockCopy(stcTcpCon[DeviceIndex].ReceiveBuffer, 0, b, 4, 900);
                    fixed (byte* pBuf = b)
                    {
                        Ret = HT_DeviceLib_ThrowMeasuringMinBuffer(pBuf, (short)Ret, stcTcpCon[DeviceIndex].MeasuringResponseError);
                    }
                }
                else kzResponseError = true;
                stcTcpCon[DeviceIndex].kzMeasureMin = false;
            }
            if (stcTcpCon[DeviceIndex].kzMeasureMax == true)
            {
                buffer[0] = 0x59;
                buffer[1] = 0x52;
                buffer[2] = 0x48;
                Ret = SendAndWaitOnAnswer((ushort)DevIdx, ref buffer, 3, (Int32)Timeout.STD);
                if (Ret > 0)
                {
                    byte[] b = new byte[1000];
                    Buffer.BlockCopy(stcTcpCon[DeviceIndex].ReceiveBuffer, 0, b, 4, 900);

                    fixed (byte* pBuf = b)
                    {
                        Ret = HT_DeviceLib_ThrowMeasuringMaxBuffer(pBuf, (short)Ret, stcTcpCon[DeviceIndex].MeasuringResponseError);
                    }
                }
                else kzResponseError = true;
                stcTcpCon[DeviceIndex].kzMeasureMax = false;
            }

            // The current-value query runs each cycle; its frame is passed straight from
            // ReceiveBuffer, without the 4-byte offset used for min and max.
            buffer[0] = 0x59;
            buffer[1] = 0x52;
            buffer[2] = 0x41;
            Ret = SendAndWaitOnAnswer((ushort)DevIdx, ref buffer, 3, (Int32)Timeout.STD);
            if ((Ret > 0) && (Ret != (Int64)HTCLCodes.ERR_COMMUNICATION_TCP))
            {
                fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                {
                    Ret = HT_DeviceLib_ThrowMeasuringActBuffer(pBuf, (short)Ret, stcTcpCon[DeviceIndex].MeasuringResponseError);
                }
            }
            else
            {
                kzResponseError = true;
            }
            // The slot is released before the error bookkeeping and the suspend wait, so other
            // calls can use the connection while measuring is suspended.
            stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
            // Any failed request in the cycle counts one error, up to 10, and a cycle without
            // failures resets the count. Ten failing cycles in a row make CheckLostConnection
            // report ERR_COMMUNICATION_TCPIP.
            if (kzResponseError)
            {
                if (stcTcpCon[DeviceIndex].MeasuringResponseError < 10) stcTcpCon[DeviceIndex].MeasuringResponseError++;
                kzResponseError = false;
            }
            else
            {
                stcTcpCon[DeviceIndex].MeasuringResponseError = 0;      /*------- reset after a successful response -------*/
            }
            // While suspended the thread reports arrival through kzSuspendStateIsArrived and polls
            // every 50 ms; clearing either flag lets it continue or exit.
            while ((stcTcpCon[DeviceIndex].kzMeasuringSuspend == true) && (stcTcpCon[DeviceIndex].kzMeasuringAktiv == true))
            {
                stcTcpCon[DeviceIndex].kzSuspendStateIsArrived = true;
                System.Threading.Thread.Sleep(50);
            }
        }   /*------- end while() -------*/
        stcTcpCon[DeviceIndex].kzMeasuringAktiv = false;
        stcTcpCon[DeviceIndex].kzMeasuringThreadIsFinished = true;
        stopWatch.Stop();
        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> $MeasuringThread[" + DeviceIndex.ToString() + "]() leave  ID: " + stcTcpCon[DeviceIndex].MeasuringThread.ManagedThreadId.ToString());
    }

    /// <summary>
    /// Returns ERR_COMMUNICATION_TCPIP once the measuring thread has counted 10 failing cycles in a
    /// row, otherwise SUCCESS; the counter is read without claiming the slot.
    /// </summary>
    public Int64 CheckLostConnection(short DevIdx)
    {
        Int64 err = (int)HTCLCodes.SUCCESS;
        Int32 i = DevIdx;
        if (stcTcpCon[i].MeasuringResponseError > 9) err = (Int64)HTCLCodes.ERR_COMMUNICATION_TCPIP;
        return (err);
    }
    /// <summary>
    /// Starts cyclic measuring: claims the slot, refuses when measuring is already active, starts
    /// it in the native library with Mask as the first of six masks, and on SUCCESS launches
    /// ThreadMeasuringMode with the boxed ushort index it expects. kzMeasuringAktiv is set by the
    /// thread once it runs, not here.
    /// </summary>
    public Int64 StartMeasuring(short DevIdx, UInt64 Mask)
    {
        Int64 Ret = (int)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> StartMeasuring[" + DeviceIndex.ToString() + "](" + Mask.ToString("X") + ")");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        if (stcTcpCon[DeviceIndex].kzMeasuringAktiv) Ret = (Int64)HTCLCodes.ERR_MEASURING_ALREADY_ACTIVE;
        else
            Ret = (int)HT_DeviceLib_StartMeasuring(Mask, 0, 0, 0, 0, 0);
        if (Ret == (Int32)HTCLCodes.SUCCESS)
        {
            stcTcpCon[DeviceIndex].MeasuringThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadMeasuringMode));
            stcTcpCon[DeviceIndex].MeasuringThread.Start((object)DeviceIndex);
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }

    /// <summary>
    /// Asks the measuring thread to pause and waits up to 100 × 10 ms for it to reach the pause
    /// point, which it does only after its current cycle. The result is SUCCESS whether or not the
    /// thread arrived in time; only the trace tells the two apart. No slot claim is taken.
    /// </summary>
    public Int64 SuspendMeasuring(ushort DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        Int32 i = DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> SuspendMeasuring[" + i.ToString() + "]()");

        if (!stcTcpCon[i].kzMeasuringAktiv) Ret = (Int64)HTCLCodes.ERR_MEASURING_NOT_ACTIVE;
        if (Ret != (Int64)HTCLCodes.SUCCESS) 
            return (Ret);

        stcTcpCon[i].kzSuspendStateIsArrived = false;
        stcTcpCon[i].kzMeasuringSuspend = true;
        Int32 timeout = 100;
        while ((timeout > 0) && (stcTcpCon[i].kzSuspendStateIsArrived == false))
        {
            System.Threading.Thread.Sleep(10);
            timeout--;
        }
        if (timeout > 0) System.Diagnostics.Trace.Write("Suspend OK"); else System.Diagnostics.Trace.Write("Suspend timeout");
        return (Ret);
    }
    /// <summary>
    /// Clears the suspend flag, which lets the thread leave its 50 ms wait at the next check, and
    /// returns the native resume result for kz.
    /// </summary>
    public Int64 ResumeMeasuring(ushort DevIdx, bool kz)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        Int32 i = DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> ResumeMeasuring[" + i.ToString() + "](" + kz.ToString() + ")");

        stcTcpCon[i].kzMeasuringSuspend = false;
        Ret = HT_DeviceLib_ResumeMeasuring(kz);
        return (Ret);
    }
    /// <summary>
    /// Stops measuring: claims the slot, reports ERR_MEASURING_NOT_ACTIVE or the native stop
    /// result, then clears kzMeasuringAktiv, sets the cancel flag so a pending SendAndWaitOnAnswer
    /// in the thread returns, and releases the slot so the thread can take its claim and exit. It
    /// then waits up to 100 × 20 ms for the thread to set kzMeasuringThreadIsFinished and resets
    /// the cancel flag.
    /// </summary>
    public Int64 StopMeasuring(int TcpIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> StopMeasuring[" + TcpIdx.ToString() + "]()");

        Ret = _ThreadSynchronisation((ushort)TcpIdx);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        if (!stcTcpCon[TcpIdx].kzMeasuringAktiv)
            Ret = (Int64)HTCLCodes.ERR_MEASURING_NOT_ACTIVE;
        else
            Ret = (int)HT_DeviceLib_StopMeasuring();
        stcTcpCon[TcpIdx].kzMeasuringThreadIsFinished = false;
        stcTcpCon[TcpIdx].kzMeasuringAktiv = false;
        stcTcpCon[TcpIdx].kzCancelSendAndWait = true;
        stcTcpCon[TcpIdx].kzLibFunctionActive = false;
        Int64 MaxWaitCounter = 100;
        while (stcTcpCon[TcpIdx].kzMeasuringThreadIsFinished == false)
        {
            System.Threading.Thread.Sleep(20);          /*------- Zeit der 'UpdateTaskCycle' ; falls von einem anderen Programmteil die Messung freigegeben wird -------*/
            MaxWaitCounter--;
            if (MaxWaitCounter == 0)
            {
                break;
            }
        }
        stcTcpCon[TcpIdx].kzCancelSendAndWait = false;
        return (Ret);
    }
    /// <summary>
    /// Only raises request flags; the measuring thread sends the min and max queries in its next
    /// cycle and passes the answers to the native library, so this returns before any value has
    /// arrived.
    /// </summary>
    public Int64 GetMinMaxOfMeasurement(ushort DevIdx)
    {
        Int32 i = DevIdx;
        Int64 Ret = (int)HTCLCodes.SUCCESS;
        if (!stcTcpCon[i].kzMeasuringAktiv) Ret = (Int64)HTCLCodes.ERR_MEASURING_NOT_ACTIVE;
        else
        {
            stcTcpCon[i].kzMeasureMin = true;
            stcTcpCon[i].kzMeasureMax = true;
        }
        return (Ret);
    }
    /// <summary>
    /// Raises the reset request; the thread sends it in its next cycle before the min/max and
    /// current-value queries.
    /// </summary>
    public Int64 ResetMinMaxOfMeasurement(ushort DevIdx)
    {
        Int32 i = DevIdx;
        Int64 Ret = (int)HTCLCodes.SUCCESS;
        if (!stcTcpCon[i].kzMeasuringAktiv) Ret = (Int64)HTCLCodes.ERR_MEASURING_NOT_ACTIVE;
        else
        {
            stcTcpCon[i].kzDeleteMinMax = true;
        }
        return (Ret);
    }

    /// <summary>
    /// Reads the parameters of one stored series, sent to the instrument as MemIdx + 1. It returns
    /// at once when the same series was read last, fills the channel configuration first if absent,
    /// then claims the slot. With MU required it queries the series layout; with MI required it
    /// reads a 64-bit channel mask and asks for each set channel. SUCCESS is returned unless the
    /// claim or the MU query fails.
    /// </summary>
    public unsafe Int64 DetectSeriesParameter(ushort DevIdx, Int16 MemIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[(Int32)HTCL_TCP_CONSTANTS.SENDBUFFER_SIZE];
        Int16 position;
        Int64 Soll;
        ushort DeviceIndex = DevIdx;

        if (stcTcpCon[DeviceIndex].LastDetectedSeries == MemIdx) return ((Int32)HTCLCodes.SUCCESS);

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> SDetectSeriesParameter["+DeviceIndex.ToString()+"](" + DevIdx.ToString() + "," + MemIdx.ToString() + ")");


        if (!stcTcpCon[DeviceIndex].kzChannelConfig)        /*------- Abfrage der Messkanalkonfiguration muss ohne Funktionsblockade sein -------*/
        {
            DetectOnlineChannelKonfiguration(DevIdx);
        }

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'M';
        b[1] = (byte)'?';
        b[2] = (byte)(MemIdx+1);
        position = 3;
        if (stcTcpCon[DeviceIndex].DeviceType == (0x4070) || stcTcpCon[DeviceIndex].DeviceType == (0x5070))
        {
            b[position++] = (byte)((MemIdx+1)>>8);
        }

        Int64 channelsFromDetectMU = 0;
        // MU query: an extra 'X' first for types 0x3060 to 0x306F, then 'M','U', the 1-based index
        // and, for 0x4070 and 0x5070, its high byte. Example: MemIdx 299 sends 300 as 0x2C, then
        // 0x01.
        Ret = HT_DeviceLib_Command_MU_Required((short)DevIdx);
        if (Ret == (Int32)HTCLCodes.YES)
        {
            position = 0;
            if ((stcTcpCon[DeviceIndex].DeviceType & 0xFFF0) == 0x3060)
            {
                b[position++] = (byte)'X';
            }
            b[position++] = (byte)'M';
            b[position++] = (byte)'U';
            b[position++] = (byte)(MemIdx+1);
            if (stcTcpCon[DeviceIndex].DeviceType == (0x4070) || stcTcpCon[DeviceIndex].DeviceType == (0x5070))
            {
                b[position++] = (byte)((MemIdx+1) >> 8);
            }
            channelsFromDetectMU = SendAndWaitOnAnswer(DevIdx, ref b, (Int32)position, (Int32)Timeout.STD);
            if ((channelsFromDetectMU <= 0) || (channelsFromDetectMU > (Int64)HTCLCodes.ERROR))
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return ((Int64)HTCLCodes.ERR_COMMUNICATION);
            }
            else
            {
                fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                {
                    Ret = HT_DeviceLib_Analyze_Command_MU(pBuf, (short)channelsFromDetectMU);
                }
            }
        }

        // MI query for the channel mask: 'M','I', the 1-based index, a 0 byte for 0x4070 and
        // 0x5070, then 'S'.
        Ret = HT_DeviceLib_Command_MI_Required((short)DevIdx);
        if (Ret == (Int32)HTCLCodes.YES)
        {
            b[0] = (byte)'M';
            b[1] = (byte)'I';
            b[2] = (byte)(MemIdx+1);
            position = 3;
            if (stcTcpCon[DeviceIndex].DeviceType == (0x4070) || stcTcpCon[DeviceIndex].DeviceType == (0x5070))
            {
                b[position++] = 0x00;
            }
            b[position++] = (byte)'S';
            Ret = SendAndWaitOnAnswer(DevIdx, ref b, (Int32)position, (Int32)Timeout.STD);
            // The mask is read little-endian from payload bytes ReceiveBuffer[1] to [8], [1] being
            // the lowest. An answer shorter than 8 skips the channel queries, but the series still
            // counts as read.
            if (Ret >= 8)
            {
                Soll = 0;
                for (int i = 0; i < 8; i++)
                {
                    Soll <<= 8;
                    Soll |= stcTcpCon[DeviceIndex].ReceiveBuffer[8 - i];
                }
                Int32 act = 0, SollIncrement = 0;
                // Walks the mask bit by bit: SollIncrement is the channel number sent after 'K',
                // and act numbers the set bits for the analyser. Example: mask 0x05 queries
                // channels 0 and 2 and stores them as entries 0 and 1. The shift goes through
                // UInt64, so a set top bit does not keep the loop running.
                while (Soll != 0)
                {
                    if ((Soll & 1) != 0)
                    {
                        b[0] = (byte)'M';
                        b[1] = (byte)'I';
                        b[2] = (byte)(MemIdx+1);
                        position = 3;
                        if (stcTcpCon[DeviceIndex].DeviceType == (0x4070) || stcTcpCon[DeviceIndex].DeviceType == (0x5070))
                        {
                            b[position++] = (byte)((MemIdx+1) >> 8);
                        }
                        b[position++] = (byte)'K';
                        b[position++] = (byte)SollIncrement;
                        Ret = SendAndWaitOnAnswer(DevIdx, ref b, (Int32)position, (Int32)Timeout.STD);
                        if (Ret > 0)
                        {
                            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                            {
                                Ret = HT_DeviceLib_Analyze_Command_MIKk((short)DevIdx, MemIdx, (short)act, pBuf, (short)Ret);
                            }
                        }
                        act++;
                    }
                    Soll = (Int64)((UInt64)Soll >> 1);
                    SollIncrement++;
                }
            }
        }
        // Recorded even when channel queries failed, so the next call for this MemIdx returns at
        // once.
        stcTcpCon[DeviceIndex].LastDetectedSeries = MemIdx;
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> leave DetectSeries[" + DeviceIndex.ToString() + "]");
        return ((Int32)HTCLCodes.SUCCESS);
    }
    /// <summary>
    /// Transfers the records of the opened series in requests of up to
    /// HT_DeviceLib_GetAnzahlSaetzeProTransfer records, numbered from _IstRecords + 1. An answer is
    /// accepted only when its length is Records × record size + 2, the frame's DLE and check byte;
    /// accepted data goes to HT_DeviceLib_ThrowTransferBuffer and the progress percentage to the
    /// native memory status. Four mismatches in a row end the transfer; the final status is
    /// TRANSFER_TO_PC_ERROR if fewer records than the target arrived, else TRANSFER_TO_PC_FINISHED.
    /// </summary>
    private unsafe void TransferRecords(Int32 TcpIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        UInt32 Records;
        Int32 Soll;
        Int32 countTimeout = 0;
        Int32 number;
        byte[] SendBuffer = new byte[10];
        float percentComplete = 0;

        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> TransferRecordsThread["+TcpIdx.ToString()+"]() enter");
        stcTcpCon[TcpIdx]._SatzNummer = 1;
        Soll = HT_DeviceLib_GetMessungSollRecSize();
        stcTcpCon[TcpIdx]._MessungSollRecords = (UInt32)HT_DeviceLib_GetMessungSollRecords();
        Records = (UInt32)HT_DeviceLib_GetAnzahlSaetzeProTransfer();
        stcTcpCon[TcpIdx]._IstRecords = 0;
        while ((stcTcpCon[TcpIdx]._IstRecords < stcTcpCon[TcpIdx]._MessungSollRecords) && (!stcTcpCon[TcpIdx].kzCancelRecTransfer))
        {
            // The last request is shortened to what is left. Example: 1000 records at 64 per
            // request take 15 full requests (960 records), then one of 40.
            if ((stcTcpCon[TcpIdx]._MessungSollRecords - stcTcpCon[TcpIdx]._IstRecords) < Records) Records = (stcTcpCon[TcpIdx]._MessungSollRecords - stcTcpCon[TcpIdx]._IstRecords);
            fixed (byte* pBuf = SendBuffer)
            {
                number = HT_DeviceLib_CreateTransferCommand(pBuf, stcTcpCon[TcpIdx].MemSlct[stcTcpCon[TcpIdx].SlctIndex], stcTcpCon[TcpIdx]._IstRecords + 1, (Int16)Records);
            }
            Ret = SendAndWaitOnAnswer((ushort)TcpIdx, ref SendBuffer, (Int32)number, (Int32)Timeout.LONG);
            // Example: 64 records of 20 bytes need an answer of 1282 bytes; any other length, a
            // timeout included, repeats the same request after 10 ms.
            if (Ret != ((Int64)Records * Soll + 2))
            {
                countTimeout++;
                System.Threading.Thread.Sleep(10);
                if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0) 
                {
                    Int64 N = (Int64)Records * Soll + 2;
                    System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> Error Transfer record ["+TcpIdx.ToString()+"]: lrc=" + Ret.ToString() + "   soll=" + N.ToString());
                }
                if (countTimeout > 3)
                {
                    break;
                }
            }
            else
            {
                countTimeout = 0;
                fixed (byte* pBuf = stcTcpCon[TcpIdx].ReceiveBuffer)
                {
                    Ret = HT_DeviceLib_ThrowTransferBuffer(pBuf, (Int16)Records);
                }
                stcTcpCon[TcpIdx]._IstRecords += Records;
                stcTcpCon[TcpIdx]._SatzNummer += Records;
                // Progress in percent of the target: 480 of 1000 records gives 48.
                percentComplete = (float)stcTcpCon[TcpIdx]._IstRecords * 100;
                percentComplete /= (float)stcTcpCon[TcpIdx]._MessungSollRecords;
                HT_DeviceLib_SetMemoryStatus((Int16)TcpIdx, (int)HTCL_MEMORY_STATE.TRANSFER_TO_PC, (Int16)percentComplete, false);
            }
        }
        if (stcTcpCon[TcpIdx]._IstRecords < stcTcpCon[TcpIdx]._MessungSollRecords) HT_DeviceLib_SetMemoryStatus((Int16)TcpIdx, (int)HTCL_MEMORY_STATE.TRANSFER_TO_PC_ERROR, (Int16)percentComplete, true);
        else HT_DeviceLib_SetMemoryStatus((Int16)TcpIdx, (int)HTCL_MEMORY_STATE.TRANSFER_TO_PC_FINISHED, (Int16)percentComplete, true);
        if ((DebugMask & (int)DEBUGMASK.LIB_THREAD) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> TransferRecordsThread[" + TcpIdx.ToString() + "]() leave");
    }

    /// <summary>
    /// Transfer thread for types without file transfer. For each MemSlct entry it reads the series
    /// parameters, for type 0x5060 first repeats an open request, opens the output file in the
    /// native library, runs TransferRecords and closes the file. Each entry's result goes into the
    /// native transfer error list at its position. A 0 entry ends the list, so memory index 0 can
    /// only appear as the first entry.
    /// </summary>
    private unsafe void TransferSeries(object DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[7];
        Int16 position;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> TransferSeries[" + DevIdx.ToString() + "]() enter");
        Ret = HT_DeviceLib_ClearTransferErrorList();
        stcTcpCon[DeviceIndex].kzMemoryTransferIsFinished = false;
        stcTcpCon[DeviceIndex].SlctIndex = 0;
        HT_DeviceLib_SetMemoryStatus((Int16)DeviceIndex, (int)HTCL_MEMORY_STATE.TRANSFER_TO_PC, 0, false);
        while ((stcTcpCon[DeviceIndex].kzThreadAktiv == true) && (!stcTcpCon[DeviceIndex].kzCancelMemoryTransfer))
        {
            Ret = DetectSeriesParameter(DeviceIndex, stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex]);
            if (Ret == (Int32)HTCLCodes.SUCCESS)
            {
                if (stcTcpCon[DeviceIndex].DeviceType == (0x5060))      /*------- HT5060: open file -------*/
                {
                    b[0] = (byte)'M';
                    b[1] = (byte)'C';
                    b[2] = (byte)'R';
                    b[3] = (byte)(stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex] + 1);
                    position = 4;
                    if (stcTcpCon[DeviceIndex].DeviceType == (0x4070) || stcTcpCon[DeviceIndex].DeviceType == (0x5070))
                    {
                        b[position++] = (byte)((stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex]+1 )>> 8);
                    }
                    // Repeats every second until an answer's first payload byte is 0 or
                    // kzThreadAktiv is cleared; any other answer, or none, waits again.
                    while (stcTcpCon[DeviceIndex].kzThreadAktiv)
                    {
                        Int64 l = SendAndWaitOnAnswer(DeviceIndex, ref b, (Int32)position, (Int32)Timeout.STD);
                        if (l>0)
                        {
                            Int32 wstate = stcTcpCon[DeviceIndex].ReceiveBuffer[1];
                            if( (wstate==0) || (wstate== -1 ))
                            {
                                break;
                            }
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                // If kzThreadAktiv was cleared during that wait, the loop ends without recording a
                // result for this entry.
                if( !stcTcpCon[DeviceIndex].kzThreadAktiv)
                {
                    break;
                }

                char[] Name = new char[256];
                // The file name goes to the native library as a NUL-terminated UTF-16 char array
                // pinned for the call.
                Name = (stcTcpCon[DeviceIndex].FileName + "\0").ToCharArray();
                fixed (char* fName = Name)
                {
                    Ret = HT_DeviceLib_OpenMwfForFileTransfer(stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex], fName);
                }
                TransferRecords(DeviceIndex);
                Ret = HT_DeviceLib_CloseMwfForFileTransfer();
                /*-------  wenn irgendein fehler vorliegt, mwf, bzw. Datei löschen -------*/
                if (stcTcpCon[DeviceIndex]._IstRecords < (UInt32)HT_DeviceLib_GetMessungSollRecords())
                {
                    // Fewer records than the native target means failure:
                    // TRANSFER_SERIES_IS_CANCELED after a cancel, ERR_COMMUNICATION_TCP otherwise;
                    // that code is what the error list gets.
                    if (stcTcpCon[DeviceIndex].kzCancelMemoryTransfer) Ret = (Int64)HTCLCodes.TRANSFER_SERIES_IS_CANCELED;
                    else Ret = (Int64)HTCLCodes.ERR_COMMUNICATION_TCP;
                }
            }
            HT_DeviceLib_SetTransferErrorListMember((Int16)stcTcpCon[DeviceIndex].SlctIndex, (Int32)Ret);        /*------- HT_DeviceLib_ClearTransferErrorList muss zu anfang aufgerufen werden -------*/
            stcTcpCon[DeviceIndex].SlctIndex++;
            if (stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex] == 0)        /*------- Abbruch falls kein Speicher-Index -------*/
            {
                break;
            }
        }   /*------- while -------*/
        // After a cancel, each remaining list entry is marked cancelled so the error list covers
        // the whole selection.
        if (stcTcpCon[DeviceIndex].kzCancelMemoryTransfer == true)           /*------- falls Transfer abgebrochen -------*/
        {
            while (stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex] != 0)
            {
                HT_DeviceLib_SetTransferErrorListMember((Int16)stcTcpCon[DeviceIndex].SlctIndex, (Int32)HTCLCodes.TRANSFER_SERIES_IS_CANCELED);
                stcTcpCon[DeviceIndex].SlctIndex++;
            }
        }
        stcTcpCon[DeviceIndex].kzThreadAktiv = false;  /*------- besser TransferFinished -------*/
        stcTcpCon[DeviceIndex].kzMemoryTransferIsFinished = true;  /*------- Idle muss wissen was mit seinem FileHandle passiert, falls HT_TCLPLib_Reset aufgerufen wird -------*/
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> TransferSeries[" + DevIdx.ToString() + "]() leave");
        return;
    }

    /// <summary>
    /// Transfer thread for types 0x5070 and 0x4070, which deliver the stored file itself. For each
    /// MemSlct entry it reads the series parameters, opens the output file in the native library,
    /// asks for the file size, fetches the file in chunks of up to 1400 bytes and writes each with
    /// HTMWF_WriteDataBlock at its offset. It then sets the final memory status, closes the file,
    /// sends the three-byte close command and records the entry's result as TransferSeries does.
    /// </summary>
    private unsafe void TransferMwfFile(object DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[20];
        Int64 l;
        Int64 filesize=0;
        Int64 offs=0;
        ushort nr;
        float percentComplete = 0;
        Int32 countTimeout;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> TransferMwfFile[" + DevIdx.ToString() + "]() enter");
        Ret = HT_DeviceLib_ClearTransferErrorList();
        stcTcpCon[DeviceIndex].kzMemoryTransferIsFinished = false;
        stcTcpCon[DeviceIndex].SlctIndex = 0;
        HT_DeviceLib_SetMemoryStatus((Int16)DeviceIndex, (int)HTCL_MEMORY_STATE.TRANSFER_TO_PC, 0, false);
        while ((stcTcpCon[DeviceIndex].kzThreadAktiv == true) && (!stcTcpCon[DeviceIndex].kzCancelMemoryTransfer))
        {
            countTimeout = 0;
            Ret = DetectSeriesParameter(DeviceIndex, stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex]);
            if (Ret == (Int32)HTCLCodes.SUCCESS)
            {
                char[] Name = new char[256];
                Name = (stcTcpCon[DeviceIndex].FileName + "\0").ToCharArray();
                fixed (char* fName = Name)
                {
                    Ret = HT_DeviceLib_OpenMwfForFileTransfer(stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex], fName);
                }

                /*------- get MWF-Size -------*/
                b[0] = (byte)'F';
                b[1] = (byte)'M';
                b[2] = (byte)'S';
                // The size query carries the memory index as low then high byte, without the +1
                // used by the M commands.
                b[3] = (byte)stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex];
                b[4] = (byte)(stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex] >> 8);
                l = SendAndWaitOnAnswer(DeviceIndex, ref b, 5, (Int32)Timeout.STD);
                if (l > 2)
                {
                    // The file size is read little-endian from ReceiveBuffer[3] (lowest) to [6].
                    filesize = 0;
                    for (Int32 i = 6; i > 2; i--)
                    {
                        filesize <<= 8;
                        filesize |= stcTcpCon[DeviceIndex].ReceiveBuffer[i];
                    }
                    offs = 0;
                    nr = 1400;
                    while ((offs < filesize) && (!stcTcpCon[DeviceIndex].kzCancelMemoryTransfer))
                    {
                        // Chunk request: 'F','M','T', index low byte, its high byte except for
                        // 0x4070, the offset as four bytes and the length as two bytes, lowest
                        // byte first. Example: a 3000-byte file is fetched as 1400 bytes at 0,
                        // 1400 at 1400 and 200 at 2800.
                        byte index = 0;
                        b[index++] = (byte)'F';
                        b[index++] = (byte)'M';
                        b[index++] = (byte)'T';
                        b[index++] = (byte)stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex];
                        if (stcTcpCon[DeviceIndex].DeviceType != 0x4070)
                        {
                            b[index++] = (byte)(stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex] >> 8);
                        }
                        b[index++] = (byte)offs;
                        b[index++] = (byte)(offs >> 8);
                        b[index++] = (byte)(offs >> 16);
                        b[index++] = (byte)(offs >> 24);
                        if ((offs + nr) > filesize) nr = (ushort)(filesize - offs);
                        b[index++] = (byte)nr;
                        b[index++] = (byte)(nr >> 8);
                        l = SendAndWaitOnAnswer(DeviceIndex, ref b, index, (Int32)Timeout.STD);
                        // A chunk counts only when the frame length is nr + 2; its data starts
                        // after the leading DLE, hence pBuf + 1. The offset moves on only when the
                        // write returned 0, so a refused write fetches the same chunk again.
                        if (l == (nr + 2))
                        {
                            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                            {
                                Ret = HTMWF_WriteDataBlock(pBuf + 1, (UInt32)offs, (UInt16)nr);
                            }
                            if (Ret == 0) offs += nr;
                            percentComplete = offs * 100;
                            percentComplete /= filesize;
                            HT_DeviceLib_SetMemoryStatus((Int16)DeviceIndex, (int)HTCL_MEMORY_STATE.TRANSFER_TO_PC, (Int16)percentComplete,false);
                            HT_DeviceLib_InformFileTransferState((Int16)stcTcpCon[DeviceIndex].SlctIndex, (int)offs, (Int32)filesize);
                            countTimeout = 0;
                        }
                        else countTimeout++;
                        // More than five unusable answers in a row abandon the file.
                        if (countTimeout > 5)
                        {
                            break;
                        }
                    }
                }
                // An incomplete file ends with TRANSFER_TO_PC_ERROR, and the entry's result
                // becomes cancelled or ERR_COMMUNICATION_TCP below, as in TransferSeries.
                if (offs < filesize) HT_DeviceLib_SetMemoryStatus((Int16)DeviceIndex, (int)HTCL_MEMORY_STATE.TRANSFER_TO_PC_ERROR, (Int16)percentComplete, true);
                else HT_DeviceLib_SetMemoryStatus((Int16)DeviceIndex, (int)HTCL_MEMORY_STATE.TRANSFER_TO_PC_FINISHED, (Int16)percentComplete, true);
                Ret = HTMWF_CloseCreateSimple();
                b[0] = (byte)'F';
                b[1] = (byte)'M';
                b[2] = (byte)'C';
                // The answer to the close command is not examined.
                l = SendAndWaitOnAnswer(DeviceIndex, ref b, 3, (Int32)Timeout.STD);
                if (offs < filesize)
                {
                    if (stcTcpCon[DeviceIndex].kzCancelMemoryTransfer) Ret = (Int64)HTCLCodes.TRANSFER_SERIES_IS_CANCELED;
                    else Ret = (Int64)HTCLCodes.ERR_COMMUNICATION_TCP;
                }
            }
            HT_DeviceLib_SetTransferErrorListMember((Int16)stcTcpCon[DeviceIndex].SlctIndex, (Int32)Ret);        /*------- HT_DeviceLib_ClearTransferErrorList muss zu anfang aufgerufen werden -------*/
            stcTcpCon[DeviceIndex].SlctIndex++;
            if (stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex] == 0)        /*------- Abbruch falls kein Speicher-Index -------*/
            {
                break;
            }
        }   /*------- while -------*/
        // Zero offset and size reset the native transfer progress once the entries are done.
        HT_DeviceLib_InformFileTransferState((Int16)stcTcpCon[DeviceIndex].SlctIndex, 0, 0);
        if (stcTcpCon[DeviceIndex].kzCancelMemoryTransfer == true)           /*------- falls Transfer abgebrochen -------*/
        {
            while (stcTcpCon[DeviceIndex].MemSlct[stcTcpCon[DeviceIndex].SlctIndex] != 0)
            {
                HT_DeviceLib_SetTransferErrorListMember((Int16)stcTcpCon[DeviceIndex].SlctIndex, (Int32)HTCLCodes.TRANSFER_SERIES_IS_CANCELED);
                stcTcpCon[DeviceIndex].SlctIndex++;
            }
        }
        stcTcpCon[DeviceIndex].kzThreadAktiv = false;
        stcTcpCon[DeviceIndex].kzMemoryTransferIsFinished = true;  /*------- Idle muss wissen was mit seinem FileHandle passiert, falls HT_TCLPLib_Reset aufgerufen wird -------*/
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> TransferMwfFile[" + DevIdx.ToString() + "]() leave");
        return;
    }
    /// <summary>
    /// Requests cancellation of a running transfer. Mode 0 stops the series loop only, so
    /// TransferSeries still finishes the records of the current series while TransferMwfFile stops
    /// after the current chunk; any other mode also stops TransferRecords between requests. Always
    /// returns SUCCESS.
    /// </summary>
    public Int64 CancelSeriesToMwf(ushort DevIdx, byte mode)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        Int32 i = DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> CancelSeriesToMwf[" + i.ToString() + "](" + mode.ToString() + ")");
        if (mode == 0)
        {
            stcTcpCon[i].kzCancelMemoryTransfer = true;
        }
        else
        {
            stcTcpCon[i].kzCancelMemoryTransfer = true;
            stcTcpCon[i].kzCancelRecTransfer = true;
        }
        return (Ret);
    }
    /// <summary>
    /// Starts transferring one series to FName on a background thread. It refuses while a thread
    /// runs or the type is unknown, reads the series parameters on the caller's thread, fills
    /// MemSlct with that single index plus the 0 terminator, and picks TransferMwfFile for 20592
    /// and 16496 (0x5070 and 0x4070) or TransferSeries otherwise. The return value is the native
    /// transfer-count result; the transfer's outcome is read later through GetMemoryStatus.
    /// </summary>
    public Int64 SeriesToMwf(ushort DevIdx, Int16 MemIdx, string FName)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        Int32 i = DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> SeriesToMwf[" + i.ToString() + "](" + DevIdx.ToString() + "," + MemIdx.ToString() + "," + FName + ")");

        if (stcTcpCon[i].kzThreadAktiv == true) return ((Int64)HTCLCodes.ERR_THREAD_ACTIVE);
        if (stcTcpCon[i].DeviceType == 0) return ((Int64)HTCLCodes.ERR_DEVICE_PARA_UNKNOWN);
        Ret = DetectSeriesParameter((ushort)DevIdx, MemIdx);
        if (Ret != (Int32)HTCLCodes.SUCCESS) return (Ret);
        stcTcpCon[i].DevSlct = (Int16)DevIdx;
        // After MultiSeriesToMwf, MemSlct is the caller's array, so these writes go into that
        // array.
        stcTcpCon[i].MemSlct[0] = MemIdx;
        stcTcpCon[i].MemSlct[1] = 0;
        stcTcpCon[i].SlctIndex = 0;
        stcTcpCon[i].FileName = FName;
        Ret = HT_DeviceLib_SetAnzTransferMWF(1);
        if (stcTcpCon[i].DeviceType == 20592 || stcTcpCon[i].DeviceType == 16496)            /*------- HT5070/HT4070: file transfer  -------*/
        {
            stcTcpCon[i].TransferThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(TransferMwfFile));
            // The cancel flags are cleared before Start so a cancel left from an earlier transfer
            // does not stop the new one; the thread gets DevIdx as a boxed ushort.
            stcTcpCon[i].kzThreadAktiv = true;
            stcTcpCon[i].kzCancelMemoryTransfer = false;
            stcTcpCon[i].kzCancelRecTransfer = false;
            stcTcpCon[i].TransferThread.Start((object)DevIdx);
        }
        else
        {
            stcTcpCon[i].TransferThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(TransferSeries));
            stcTcpCon[i].kzThreadAktiv = true;
            stcTcpCon[i].kzCancelMemoryTransfer = false;
            stcTcpCon[i].kzCancelRecTransfer = false;
            stcTcpCon[i].TransferThread.Start((object)DevIdx);
        }
        return (Ret);
    }

    /// <summary>
    /// Like SeriesToMwf for a list. MemIdx must end with a 0 entry after its first element: the
    /// count loop starts at index 1 and runs to the first 0, and a list without one makes it throw
    /// IndexOutOfRangeException. The array is stored by reference as MemSlct, so the transfer
    /// thread reads the caller's array while it runs. The index is boxed as ushort because the
    /// thread methods unbox that type.
    /// </summary>
    public Int64 MultiSeriesToMwf(Int16 DevIdx, ref Int16[] MemIdx, string FName)
    {

        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        Int32 i = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> MultiSeriesToMwf[" + i.ToString() + "](" + DevIdx.ToString() + "...," + FName + ")");

        if (stcTcpCon[i].DeviceType == 0) return ((Int64)HTCLCodes.ERR_DEVICE_PARA_UNKNOWN);
        if (stcTcpCon[i].kzThreadAktiv == true) return ((Int64)HTCLCodes.ERR_THREAD_ACTIVE);
        Ret = DetectSeriesParameter((ushort)DevIdx, MemIdx[0]);
        if (Ret != (Int32)HTCLCodes.SUCCESS) return (Ret);
        stcTcpCon[i].MemSlct = MemIdx;
        stcTcpCon[i].SlctIndex = 0;
        stcTcpCon[i].FileName = FName;
        short anzahl = 1;
        while (MemIdx[anzahl] != 0) anzahl++;
        Ret = HT_DeviceLib_SetAnzTransferMWF(anzahl);
        if (stcTcpCon[i].DeviceType == 20592 || stcTcpCon[i].DeviceType == 16496)      /*------- HT5070/HT4070: file transfer -------*/
        {
            stcTcpCon[i].TransferThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(TransferMwfFile));
            stcTcpCon[i].kzThreadAktiv = true;
            stcTcpCon[i].kzCancelMemoryTransfer = false;
            stcTcpCon[i].kzCancelRecTransfer = false;
            stcTcpCon[i].TransferThread.Start((object)(ushort)DevIdx);
        }
        else
        {
            stcTcpCon[i].TransferThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(TransferSeries));
            stcTcpCon[i].kzThreadAktiv = true;
            stcTcpCon[i].kzCancelMemoryTransfer = false;
            stcTcpCon[i].kzCancelRecTransfer = false;
            stcTcpCon[i].TransferThread.Start((object)(ushort)DevIdx);
        }
        return (Ret);
    }

    /// <summary>
    /// Reads the memory parameters with a PSR query and gives the answer to the native analyser. A
    /// negative SendAndWaitOnAnswer result returns ERR_COMMUNICATION as a negative Int32 value; any
    /// other result returns SUCCESS, whatever the analyser reported.
    /// </summary>
    public unsafe Int64 ReadMemoryParameter(Int16 DevIdx)
    {
        Int64 l;
        Int64 Ret = (Int64)HTCLCodes.ERR_COMMUNICATION;

        ushort DeviceIndex = (ushort)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> ReadMemory["+DeviceIndex.ToString()+"]("+DevIdx.ToString()+")");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        byte[] b = new byte[10];
        b[0] = 0x50;            // P
        b[1] = 0x53;            // S
        b[2] = 0x52;            // R
        l = SendAndWaitOnAnswer((ushort)DevIdx, ref b, 3, (Int32)Timeout.STD);
        if (l < 0)
        {
            Ret = unchecked((Int32)HTCLCodes.ERR_COMMUNICATION);
        }
        else
        {
            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
            {
                Ret = HT_DeviceLib_AnalyzeAnswerOnCommand_PSR(DevIdx, pBuf);
            }
            Ret = (Int64)HTCLCodes.SUCCESS;
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Writes the memory parameters: the native library builds the structure after the three
    /// command bytes and returns its length, which is sent along with them. The first payload byte
    /// of the answer must be 0, else ERR_FUNCTION_REJECTED; no answer gives ERR_COMMUNICATION, both
    /// as negative Int32 values. A non-positive build result is returned unchanged without sending.
    /// </summary>
    public unsafe Int64 WriteMemoryParameter(Int16 DevIdx)
    {
        Int64 l;
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> WriteMemory[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + ")");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        byte[] b = new byte[1000];
        b[0] = 0x50;            // P
        b[1] = 0x53;            // S
        b[2] = 0x57;            // W
        fixed (byte* pBuf = &b[3])
        {
            Ret = HT_DeviceLib_BuildMemoryStructForInstrument(DevIdx, pBuf);
        }
        if (Ret > 0)
        {
            l = SendAndWaitOnAnswer((ushort)DevIdx, ref b, (Int32)(Ret + 3), (Int32)Timeout.STD);
            if (l > 0)
            {
                if (stcTcpCon[DeviceIndex].ReceiveBuffer[1] != 0) Ret = unchecked((Int32)HTCLCodes.ERR_FUNCTION_REJECTED);
                else Ret = (Int32)HTCLCodes.SUCCESS;
            }
            else Ret = unchecked((Int32)HTCLCodes.ERR_COMMUNICATION);
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Starts recording: sets the native status to RECORDING first, sends PSS with mode 0 and waits
    /// up to 10 s. The first two payload bytes form a 16-bit value, low byte first, that must equal
    /// SERIES_IS_SELECTED (1), as with payload 01 00. On success _MemStartMask[0] marks this slot
    /// for the all-device calls and for GetMemoryStatus.
    /// </summary>
    public Int64 StartMemory(Int16 DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> StartMemory[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + ")");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);
        HT_DeviceLib_SetMemoryStatus(DevIdx, (int)HTCL_MEMORY_STATE.RECORDING, 0, false);
        stcTcpCon[DeviceIndex].kzMemoryTransferIsFinished = false;
        byte[] b = new byte[1000];
        b[0] = 0x50;            // P
        b[1] = 0x53;            // S
        b[2] = 0x53;            // S
        b[3] = 0;               // Mode
        Int64 l = SendAndWaitOnAnswer((ushort)DevIdx, ref b, 4, (Int32)Timeout.LONG);
        if (l > 0)
        {
            Int32 i = stcTcpCon[DeviceIndex].ReceiveBuffer[2];
            i <<= 8;
            i |= stcTcpCon[DeviceIndex].ReceiveBuffer[1];
            if (i != (Int32)HTCLCodes.SERIES_IS_SELECTED) Ret = unchecked((Int32)HTCLCodes.ERR_START_MEMORY);
            else
            {
                Ret = (Int64)HTCLCodes.SUCCESS;
                stcTcpCon[DeviceIndex]._MemStartMask[0] = 1;
            }
        }
        else
        {
            Ret = unchecked((Int32)HTCLCodes.ERR_COMMUNICATION);
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Forwards through a short cast, which selects the Int16 overload above.
    /// </summary>
    public Int64 StartMemory(ushort DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        Int32 i = (Int32)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> StartMemory[" + i.ToString() + "]()");


        Ret = StartMemory((short)i);
        return (Ret);
    }
    /// <summary>
    /// Sends PSB without waiting for an answer; Send returns 0 on success. The start mark is
    /// cleared whether or not the send worked.
    /// </summary>
    public Int64 StopMemory(short DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> StopMemory[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + ")");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        byte[] b = new byte[10];
        b[0] = 0x50;            // P
        b[1] = 0x53;            // S
        b[2] = 0x42;            // B
        Int64 l = Send((ushort)DevIdx, ref b, 3);
        if (l == 0) Ret = (Int32)HTCLCodes.SUCCESS;
        else Ret = unchecked((Int32)HTCLCodes.ERR_COMMUNICATION);
        stcTcpCon[DeviceIndex]._MemStartMask[0] = 0;
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Stops recording on each connected slot that StartMemory marked. The null socket test comes
    /// first, which also skips slots whose _MemStartMask was never allocated. The first failure
    /// ends the loop with ERR_COMMUNICATION.
    /// </summary>
    public Int64 StopMemoryAllDevices()
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> StopMemoryAllDevices()");

        for (Int16 i = 0; i < (Int16)HTCL_TCP_CONSTANTS.MAX_CONNECTIONS; i++)
        {
            if (stcTcpCon[i].sock != null)
            {
                if (stcTcpCon[i]._MemStartMask[0] != 0)
                {
                    if (stcTcpCon[i].sock.Connected)
                    {
                        Ret = StopMemory(i);
                        if (Ret != (Int64)HTCLCodes.SUCCESS)
                        {
                            return (Int64)HTCLCodes.ERR_COMMUNICATION;
                        }
                    }
                }
            }
        }
        return (Ret);
    }
    /// <summary>
    /// Sends the same three bytes as StopMemory but keeps the slot's start mark.
    /// </summary>
    public Int64 TriggerMemory(short DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> TriggerMemory[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + ")");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        byte[] b = new byte[10];
        b[0] = 0x50;            // P
        b[1] = 0x53;            // S
        b[2] = 0x42;            // B
        Int64 l = Send((ushort)DevIdx, ref b, 3);
        if (l == 0) Ret = (Int32)HTCLCodes.SUCCESS;
        else Ret = unchecked((Int32)HTCLCodes.ERR_COMMUNICATION);
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Triggers each connected, marked slot; unlike StopMemoryAllDevices it does not stop on a
    /// failure and returns the result of the last slot it triggered.
    /// </summary>
    public Int64 TriggerMemoryAllDevices()
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpIntLib.DLL-> TriggerMemoryAllDevices[]()");

        for (Int16 i = 0; i < (Int16)HTCL_TCP_CONSTANTS.MAX_CONNECTIONS; i++)
        {
            if (stcTcpCon[i].sock != null)
            {
                if (stcTcpCon[i]._MemStartMask[0] != 0)
                {
                    if (stcTcpCon[i].sock.Connected)
                    {
                        Ret = TriggerMemory(i);
                    }
                }
            }
        }
        return (Ret);
    }
    /// <summary>
    /// While a transfer thread runs or after one finished, State and Progress come from the native
    /// library, which the transfer threads keep updated; otherwise the instrument is asked with
    /// PSZ. The refs are pinned with fixed so the native call writes straight into the caller's
    /// variables. kzMemoryTransferIsFinished stays true until StartMemory clears it.
    /// </summary>
    public unsafe Int64 GetMemoryStatus(short DevIdx, ref short State, ref short Progress)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[10];
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> GetMemoryStatus[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + ",...)");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        if ((stcTcpCon[DeviceIndex].kzThreadAktiv == true) || (stcTcpCon[DeviceIndex].kzMemoryTransferIsFinished == true))
        {
            if ((DebugMask & (int)DEBUGMASK.INTERNAL) != 0) System.Diagnostics.Trace.Write("KzThreadAktiv[" + DeviceIndex.ToString() + "]:" + stcTcpCon[DeviceIndex].kzThreadAktiv.ToString() + " kzMemoryTransferIsFinished:" + stcTcpCon[DeviceIndex].kzMemoryTransferIsFinished.ToString());
            fixed (short* pState = &State)
            {
                fixed (short* pProgress = &Progress)
                {
                    Ret = HT_DeviceLib_GetMemoryStatus(DevIdx, pState, pProgress);
                }
            }
        }
        else
        {
            b[0] = 0x50;            // P
            b[1] = 0x53;            // S
            b[2] = 0x5A;            // Z
            Int64 l = SendAndWaitOnAnswer((ushort)DevIdx, ref b, 3, (Int32)Timeout.STD);
            if (l > 0)
            {
                // First payload byte 0: READY_FOR_TRANSFER_TO_PC if this slot started recording,
                // else DEV_NOT_INVOLVED. Value 1: State gets SERIES_IS_SELECTED, numerically
                // RECORDING, and Progress the next byte. Other values leave State unchanged.
                if (stcTcpCon[DeviceIndex].ReceiveBuffer[1] == 0)       /*------- l sollte 12 sein für den SDS3050 -------*/
                {
                    if (stcTcpCon[DeviceIndex]._MemStartMask[0] != 0)
                    {
                        State = (Int16)HTCL_MEMORY_STATE.READY_FOR_TRANSFER_TO_PC;
                        Progress = 0;
                    }
                    else State = (Int16)HTCL_MEMORY_STATE.DEV_NOT_INVOLVED;
                }
                else if (stcTcpCon[DeviceIndex].ReceiveBuffer[1] == 1)
                {
                    State = (Int16)HTCLCodes.SERIES_IS_SELECTED;
                    Progress = stcTcpCon[DeviceIndex].ReceiveBuffer[2];
                }
                // A 1 in payload byte 4 with a non-zero byte 5 overrides State with
                // TRANSFER_SERIES_IS_CANCELED, numerically 2, and Progress with byte 5.
                if (stcTcpCon[DeviceIndex].ReceiveBuffer[4] == 1)
                {
                    if (stcTcpCon[DeviceIndex].ReceiveBuffer[5] > 0)
                    {
                        State = (Int16)HTCLCodes.TRANSFER_SERIES_IS_CANCELED;
                        Progress = stcTcpCon[DeviceIndex].ReceiveBuffer[5];
                    }
                }
            }
            else
            {
                Ret = unchecked((Int32)HTCLCodes.ERR_COMMUNICATION);
            }
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);

    }
    /// <summary>
    /// Deletes memory through a command the native library builds from Mode and MemIdx into a
    /// 10-byte buffer, then waits up to 200000 ms for the answer. Both of the first two payload
    /// bytes must be 0 for SUCCESS, else ERR_DELETE_MEMORY; no answer gives ERR_COMMUNICATION. A
    /// non-positive build result is returned unchanged.
    /// </summary>
    public unsafe Int64 DeleteMemory(short DevIdx, Int16 Mode, UInt16 MemIdx)
    {
        Int64 Ret;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> DeleteMemory[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + "," + Mode.ToString() + "," + MemIdx.ToString() + ")");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);
        byte[] b = new byte[10];
        fixed (byte* pBuf = b)
        {
            Ret = HT_DeviceLib_BuildCommandDeleteMemory(DevIdx, pBuf, Mode, MemIdx);
        }
        if (Ret > 0)
        {
            Int64 l = SendAndWaitOnAnswer((ushort)DevIdx, ref b, (Int32)Ret, (Int32)Timeout.SOCKET_RECEIVE_TIMEOUT*200);
            if (l > 0)
            {
                if ((stcTcpCon[DeviceIndex].ReceiveBuffer[2] != 0) || (stcTcpCon[DeviceIndex].ReceiveBuffer[1] != 0)) Ret = ((Int64)HTCLCodes.ERR_DELETE_MEMORY);
                else Ret = (Int32)HTCLCodes.SUCCESS;
            }
            else
            {
                Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION);
            }
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Calls DeleteMemory with Mode 1 and MemIdx 9 on each connected slot, stopping at the first
    /// failure and returning it.
    /// </summary>
    public Int64 DeleteMemoryAllDevices()
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpIntLib.DLL-> DeleteMemoryAllDevices[]()");

        for (Int16 i = 0; i < (Int16)HTCL_TCP_CONSTANTS.MAX_CONNECTIONS; i++)
        {
            if (stcTcpCon[i].sock != null)
            {
                if (stcTcpCon[i].sock.Connected == true)
                {
                    Ret = DeleteMemory(i, 1, 9);
                    if (Ret != (Int64)HTCLCodes.SUCCESS)
                    {
                        break;
                    }
                }
            }
        }
        return (Ret);
    }
    /// <summary>
    /// Reads the device parameters: Z, PGER, PGXR and PGM? only when the native library reports
    /// support, PGR in any case, each answer going to its analyser. Failed queries are skipped. The
    /// result is the last analyser result; the PGM? step only passes payload byte 1 to
    /// HT_DeviceLib_SetDeviceLoggerMode and does not change it.
    /// </summary>
    public unsafe Int64 ReadDeviceParameter(short DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> ReadDeviceParameter[" + DevIdx.ToString() + "]()");


        ushort DeviceIndex = (ushort)DevIdx;
        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

      /*------- hack according to DeviceLib.dll - better would be to use DETECT -------*/
        if (HT_DeviceLib_IfSupportCommand_Z(DevIdx)) 
        {
            Int64 l = SendAndWaitOnAnswer((ushort)DevIdx, "Z", 1, (byte)Konstanten.ACK, (Int32)Timeout.STD);
            if (l > 0)
            {
                fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                {
                    Ret = HT_DeviceLib_AnalyzeAnswerOnCommand_Z(DevIdx, pBuf);
                }
            }
        }
        if (HT_DeviceLib_IfSupportCommand_PGE(DevIdx))
        {
            Int64 l = SendAndWaitOnAnswer((ushort)DevIdx, "PGER", 4, (byte)Konstanten.ACK, (Int32)Timeout.STD);
            if (l > 0)
            {
                fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                {
                    Ret = HT_DeviceLib_AnalyzeAnswerOnCommand_PGER(DevIdx, pBuf);
                }
            }
        }
        Int64 k = SendAndWaitOnAnswer((ushort)DevIdx, "PGR", 3, (byte)Konstanten.ACK, (Int32)Timeout.STD);
        if (k > 0)
        {
            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
            {
                Ret = HT_DeviceLib_AnalyzeAnswerOnCommand_PGR(DevIdx, pBuf);
            }
        }
        if (HT_DeviceLib_IfSupportCommand_PGX(DevIdx))
        {
            Int64 l = SendAndWaitOnAnswer((ushort)DevIdx, "PGXR", 4, (byte)Konstanten.ACK, (Int32)Timeout.STD);
            if (l > 0)
            {
                fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                {
                    Ret = HT_DeviceLib_AnalyzeAnswerOnCommand_PGXR(DevIdx, pBuf);
                }
            }
        }
        if (HT_DeviceLib_IfSupportCommand_PGMqm(DevIdx))
        {
            Int64 l = SendAndWaitOnAnswer((ushort)DevIdx, "PGM?", 4, (byte)Konstanten.ACK, (Int32)Timeout.STD);
            if (l > 0)
            {
                fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                {
                    HT_DeviceLib_SetDeviceLoggerMode(DevIdx, (ushort)pBuf[1]);      /*------- re-assure device logger mode after instrument power up, etc -------*/
                }
            }
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Writes the device parameters. With PGM support the native logger mode goes out as one byte
    /// after 'P','G','M'; a negative mode is returned as is, and a negative send result gives
    /// ERR_FUNCTION_REJECTED. With PGW support the native library builds the device structure after
    /// the three command bytes, and a negative send result or a non-zero first payload byte gives
    /// ERR_FUNCTION_REJECTED. Otherwise SUCCESS.
    /// </summary>
    public unsafe Int64 WriteDeviceParameter(short DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        Int64 l;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> WriteDeviceParameter[" + DeviceIndex.ToString() + "]()");

        byte[] b = new byte[2000];

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        if (HT_DeviceLib_IfSupportCommand_PGM(DevIdx)
            )                                                   
        {
            b[0] = (byte)'P';
            b[1] = (byte)'G';
            b[2] = (byte)'M';
            Ret = HT_DeviceLib_GetDeviceLoggerMode(DevIdx);
            if (Ret < 0)
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return (Ret);
            }
            b[3] = (byte)Ret;
            l = SendAndWaitOnAnswer((ushort)DevIdx, ref b, 4, (Int32)Timeout.STD);
            if (l < 0)
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return ((Int64)HTCLCodes.ERR_FUNCTION_REJECTED);
            }
        }

        if (HT_DeviceLib_IfSupportCommand_PGW(DevIdx))
        {
            b[0] = (byte)'P';
            b[1] = (byte)'G';
            b[2] = (byte)'W';
            fixed (byte* pBuf = &b[3])
            {
                Ret = HT_DeviceLib_BuildDeviceStructForInstrument(DevIdx, pBuf);
            }
            if (Ret < 0)
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return (Ret);
            }
            l = SendAndWaitOnAnswer((ushort)DevIdx, ref b, (Int32)(3 + Ret), (Int32)Timeout.STD);
            if ((l < 0) || (stcTcpCon[DeviceIndex].ReceiveBuffer[1] != 0))
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return ((Int64)HTCLCodes.ERR_FUNCTION_REJECTED);
            }
        }
        Ret = (Int64)HTCLCodes.SUCCESS;
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Sets the instrument clock from the local time. The date frame is 'P','D', day, month, then
    /// the year's high and low byte. Types 0x5060 and 0x2025 get it alone and must answer with two
    /// zero bytes; 0x5060 then also gets 'P','T' with hour, minute and second. Each other type
    /// receives date and time as one 10-byte frame, with 'T' and the time appended, sent without
    /// waiting.
    /// </summary>
    public Int64 WriteDeviceDateAndTime(short DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        int l;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> WriteDeviceDateAndTime[" + DeviceIndex.ToString() + "]()");

        byte[] b = new byte[10];

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        UInt16 year = (ushort)System.DateTime.Now.Year;
        byte month = (byte)System.DateTime.Now.Month;
        byte day = (byte)System.DateTime.Now.Day;
        byte hour = (byte)System.DateTime.Now.Hour;
        byte min = (byte)System.DateTime.Now.Minute;
        byte sec = (byte)System.DateTime.Now.Second;
        b[0] = (byte)'P';
        b[1] = (byte)'D';
        b[2] = day;
        b[3] = month;
        b[4] = (byte)(year >> 8);
        b[5] = (byte)year;
        if ((stcTcpCon[DeviceIndex].DeviceType == 0x5060) ||      /*------- HT50x0 day and month hack -------*/
            (stcTcpCon[DeviceIndex].DeviceType == 0x2025)
            )
        {
            l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 6, (Int32)Timeout.STD);
            if (l < 0)
            {
                Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION_TCP);

            }
            else
                if ((stcTcpCon[DeviceIndex].ReceiveBuffer[1] != 0) || (stcTcpCon[DeviceIndex].ReceiveBuffer[2] != 0)) Ret = ((Int64)HTCLCodes.ERR_SET_DATE_AND_TIME);
            if (Ret == (Int32)HTCLCodes.SUCCESS)
            {
                b[0] = (byte)'P';
                b[1] = (byte)'T';
                b[2] = hour;
                b[3] = min;
                b[4] = sec;
                if (stcTcpCon[DeviceIndex].DeviceType == (0x5060))      /*------- HT50x0: set time -------*/
                {
                    l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 5, (Int32)Timeout.STD);
                    if (l < 0)
                    {
                        Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION_TCP);

                    }
                    else
                        if ((stcTcpCon[DeviceIndex].ReceiveBuffer[1] != 0) || (stcTcpCon[DeviceIndex].ReceiveBuffer[2] != 0)) Ret = ((Int64)HTCLCodes.ERR_SET_DATE_AND_TIME);
                }
            }
        }
        else
        {
            b[6] = (byte)'T';
            b[7] = hour;
            b[8] = min;
            b[9] = sec;
            l = (Int32)Send((ushort)DevIdx, ref b, 10);
            if (l != 0) Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION_TCP);
        }

        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Reads a license code of the given Type with an 'L','R' query and copies the answer from
    /// payload byte 1 onward into buffer. The copy length is the smallest of the frame length,
    /// buffer's length and the receive buffer length minus one, which keeps it inside both arrays.
    /// </summary>
    public Int64 GetDeviceLicenseCode(short DevIdx, byte Type, ref byte[] buffer)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> GetDeviceLicenseCode[" + DeviceIndex.ToString() + "]()");

        byte[] b = new byte[5];

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'L';
        b[1] = (byte)'R';
        b[2] = (byte)Type;
        Int32 l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 3, (Int32)Timeout.STD);
        if (l > 0)
        {
            Int32 n = Math.Min(l, Math.Min(buffer.Length, stcTcpCon[DeviceIndex].ReceiveBuffer.Length - 1));
            for (Int32 i = 0; i < n; i++) buffer[i] = stcTcpCon[DeviceIndex].ReceiveBuffer[i + 1];
        }
        else Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION_TCP);
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Sends 'P','G','P','?' and returns payload byte 2 as the whole mask; an answer of 2 bytes or
    /// less gives ERR_COMMUNICATION_TCP.
    /// </summary>
    public Int64 GetDeviceSupportedBlockFunctions(short DevIdx, ref UInt32 Mask)
    {

        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> GetDeviceSupportedBlockFunctions[" + DeviceIndex.ToString() + "]()");

        byte[] b = new byte[5];

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'P';
        b[1] = (byte)'G';
        b[2] = (byte)'P';
        b[3] = (byte)'?';
        Int32 l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 4, (Int32)Timeout.STD);
        if (l > 2)
        {
            Mask = stcTcpCon[DeviceIndex].ReceiveBuffer[2];
        }
        else Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION_TCP);
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }


    /// <summary>
    /// Builds the mask little-endian from payload bytes ReceiveBuffer[1] to [4]. Example: 01 00 00
    /// 80 gives 0x80000001.
    /// </summary>
    public Int64 GetDeviceBlockedFunctions(short DevIdx, ref UInt32 Mask)
    {

        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> GetDeviceBlockedFunctions[" + DeviceIndex.ToString() + "]()");

        byte[] b = new byte[5];

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'P';
        b[1] = (byte)'G';
        b[2] = (byte)'P';
        b[3] = (byte)'R';
        Int32 l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 4, (Int32)Timeout.STD);
        if (l > 4)
        {
            Mask = 0;
            for (int i = 4; i > 0; i--)
            {
                Mask <<= 8;
                Mask |= stcTcpCon[DeviceIndex].ReceiveBuffer[i];
            }
        }
        else Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION_TCP);
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Uses the same PGPR query as GetDeviceBlockedFunctions and copies ReceiveBuffer[5] to [20],
    /// 16 bytes, into cPassword, which must hold at least 16 bytes.
    /// </summary>
    public Int64 GetDeviceBlockedFunctionPassword(short DevIdx, ref byte[] cPassword)
    {

        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> GetDeviceBlockedFunctionPassword[" + DeviceIndex.ToString() + "]()");

        byte[] b = new byte[5];

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'P';
        b[1] = (byte)'G';
        b[2] = (byte)'P';
        b[3] = (byte)'R';
        Int32 l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 4, (Int32)Timeout.STD);
        if (l > 4)
        {
            for (int i = 5; i <= 20; i++)
            {
                cPassword[i - 5] = stcTcpCon[DeviceIndex].ReceiveBuffer[i];
            }
        }
        else Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION_TCP);
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Sends 'W', the mode and, for mode 1, the device index itself as third byte, else 0. Two zero
    /// status bytes in the answer store the mode in this slot's _kzBlackboxMode at position DevIdx;
    /// non-zero ones give ERR_SET_BLACKBOXMODE.
    /// </summary>
    public Int64 SetDeviceBlackboxMode(short DevIdx, Int16 Mode)
    {

        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> SetDeviceBlackBoxMode[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + "Mode=" + Mode.ToString() + ")");

        byte[] b = new byte[3];

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'W';
        b[1] = (byte)Mode;
        if (Mode == 1) b[2] = (byte)DevIdx; else b[2] = 0;
        Int32 l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 3, (Int32)Timeout.STD);
        if (l > 2)
        {
            if ((stcTcpCon[DeviceIndex].ReceiveBuffer[1] != 0) || (stcTcpCon[DeviceIndex].ReceiveBuffer[2] != 0))
            {
                Ret = ((Int64)HTCLCodes.ERR_SET_BLACKBOXMODE);
            }
            else stcTcpCon[DeviceIndex]._kzBlackboxMode[DevIdx] = Mode;
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }

    /// <summary>
    /// Same command, but for modes other than 1 the third byte is kzBlockKeyBoard; this overload
    /// does not record the mode in _kzBlackboxMode.
    /// </summary>
    public Int64 SetDeviceBlackboxMode(short DevIdx, Int16 Mode, Int16 kzBlockKeyBoard)
    { 
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[3];
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL-> SetDeviceBlackBoxMode[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + ", mode=" + Mode.ToString() + ",kzBlocKeyBoard="+kzBlockKeyBoard.ToString()+")");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'W';
        b[1] = (byte)Mode;
        if (Mode == 1)  b[2] = (byte)DevIdx; else b[2] = (byte)kzBlockKeyBoard;
        Int32 l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 3, (Int32)Timeout.STD);
        if (l > 2)
        {
            if ((stcTcpCon[DeviceIndex].ReceiveBuffer[1] != 0) || (stcTcpCon[DeviceIndex].ReceiveBuffer[2] != 0))
            {
                Ret = ((Int64)HTCLCodes.ERR_SET_BLACKBOXMODE);
            }
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }

    /// <summary>
    /// Sends 'Z' and maps payload byte 4 to NO (0) or YES (1). A short or absent answer returns
    /// SUCCESS, which is also 0, so it reads the same as NO.
    /// </summary>
    public Int64 GetDeviceMode(short DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[3];
        ushort DeviceIndex = (ushort)DevIdx;

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = 0x5A;            // Z
        Int32 l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 1, (Int32)Timeout.STD);
        if (l > 2)
        {
            if (stcTcpCon[DeviceIndex].ReceiveBuffer[4] == 0) Ret = (Int32)HTCLCodes.NO;
            else Ret = (Int64)HTCLCodes.YES;
        }

        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Sends 'P','G','H','C','F' and waits the standard 5 s; non-zero status bytes give
    /// ERR_FORMAT_MEMORYCARD.
    /// </summary>
    public Int64 FormatDeviceMemoryCard(short DevIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[5];
        ushort DeviceIndex = (ushort)DevIdx;

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'P';
        b[1] = (byte)'G';
        b[2] = (byte)'H';
        b[3] = (byte)'C';
        b[4] = (byte)'F';
        Int32 l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 5, (Int32)Timeout.STD);
        if (l > 2)
        {
            if ((stcTcpCon[DeviceIndex].ReceiveBuffer[1] != 0) || (stcTcpCon[DeviceIndex].ReceiveBuffer[2] != 0))
            {
                Ret = ((Int64)HTCLCodes.ERR_FORMAT_MEMORYCARD);
            }
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Sends 'P','G','H','S' with the bus index as one byte; non-zero status bytes give
    /// ERR_START_CANOPEN.
    /// </summary>
    public Int64 DeviceStartCanOpen(short DevIdx, Int16 BusIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[5];
        ushort DeviceIndex = (ushort)DevIdx;

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'P';
        b[1] = (byte)'G';
        b[2] = (byte)'H';
        b[3] = (byte)'S';
        b[4] = (byte)BusIdx;
        Int32 l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 5, (Int32)Timeout.STD);
        if (l > 2)
        {
            if ((stcTcpCon[DeviceIndex].ReceiveBuffer[1] != 0) || (stcTcpCon[DeviceIndex].ReceiveBuffer[2] != 0))
            {
                Ret = ((Int64)HTCLCodes.ERR_START_CANOPEN);
            }
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Sends 'A','P' and lets the native analyser write battery and external power state directly
    /// into the caller's pinned variables; without an answer they stay unchanged.
    /// </summary>
    public unsafe Int64 GetDevicePowerState(short DevIdx, ref Int16 BatteryState, ref Int16 ExtPowerState)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[5];
        Int32 l;
        ushort DeviceIndex = (ushort)DevIdx;

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = 0x41;                        // 'A'
        b[1] = 0x50;                        // 'P'
        l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 2, (Int32)Timeout.STD);
        if (l > 0)
        {
            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
            {
                fixed (short* pBattery = &BatteryState)
                {
                    fixed (short* pExtPower = &ExtPowerState)
                    {
                        Ret = HT_DeviceLib_AnalyzeAnswerOnCommand_AP(DevIdx, pBuf, (short)l, pBattery, pExtPower);
                    }
                }
            }
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Reads a project in parts. The first query carries 0x48 in b[4], the value the analyser also
    /// gets as its type; 0xFF in either status byte gives ERR_PROJECT_NOT_AVAILABLE. Then one query
    /// per block of 12 channels follows with 0x4B and the block number in b[5], and for 0x5070 and
    /// 0x4070 one more with 0x4C. Each answer goes to the native analyser; a negative result ends
    /// the read, and a final 0 marks the project as read in the native library.
    /// </summary>
    public unsafe Int64 ReadProjectParameter(Int16 DevIdx, Int16 PrjIdx, Int32 MaxChannel)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        ushort DeviceIndex = (ushort)DevIdx;
        byte[] b = new byte[6];

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL->ReadProjectParameter[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + "," + PrjIdx.ToString() + "," + MaxChannel.ToString() + ")");
        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = 0x50;
        b[1] = 0x50;
        b[2] = 0x52;
        b[3] = (byte)PrjIdx;
        b[4] = 0x48;
        Int32 l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 5, (Int32)Timeout.STD);
        if (l > 0)
        {
            if ((0xFF == stcTcpCon[DeviceIndex].ReceiveBuffer[1]) || (0xFF == stcTcpCon[DeviceIndex].ReceiveBuffer[2]))
                {
                Ret = ((Int64)HTCLCodes.ERR_PROJECT_NOT_AVAILABLE);
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return (Ret);
            }
            fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
            {
                Ret = HT_DeviceLib_AnalyzeAnswerOnCommand_PPR(DevIdx, PrjIdx, pBuf, 0x48, 0);
            }
        }
        else Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION);

        if (Ret < 0)
        {
            stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
            return (Ret);
        }
        // Rounds up to whole blocks of 12: MaxChannel 30 gives (30 + 11) / 12 = 3 queries, blocks
        // 0 to 2.
        MaxChannel += (12 - 1);
        MaxChannel /= 12;
        for (Int32 i = 0; i < MaxChannel; i++)
        {
            b[4] = 0x4B;
            b[5] = (byte)i;
            l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 6, (Int32)Timeout.STD);
            if (l > 0)
            {
                fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                {
                    Ret = HT_DeviceLib_AnalyzeAnswerOnCommand_PPR(DevIdx, PrjIdx, pBuf, 0x4B, (Int16)i);
                }
            }
            else Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION);
            if (Ret < 0)
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return (Ret);
            }
        }
        if (stcTcpCon[DeviceIndex].DeviceType == 20592 || stcTcpCon[DeviceIndex].DeviceType == 16496)
        {
            b[4] = 0x4C;
            b[5] = 0;
            l = (Int32)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 6, (Int32)Timeout.STD);
            if (l > 0)
            {
                fixed (byte* pBuf = stcTcpCon[DeviceIndex].ReceiveBuffer)
                {
                    Ret = HT_DeviceLib_AnalyzeAnswerOnCommand_PPR(DevIdx, PrjIdx, pBuf, 0x4C, 0);
                }
            }
            else Ret = ((Int64)HTCLCodes.ERR_COMMUNICATION);
        }
        if (Ret < 0)
        {
            stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
            return (Ret);
        }
        if (Ret == 0) HT_DeviceLib_SetProjectState(DevIdx, PrjIdx);
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Writes a project in the same parts as ReadProjectParameter, each frame built by the native
    /// library and sent without waiting for an answer, with 250 ms pauses between frames and after
    /// the last. The first frame carries the structure from b[5]; the channel and extra frames put
    /// the block number in b[5] and the structure from b[6].
    /// </summary>
    public unsafe Int64 WriteProjectParameter(Int16 DevIdx, Int16 PrjIdx, Int32 MaxChannel)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[3000];
        ushort DeviceIndex = (ushort)DevIdx;
        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL->WriteProjectParameter[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + "," + PrjIdx.ToString() + "," + MaxChannel.ToString() + ")");

        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'P';
        b[1] = (byte)'P';
        b[2] = (byte)'W';
        b[3] = (byte)PrjIdx;
        b[4] = (byte)'H';
        fixed (byte* pBuf = &b[5])
        {
            Ret = HT_DeviceLib_BuildProjectStructureForInstrument(DevIdx, PrjIdx, pBuf, (byte)'H', 0);
        }
        if (Ret < 0)
        {
            stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
            return (Ret);
        }
        // Send returns 0 or a positive Int64 error code; the (int) cast narrows that code to a
        // negative value, so the test below catches a failed send.
        Ret = (int)Send((ushort)DevIdx, ref b, (Int32)(Ret + 5));
        if (Ret < 0)
        {
            stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
            return (Ret);
        }

        MaxChannel += (12 - 1);
        MaxChannel /= 12;
        for (Int32 i = 0; i < MaxChannel; i++)
        {
            System.Threading.Thread.Sleep(250);
            b[4] = 0x4B;
            b[5] = (byte)i;
            fixed (byte* pBuf = &b[6])
            {
                Ret = HT_DeviceLib_BuildProjectStructureForInstrument(DevIdx, PrjIdx, pBuf, 0x4B, (ushort)i);
            }
            if (Ret < 0)
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return (Ret);
            }
            Ret = (int)Send((ushort)DevIdx, ref b, (Int32)(Ret + 6));
            if (Ret > 0) Ret = (Int64)HTCLCodes.SUCCESS;
        }
        if (stcTcpCon[DeviceIndex].DeviceType == 20592 || stcTcpCon[DeviceIndex].DeviceType == 16496        /*------- HT5070/HT4070 -------*/
            )                                                        
        {
            System.Threading.Thread.Sleep(250);
            b[4] = 76;
            b[5] = 0;
            fixed (byte* pBuf = &b[6])
            {
                Ret = HT_DeviceLib_BuildProjectStructureForInstrument(DevIdx, PrjIdx, pBuf, 0x4C, 0);
            }
            if (Ret < 0)
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return (Ret);
            }
            Ret = (int)Send((ushort)DevIdx, ref b, (Int32)(Ret + 6));
            if (Ret > 0) Ret = (Int64)HTCLCodes.SUCCESS;
        }
        System.Threading.Thread.Sleep(250);
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return (Ret);
    }
    /// <summary>
    /// Deletes a project with 'P','P','D' and the project index. If that yields a negative result,
    /// it instead writes the project's first part with each structure byte set to 0: the native
    /// library builds the structure only to learn its length. SUCCESS is returned unless the claim,
    /// a build or a send step fails.
    /// </summary>
    public unsafe Int64 DeleteProject(short DevIdx, Int16 PrjIdx)
    {
        Int64 Ret = (Int64)HTCLCodes.SUCCESS;
        byte[] b = new byte[3000];
        ushort DeviceIndex = (ushort)DevIdx;

        if ((DebugMask & (int)DEBUGMASK.LIB_INFO) != 0) System.Diagnostics.Trace.Write("CHTTcpLib.DLL->DeleteProject[" + DeviceIndex.ToString() + "](" + DevIdx.ToString() + "," + PrjIdx.ToString() + ")"); /*------- Der PPD-Befehl funktioniert ab Firmware 1.10 korrekt -------*/
        Ret = _ThreadSynchronisation(DeviceIndex);
        if (Ret != (Int64)HTCLCodes.SUCCESS)
            return (Ret);

        b[0] = (byte)'P';
        b[1] = (byte)'P';
        b[2] = (byte)'D';
        b[3] = (byte)PrjIdx;
        Ret = (int)SendAndWaitOnAnswer((ushort)DevIdx, ref b, 4, (Int32)Timeout.STD);            /*------- older firmware? -------*/
        if (Ret < 0)
        {
            b[0] = (byte)'P';
            b[1] = (byte)'P';
            b[2] = (byte)'W';
            b[3] = (byte)PrjIdx;
            b[4] = (byte)'H';
            fixed (byte* pBuf = &b[5])
            {
                Ret = HT_DeviceLib_BuildProjectStructureForInstrument(DevIdx, PrjIdx, pBuf, (byte)'H', 0);
            }
            if (Ret < 0)
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return (Ret);
            }
            // The built structure is overwritten with zeros before the frame is sent.
            for (Int32 i = 0; i < Ret; i++) b[5 + i] = 0;
            Ret = (int)Send((ushort)DevIdx, ref b, (Int32)(Ret + 5));
            if (Ret < 0)
            {
                stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
                return (Ret);
            }
            System.Threading.Thread.Sleep(200);
        }
        stcTcpCon[DeviceIndex].kzLibFunctionActive = false;
        return ((Int32)HTCLCodes.SUCCESS);
    }
}
