/*
 * Binds the functions of four named native libraries as static extern methods through platform
 * invoke: an RS232 library, an RS485 library, a USB library and a device library. It also binds
 * LoadLibrary from kernel32, and it declares per-instance fields for one connection's interface
 * type, port, baud rate, address, password, device array, counters and last error. Device-library
 * calls that address one instrument take a 16-bit device index first, then channel, memory,
 * trigger, table, bus or project indices as each needs. Data comes back through caller-supplied
 * unmanaged pointers, which is why so many declarations are unsafe: callers must pin buffers with
 * fixed or allocate them with stackalloc for the whole call. Each library is loaded lazily on the
 * first call into it. A missing DLL or export therefore surfaces as DllNotFoundException or
 * EntryPointNotFoundException at that call, not when the class is first used.
 */
using ElroVio;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;


public partial class CHTComLib

{
    /// <summary>
    /// Being a public const, this string is copied into every assembly that references it when that
    /// assembly is compiled, so a caller keeps the text it was built with until it is recompiled.
    /// </summary>
    public const String DLL_VERSION = "5.8.0.0";
    /// <summary>
    /// Equals the number of mask arguments, Mask1 to Mask6, that HT_DeviceLib_StartMeasuring and
    /// HT_DeviceLib_GetSingleValues take. Like the other limits here it is a const, so referencing
    /// assemblies embed the value at their own compile time.
    /// </summary>
    public const int MAX_DEVICES = 6;
    /// <summary>
    /// Equal to the bit width of the ulong channel-mask parameters below (StartOnlineMode,
    /// Get/SetDisplayChannels, Get/SetMemoryChannels, StartMeasuring), which hold exactly 64 bits.
    /// </summary>
    public const int MAX_CHN_PER_DEV = 64;
    public const int MAX_AD_PER_DEV = 64;
    public const int MAX_FRQ_PER_DEV = 16;
    /// <summary>
    /// Trigger indices are passed as Int16 TrigIdx to the memory trigger functions further down;
    /// the constant itself is not referenced by any declaration.
    /// </summary>
    public const int MAX_TRIGGER = 6;

    //Deklaration DLL - Funktionen
    private const String HT_RS232LIB = "HT_RS232Lib.dll";
    /// <summary>
    /// Library names must be compile-time constants because attribute arguments such as DllImport's
    /// must be, which is why these are const and not readonly fields.
    /// </summary>
    private const String HT_RS485LIB = "HT_RS485Lib.dll";
    /// <summary>
    /// Given as a bare file name, so Windows resolves it through the normal DLL search order when
    /// the first USB import is called.
    /// </summary>
    private const String HT_USBLIB = "HT_USBLib.dll";
    /// <summary>
    /// Target of every import from HT_DeviceLib_SetDebugMask to the end except LoadLibrary, and
    /// also of HT_DeviceLib_ActivateLicense; all device-level functionality therefore depends on
    /// this one module being loadable.
    /// </summary>
    private const String HT_DEVICELIB = "HT_DeviceLib.dll";

    //Geraeteparameter (Lokal gehalten; Wird EinsJedesMal bei der Verwendung mit uebergeben)

    private HTCL_TYP_INTERFACE _InterfaceType;
    /// <summary>
    /// Int32 to match the BaudRate argument of both OpenInterface imports and the return type of
    /// both GetBaudRate imports.
    /// </summary>
    private Int32 _BaudRate;
    /// <summary>
    /// Int16 to match the PortNr argument of the RS232 and RS485 OpenInterface imports and the
    /// return type of their GetPortNr.
    /// </summary>
    private Int16 _PortNo;
    /// <summary>
    /// Kept as a managed string; the device-level address setter HT_DeviceLib_SetDeviceTcpAddress
    /// takes a uint and HT_DeviceLib_DeviceStartLAN takes a byte pointer, so neither accepts this
    /// type directly.
    /// </summary>
    private String _IpAdress;
    /// <summary>
    /// Managed string, whereas HT_DeviceLib_SetDeviceTcpPassword takes a Char pointer; a string
    /// must be pinned with fixed to become such a pointer.
    /// </summary>
    private String _Password;
    /// <summary>
    /// DEVICE is the struct type that HT_DeviceLib_DetectInstrument and DetectInstrumentLight fill
    /// through a ref parameter; passing an array element as ref lets the native code write straight
    /// into that slot of this array without a copy.
    /// </summary>
    private DEVICE[] _Device;


    //Sonstige Parameter
    private Int32 _DeviceCounter;   //Wieviele Geräte sind aktuell vorhanden
    /// <summary>
    /// Int32 so it can be handed unchanged to HT_DeviceLib_SetDebugMask, whose Mask parameter has
    /// the same type.
    /// </summary>
    private Int32 _DebugMask;	//Maske, welche die Debug-Ausgabe steuert

 
    /// <summary>
    /// Unlike the static extern imports, this and the next field belong to one object; all
    /// CHTComLib instances call into the same process-wide loaded native modules, so any state
    /// those modules keep is shared between instances.
    /// </summary>
    private CHTTcpLib cTcp;
    private CHTTcpIntLib cTcpInt;

    // Command 
    private Int32 _LastError;



    /// <summary>
    /// Version points to 16-bit C# chars and MaxLen tells the native side the capacity of that
    /// buffer; a caller pins a char array or uses stackalloc char, then builds a string from the
    /// filled part afterwards.
    /// </summary>
    [DllImport(HT_RS232LIB)]
    public unsafe static extern int HT_RS232Lib_GetVersion(Char *Version,
                               ushort MaxLen);

    /// <summary>
    /// StdCall is spelled out here and on HT_DeviceLib_ActivateLicense, but the default Winapi
    /// convention used by the neighbouring imports means the same on 32-bit Windows, and on 64-bit
    /// Windows the setting is ignored, so all bind the same way.
    /// </summary>
    [DllImport(HT_RS232LIB, CallingConvention = CallingConvention.StdCall)]
    public static extern int HT_RS232Lib_OpenInterface(Int16 PortNr,
                               Int32 BaudRate);

    /// <summary>
    /// Takes the same port and baud pair as HT_RS232Lib_OpenInterface plus a third Int16 argument
    /// passed by value.
    /// </summary>
    [DllImport(HT_RS232LIB)]
    public static extern int HT_RS232Lib_OpenInterfaceExt(Int16 PortNr,
                               Int32 BaudRate,
                               Int16 kz);

    /// <summary>
    /// Takes no port or handle, so nothing in the call itself identifies which opening it closes;
    /// GetPortNr and GetBaudRate below likewise take no arguments.
    /// </summary>
    [DllImport(HT_RS232LIB)]
    public static extern int HT_RS232Lib_CloseInterface();

    /// <summary>
    /// Returns Int16 and the next import Int32, the same types as the _PortNo and _BaudRate fields,
    /// so results can be stored without casts.
    /// </summary>
    [DllImport(HT_RS232LIB)]
    public static extern Int16 HT_RS232Lib_GetPortNr();

    [DllImport(HT_RS232LIB)]
    public static extern Int32 HT_RS232Lib_GetBaudRate();


    /// <summary>
    /// A Char pointer carries UTF-16 code units; pinning a managed string with fixed gives such a
    /// pointer, and the runtime keeps a terminating zero char after the string's characters.
    /// </summary>
    [DllImport(HT_DEVICELIB, CallingConvention = CallingConvention.StdCall)]
    public unsafe static extern int HT_DeviceLib_ActivateLicense(Char *License);

    

    /// <summary>
    /// Same buffer-and-capacity pattern as HT_RS232Lib_GetVersion, but exported by the RS485
    /// module, which is loaded separately on its first call.
    /// </summary>
    [DllImport(HT_RS485LIB)]
    public unsafe static extern int HT_RS485Lib_GetVersion(Char *Version,
                               ushort MaxLen);

    
    /// <summary>
    /// Int16 argument passed by value; this and HT_DeviceLib_SetLastAdrRS485 are the only calls
    /// that take an address limit, and the latter lives in the device library and takes an Int32.
    /// </summary>
    [DllImport(HT_RS485LIB)]
    public static extern int HT_RS485Lib_SetMaxAdr(Int16 MaxAdr);

    /// <summary>
    /// Port and baud types match the RS232 version, so the _PortNo and _BaudRate fields fit either
    /// bus without conversion.
    /// </summary>
    [DllImport(HT_RS485LIB)]
    public static extern int HT_RS485Lib_OpenInterface(Int16 PortNr,
                               Int32 BaudRate);

    [DllImport(HT_RS485LIB)]
    public static extern int HT_RS485Lib_CloseInterface();

    /// <summary>
    /// Mirrors HT_RS232Lib_GetPortNr for the RS485 module.
    /// </summary>
    [DllImport(HT_RS485LIB)]
    public static extern
       Int16 HT_RS485Lib_GetPortNr();

    [DllImport(HT_RS485LIB)]
    public static extern Int32 HT_RS485Lib_GetBaudRate();

    
    /// <summary>
    /// Takes neither port nor baud rate, unlike the two serial OpenInterface calls.
    /// </summary>
    [DllImport(HT_USBLIB)]
    public static extern
        int HT_USBLib_OpenInterface();

    [DllImport(HT_USBLIB)]
    public static extern
        int HT_USBLib_CloseInterface();

    /// <summary>
    /// Int32 mask passed by value; individual flags would be combined with bitwise or before the
    /// call.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern
      int HT_DeviceLib_SetDebugMask(Int32 Mask);


    /// <summary>
    /// Float goes in by value and a uint comes back directly, with no status code and no pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern uint HT_DeviceLib_ConvertMultiChannelValue(float wert);

    /// <summary>
    /// Although the name mentions RS485, this entry lives in the device library and takes an Int32,
    /// not the Int16 of HT_RS485Lib_SetMaxAdr.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_SetLastAdrRS485(Int32 Mask);

    /// <summary>
    /// DEVICE is passed by reference so the native side writes into the caller's struct directly;
    /// its managed layout must match the native structure field for field. pBuf with len hands over
    /// a byte buffer whose length an Int16 caps at 32767.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_DetectInstrument(Int16 DevIdx,
                              ref DEVICE p,
                              byte *pBuf, Int16 len);
    /// <summary>
    /// Same four parameters as HT_DeviceLib_DetectInstrument, so either can fill the same DEVICE
    /// slot.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_DetectInstrumentLight(Int16 DevIdx,
                               ref DEVICE p,
                               byte *pBuf, Int16 len);
    
    /// <summary>
    /// Receives only a pointer to Int16 values with no count, so the list length is not carried by
    /// the call itself.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_ChangeDeviceOrder(Int16 * pList);

    /// <summary>
    /// Interface is an Int16 passed by value; the _InterfaceType field has its own type,
    /// HTCL_TYP_INTERFACE, so a cast is needed to pass it here.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern
      int HT_DeviceLib_SetInterface(Int16 Interface);

    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_SetWireless(Int16 kz);

    /// <summary>
    /// SerialNumber is a signed Int32, so values above 2147483647 cannot be expressed through this
    /// call.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_SetDevSerialNumber(Int16 DevIdx,
                               Int32 SerialNumber);

    /// <summary>
    /// Company text is passed as bytes, not as the 16-bit Char pointer that
    /// HT_DeviceLib_SetDeviceCompanyName takes, so the caller must encode a string into bytes
    /// first.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetDevCompany(Int16 DevIdx,byte* pCompany);

    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_If_Support_Command_AP(Int16 DevIdx);

    /// <summary>
    /// Both results come back through pointers; a caller declares two short locals and passes their
    /// addresses, which needs no pinning because locals on the stack do not move.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
     int HT_DeviceLib_GetPowerState(Int16 DevIdx, Int16 *pBattery, Int16 *pExtPower);

    /// <summary>
    /// Takes only the device index, unlike GetOnlineNumberChannel further down, which also takes an
    /// online channel index; the two names differ only in word order.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_GetNumberOnlineChannel(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_GetMaxChannels(Int16 DevIdx);

    /// <summary>
    /// ONLINE_CHN is filled by reference, so its managed layout must match the native structure;
    /// OnlChnIdx selects which online channel is copied.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_GetOnlineChannel(Int16 DevIdx,
                               Int16 OnlChnIdx,
                               ref ONLINE_CHN p);

    /// <summary>
    /// Takes DevIdx and OnlChnIdx and returns Int32, so it answers per online channel, unlike
    /// HT_DeviceLib_GetNumberOnlineChannel, which takes DevIdx alone.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern
     Int32 HT_DeviceLib_GetOnlineNumberChannel(Int16 DevIdx,
                               Int16 OnlChnIdx);

    /// <summary>
    /// This and the following online-channel getters write 8-bit text into a caller buffer; no
    /// length is passed, so the buffer must be large enough for whatever the native side writes.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
    int HT_DeviceLib_GetOnlineChannelName(Int16 DevIdx,
                               Int16 OnlChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
    int HT_DeviceLib_GetOnlineChannelNumber(Int16 DevIdx,
                               Int16 OnlChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
    int HT_DeviceLib_GetOnlineChannelSignal(Int16 DevIdx,
                               Int16 OnlChnIdx,
                               byte *p);

    /// <summary>
    /// Calibration data is returned as raw bytes here, whereas HT_DeviceLib_GetChannelCalvalues
    /// returns floats for the same kind of information.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
    int HT_DeviceLib_GetOnlineChannelCal(Int16 DevIdx,
                               Int16 OnlChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
   int HT_DeviceLib_GetOnlineChannelZeroPoint(Int16 DevIdx,
                               Int16 OnlChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
   int HT_DeviceLib_GetOnlineChannelFilter(Int16 DevIdx,
                               Int16 OnlChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
    int HT_DeviceLib_GetOnlineChannelLinTable(Int16 DevIdx,
                               Int16 OnlChnIdx,
                               byte *p);

    /// <summary>
    /// Reports through its int return value alone; no pointer is involved, so it needs no unsafe
    /// context.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_IsOnlineChannelISDS(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_IsOnlineChannelMultiChannel(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_IsOnlineChannelLinearisation(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern

     int HT_DeviceLib_GetOnlineChannelIndRate(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// Two float arrays are written in parallel, values and calibration values; both must be pinned
    /// for the call and sized for the table the native side fills.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_ReadOnlineChannelLinTab(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pWerte, float *pCalVal);

    /// <summary>
    /// Same pointer pair as the read variant, but here the arrays are input, so they must be filled
    /// before the call.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_WriteOnlineChannelLinTab(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pWerte, float *pCalVal);

    /// <summary>
    /// Needs only device and channel index, without the float arrays that the read and write
    /// variants use.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_DeleteOnlineChannelLinTab(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// ChnMask is 64 bits, so set bits with 1UL &lt;&lt; n. Written as 1 &lt;&lt; n, an int shift
    /// uses only the low five bits of n: for example 1 &lt;&lt; 40 equals 1 &lt;&lt; 8, which is
    /// 256, and the wrong channel bit would be set.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern
    int HT_DeviceLib_StartOnlineMode(Int16 DevIdx,
                               ulong ChnMask,
                               uint ScanRateMS,
                               uint Records);

    /// <summary>
    /// Uses the fully qualified attribute name, which is the same DllImportAttribute as the short
    /// form used elsewhere.
    /// </summary>
    [System.Runtime.InteropServices.DllImport(HT_DEVICELIB)]
    public static extern
    int HT_DeviceLib_StopOnlineMode(Int16 DevIdx);

    /// <summary>
    /// Fills a float buffer with no count passed; the buffer must be large enough for one record of
    /// the channels started in online mode.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
    int HT_DeviceLib_GetOnlineRecord(Int16 DevIdx,float *p);

    /// <summary>
    /// Adds an Int16 state pointer next to the float buffer, so two buffers must be pinned together
    /// for the call.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
    int HT_DeviceLib_GetOnlineRecordWithState(Int16 DevIdx, float *p, Int16 *pState);

    /// <summary>
    /// These three queries each take two of the three quantities that StartOnlineMode uses
    /// together: channel mask, scan rate in milliseconds and record count.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMaxOnlineRecords(Int16 DeviceIndex,
                               ulong ChannelMask,
                               uint ScanRateMS);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMaxOnlineChannels(Int16 DeviceIndex,
                               uint ScanRateMS,
                               uint Records);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMaxOnlineRateMS(Int16 DeviceIndex,
                               ulong Channelmask,
                               uint Records);

    /// <summary>
    /// MarshalAs I1 makes the runtime read a one-byte bool; without it a bool return is marshalled
    /// as a four-byte Win32 BOOL. The call takes no device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern
    bool HT_DeviceLib_IsNewOnlineRecord();

    /// <summary>
    /// No length travels with p; the separate HT_DeviceLib_GetSeriesNameSize import with the same
    /// DevIdx is the only series-name call that returns a number instead of filling a buffer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
    int HT_DeviceLib_GetSeriesNames(Int16 DevIdx,byte *p);

    [DllImport(HT_DEVICELIB)]
    public static extern
    int HT_DeviceLib_GetSeriesNameSize(Int16 DevIdx);

    /// <summary>
    /// Series queries take the device index plus MemIdx; counts and rates come back directly as
    /// Int32, without pointers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern Int32 HT_DeviceLib_GetSeriesNumberRecords(Int16 DevIdx,
                               Int16 MemIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern Int32 HT_DeviceLib_GetSeriesNumberTriggerRecord(Int16 DevIdx,
                               Int16 MemIdx);

    /// <summary>
    /// The name states microseconds, whereas the online-mode calls take milliseconds, so values
    /// cannot be mixed without converting by a factor of 1000.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern Int32 HT_DeviceLib_GetSeriesScanRateUsec(Int16 DevIdx,
                               Int16 MemIdx);

    /// <summary>
    /// Writes the file name as bytes; HT_DeviceLib_GetSeriesFormattedFileName below has the same
    /// signature.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
    int HT_DeviceLib_GetSeriesFileName(Int16 DevIdx,
                               Int16 MemIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern
    int HT_DeviceLib_GetSeriesFormattedFileName(
                               Int16 DevIdx,
                               Int16 MemIdx,
                               byte *p);


    /// <summary>
    /// Year, month, day, hour and minute are each fetched by a separate call with the same DevIdx
    /// and MemIdx, so building a timestamp takes five calls.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern
    int HT_DeviceLib_GetSeriesYear(Int16 DevIdx,
                               Int16 MemIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern
    int HT_DeviceLib_GetSeriesMonth(Int16 DevIdx,
                               Int16 MemIdx);


    [DllImport(HT_DEVICELIB)]
    public static extern
     int HT_DeviceLib_GetSeriesDay(Int16 DevIdx,
                               Int16 MemIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern
      int HT_DeviceLib_GetSeriesHour(Int16 DevIdx,
                               Int16 MemIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetSeriesMinute(Int16 DevIdx,
                               Int16 MemIdx);

    /// <summary>
    /// Information and trigger data come back into byte buffers with no length parameter.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesInformation(Int16 DevIdx,
                               Int16 MemIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesTrigger(Int16 DevIdx,
                               Int16 MemIdx,
                               byte *p);

    /// <summary>
    /// Channel count of one stored series; the per-channel series getters that follow take ChnIdx
    /// as a third index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetSeriesNumberChannel(Int16 DevIdx,
                               Int16 MemIdx);

    /// <summary>
    /// Series channel text getters take three indices, device, series and channel, and write bytes
    /// into p.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesChannelVariable(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesChannelUnit(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesChannelName(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesChannelNumber(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesChannelSignal(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesChannelCal(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesChannelZeroPoint(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesChannelFilter(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesChannelLinTable(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx,
                               byte *p);

    /// <summary>
    /// Flag queries for a series channel return their answer as int and take no pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsSeriesChannelISDS(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsSeriesChannelMultiChannel(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsSeriesChannelLinearisation(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetSeriesChannelIndRate(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// Unlike the series getters, this setter receives an explicit Int16 length with the byte
    /// buffer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetSeriesNames(Int16 DevIdx,
                               byte *pBuf, Int16 len);

    /// <summary>
    /// Format strings go in as 16-bit Char pointers; a pinned managed string can be passed
    /// directly.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetFormatMwfDirectory(Char * Format);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetFormatMwfFileName(Char * Format);

    /// <summary>
    /// The target file name is a Char pointer, so a managed path string can be pinned with fixed
    /// and passed.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SeriesToMwf(Int16 DevIdx,
                               Int16 MemIdx,
                               Char *FileName);

    /// <summary>
    /// MemIdx here is a pointer to a list of Int16 indices with no count parameter, unlike the
    /// single-index SeriesToMwf above.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_MultiSeriesToMwf(Int16 DevIdx,
                               Int16 * MemIdx,
                               Char *FileName);

    /// <summary>
    /// Same as SeriesToMwf plus an Int16 Flag between the index and the file name; the argument
    /// order matters because MemIdx and Flag have the same type.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SeriesToMwfAndDelete(Int16 DevIdx,
                               Int16 MemIdx,
                               Int16 Flag,
                               Char *FileName);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_MultiSeriesToMwfAndDelete(Int16 DevIdx,
                               Int16 *MemIdx,
                               Int16 Flag,
                               Char *FileName);

    /// <summary>
    /// Takes no device index and writes two float progress values through pointers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesToMwfStatus(float *FileStatus,
                               float *RecStatus);

    /// <summary>
    /// The mode argument is a single byte passed by value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CancelSeriesToMWF(byte mode);

    /// <summary>
    /// Writes int entries into the caller's buffer with no count parameter.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetTransferErrorList(int *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSDToRamStatus(float *LoadStatus);

    /// <summary>
    /// Sends anzahl bytes from buf; the Int16 count caps one call at 32767 bytes.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_Write(Int16 DevIdx,
                               byte *buf, Int16 anzahl);

    /// <summary>
    /// Like HT_DeviceLib_Write but with a separate command byte placed before the buffer argument.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_WriteEx(Int16 DevIdx,
                               byte Commandbyte,
                               byte *buf, Int16 anzahl);

    /// <summary>
    /// bytes is an out pointer for the count received and Max is the buffer capacity, so buf must
    /// be at least Max bytes long.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_Read(Int16 DevIdx,
                               byte *buf, Int16 *bytes, Int16 Max);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_Release();

    /// <summary>
    /// Returns void, so this is the one buffer operation here that reports no status; len is an
    /// Int16, which limits one copy to 32767 bytes.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern void HT_DeviceLib_MemCopy(byte *pDestination,
                               byte *pSource, Int16 len);

    /// <summary>
    /// Returns the code page as Int32; the byte-buffer text getters do not say how their bytes are
    /// encoded.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern Int32 HT_DeviceLib_GetSeriesCodePage(Int16 DevIdx,
                               Int16 MemIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceCompany(Int16 DevIdx, byte *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSeriesName(Int16 DevIdx, Int16 MemIdx, byte *p);

    /// <summary>
    /// The mask comes back through a uint pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetPatrickSeriesMask(Int16 DevIdx,
                               uint *p);

    /// <summary>
    /// StartRecord is a uint, but NumberRecords is a ushort, so one call covers at most 65535
    /// records.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_TransferPatrickSeries(Int16 DevIdx,
                               Int16 MemIdx,
                               uint StartRecord, ushort NumberRecords);

    /// <summary>
    /// A pointer to PATRICK_HISTORY_DATA is only legal in C# if that struct is an unmanaged type,
    /// one with no reference-type fields.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetPatrickRecord(PATRICK_HISTORY_DATA *p);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StopTransferPatrickRecord();

    /// <summary>
    /// Serial number is read through a uint pointer, while HT_DeviceLib_SetDevSerialNumber takes a
    /// signed Int32.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetPatrickSerialNumber(Int16 DevIdx,
                               Int16 MemIdx,
                               uint *pNumber);

    /// <summary>
    /// Both conversions take their counts by value and return an int directly, with no device
    /// index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ParticleCount2SAE(uint anzahl, ushort Size);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ParticleCount2ISO(uint anzahl);

    /// <summary>
    /// Flag is passed together with DevIdx, before the separate start call, which takes only the
    /// device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_PrepareStartMemory(Int16 DevIdx, Int16 Flag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StartMemory(Int16 DevIdx);

    /// <summary>
    /// The AllDevices variants take no arguments at all, as their single-device counterparts take
    /// only DevIdx.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StartMemoryAllDevices();

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StopMemory(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StopMemoryAllDevices();

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_TriggerMemory(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_TriggerMemoryAllDevices();

    /// <summary>
    /// Mode and Status are written through two Int16 pointers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemoryStatus(Int16 DevIdx,
                               Int16 *Mode,
                               Int16 *Status);

    /// <summary>
    /// Same two out pointers as the per-device status call, but with no device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemoryStatusAllDevices(Int16 *Mode,
                               Int16 *Status);

    /// <summary>
    /// Takes only a file name, with no device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_TransferMemory(Char *FileName);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CancelTransferMemory();

    /// <summary>
    /// MemIdx is an unsigned ushort here, while the series calls take an Int16 MemIdx; a value
    /// above 32767 fits only in this one.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_DeleteMemory(Int16 DevIdx,
                               Int16 Mode,
                               ushort MemIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_DeleteMemoryAllDevices();

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryStartedIndex(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMaxValuesPerRecording(Int16 DevIdx);

    /// <summary>
    /// No arguments; the result comes back as int.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_Is_Function_Active();

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_DoubleCmd();

    /// <summary>
    /// PWM filter queries and the setter below take device and channel index, and the setter adds
    /// an Int16 Flag.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfChannelSupportPWMFilter(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsChannelPWMFilter(Int16 DevIdx,Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelPWMFilter(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Flag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfFilterSettingViaChannelParameter(Int16 DevIdx);

    /// <summary>
    /// The variable list is written as bytes, while the neighbouring supported-signal and
    /// calculation lists are Int16 arrays.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelSupportedVariable(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *pListe);

    /// <summary>
    /// Fills an Int16 list with no length argument, so the caller must allocate enough entries.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelSupportedSignal(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 *pListe);

    /// <summary>
    /// Adds a calculation selector Calc before the list pointer, so the list depends on that value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelSupportedSignalBySelectedCalculation(Int16 DevIdx,
                               Int16 ChnIdx, Int16 Calc,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelSupportedCalculation(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelSupportedDioOutMode(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelSupportedAnaOutMode(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 *pListe);

    /// <summary>
    /// The CAN format and calculation lists use the same Int16-list pattern as the channel lists
    /// above.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetCanSupportedFormat(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetCanSupportedCalculation(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsSupportSetChannelIdDontCare(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsSupportSetChannelCanOpen(Int16 DevIdx);

    /// <summary>
    /// The mask goes through a ulong pointer, 64 bits wide like the other channel masks.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_ISDSRefresh(Int16 DevIdx,
                               ulong *pMask);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ResetCounter(Int16 DevIdx,Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelSupportedNumberOfLinTable(Int16 DevIdx);

    /// <summary>
    /// A bool parameter without MarshalAs is marshalled as a four-byte Win32 BOOL.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_TestParameterAfterEverySetParameter(Int16 DevIdx,
                               bool Flag);

    /// <summary>
    /// This bool return has no MarshalAs I1 attribute, unlike HT_DeviceLib_IsNewOnlineRecord and
    /// the IfSupportCommand imports, so it is read as a four-byte BOOL.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern bool HT_DeviceLib_IfDeviceSupportsCommand_PKCI(Int16 DevIdx);

    /// <summary>
    /// Channel-kind queries return int and need no pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsCANChannel(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsDIOOutChannel(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsAAChannel(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// Maps a channel index to an output index through the int return value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDioOutIndex(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetAnaOutIndex(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// Read and WriteChannelParameter take the same DevIdx and ChnIdx pair as the per-field Get and
    /// Set calls that follow, but carry no value of their own.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ReadChannelParameter(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_WriteChannelParameter(Int16 DevIdx,Int16 ChnIdx);

    /// <summary>
    /// Fills a caller byte buffer with no length argument.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_BuildChannelStructForInstrument(
                               Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *p);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetLastChannelIndex(Int16 DevIdx);

    /// <summary>
    /// The answer buffer rBuf is read by the native side, so it must hold the received bytes before
    /// the call.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PKR(Int16 DevIdx,
                               byte *rBuf,
                               Int16 ChnIdx);

    /// <summary>
    /// Adds TabIdx after ChnIdx; the two Int16 indices are easy to swap without any compiler error.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PLR(Int16 DevIdx,
                               byte *rBuf,
                               Int16 ChnIdx, Int16 TabIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeDIOChannel(Int16 DevIdx,
                               byte *rBuf,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeCANChannel(Int16 DevIdx,
                               byte *rBuf,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAAChannel(Int16 DevIdx,
                               byte *rBuf,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsChannelISDS(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelType(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// The channel getters return text as bytes while the matching setters take 16-bit chars, so
    /// read and write use different encodings on the managed side.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelNetworkVariable(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *pVar);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelVariable(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *pVar);

    /// <summary>
    /// The lowercase char here is the same type as Char; both parameters are pinned 16-bit strings.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelVariable(Int16 DevIdx,
                               Int16 ChnIdx,
                               char *pVar, char *pUnit);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelUnit(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *pUnit);

    /// <summary>
    /// Setter takes a Char pointer while HT_DeviceLib_GetChannelUnit above fills a byte buffer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelUnit(Int16 DevIdx,
                               Int16 ChnIdx,
                               Char *pUnit);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelName(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *pName);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelName(Int16 DevIdx,
                               Int16 ChnIdx,
                               char *pName);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelSignal(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// Signal is passed by value as Int16; the getter returns it as int.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelSignal(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Signal);

    /// <summary>
    /// Calibration values are a float array written through Value, with no count given.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCalvalues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *Value);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelCalvalues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pVal);

    /// <summary>
    /// The getter writes the zero point through a pointer, while the setter that follows takes the
    /// float by value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelZeroPoint(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *ZeroPoint);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelZeroPoint(Int16 DevIdx,
                               Int16 ChnIdx,
                               float ZeroPoint);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelActLintabName(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *pName);

    /// <summary>
    /// Selects the active table by name, whereas HT_DeviceLib_SetChannelSelectedLintab selects it
    /// by index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelActLintabName(Int16 DevIdx,
                               Int16 ChnIdx,
                               char *pName);

    /// <summary>
    /// Named linearisation tables are addressed by TabIdx, placed between ChnIdx and the name
    /// pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelLintabName(Int16 DevIdx,
                               Int16 ChnIdx, Int16 TabIdx,
                               byte *pName);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelLintabName(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 TabIdx,
                               char *pName);

    /// <summary>
    /// pRef and pAct are parallel float arrays; both must be pinned and have room for the same
    /// number of points.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelLintabValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 TabIdx,
                               float *pRef, float *pAct);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelLintabValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 TabIdx,
                               float *pRef, float *pAct);

    /// <summary>
    /// Works on the active table without a TabIdx, unlike the indexed variants above.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelActLintabValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pRef, float *pAct);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelActLintabValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pRef, float *pAct);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelSelectedLintab(
                               Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// LintabIdx is passed by value as Int16.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelSelectedLintab(
                               Int16 DevIdx,
                               Int16 ChnIdx, Int16 LintabIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCalculation(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// CalcMethod is an Int16 passed by value; the supported values come from
    /// HT_DeviceLib_GetChannelSupportedCalculation.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCalculation(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 CalcMethod);

    /// <summary>
    /// Level comes back through a float pointer, while the setter takes it by value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCalcLevel(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *Level);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCalcLevel(Int16 DevIdx,
                               Int16 ChnIdx,
                               float Level);

    /// <summary>
    /// The timeout is read through an Int16 pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCalcTimeOut(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 *TimeOut);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCalcTimeOut(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 TimeOut);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCalcFormula(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *pFormula);

    /// <summary>
    /// Formula text goes in as 16-bit chars, but HT_DeviceLib_GetChannelCalcFormula returns it as
    /// bytes.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelCalcFormula(Int16 DevIdx,
                               Int16 ChnIdx,
                               Char *pFormula);

    /// <summary>
    /// RefIdx selects which reference slot is read; the setter adds the channel as a fourth
    /// argument.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCalcRefChannel(Int16 DevIdx,Int16 ChnIdx, Int16 RefIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCalcRefChannel(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 RefIdx,
                               Int16 RefChannel);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanSpec(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanSpec(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 CanSpec);

    /// <summary>
    /// CAN bus number is read and written per channel as an Int16.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanBusNumber(Int16 DevIdx,Int16 ChnIdx);

    [System.Runtime.InteropServices.DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanBusNumber(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 CanBusNumber);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanTimeout(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanTimeout(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 TimeOut);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanIdentifier(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// The identifier is set as a uint but read back through an int return, so a value with bit 31
    /// set comes back negative; for example 0x80000000 reads as -2147483648 until it is cast back
    /// to uint.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanIdentifier(Int16 DevIdx,
                               Int16 ChnIdx,
                               uint CanID);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanFormat(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanFormat(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Format);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanDataOffset(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanDataOffset(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Offset);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanDataSize(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanDataSize(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Size);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanDataOrder(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanDataOrder(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 CanOrder);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanFilter(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanFilter(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Filter);

    /// <summary>
    /// The getter writes one byte through Command, but the setter below takes an Int16.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCanCommandByte(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *Command);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanCommandByte(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Command);

    /// <summary>
    /// The index word is read through a ushort pointer and written by value as ushort.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCanIndexWord(Int16 DevIdx,
                               Int16 ChnIdx,
                               ushort *Index);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanIndexWord(Int16 DevIdx,
                               Int16 ChnIdx,
                               ushort IndexWord);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanCalculation(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanCalculation(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 CanCalc);

    /// <summary>
    /// CAN values are an int array read and written through pointers with no count parameter.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCanCanvalues(Int16 DevIdx,
                               Int16 ChnIdx,
                               int *CanVal);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelCanCanvalues(Int16 DevIdx,
                               Int16 ChnIdx,
                               int *CanVal);

    /// <summary>
    /// Measured values are the float counterpart to the int CAN values above.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCanMeasvalues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *MeasVal);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelCanMeasvalues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *MeasVal);

    /// <summary>
    /// Integer offset form; the Float variants below handle the same offset as a float.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCanCalcOffset(Int16 DevIdx,
                               Int16 ChnIdx,
                               int *Offset);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanCalcOffset(Int16 DevIdx,
                               Int16 ChnIdx,
                               int Offset);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCanCalcOffsetFloat(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *Offset);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanCalcOffsetFloat(Int16 DevIdx,
                               Int16 ChnIdx,
                               float Offset);

    /// <summary>
    /// Factor comes back through a float pointer and is set by value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCanCalcFactor(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *CanFactor);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanCalcFactor(Int16 DevIdx,
                               Int16 ChnIdx,
                               float CanFactor);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanValueType(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanValueType(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Type);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelCanPDODecimal(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanPDODecimal(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Decimal);

    /// <summary>
    /// The don't-care flag is read as an int and set with an Int16 Flag.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsChannelCanIdDontCare(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanIdDontCare(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Flag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsChannelCanOpen(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanOpen(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Flag);

    /// <summary>
    /// DIO output settings follow the same Get/Set pairing by device and channel index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelDioOutMode(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelDioOutMode(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Mode);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelDioOutChannel(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// LinkChnIdx names another channel of the same device.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelDioOutChannel(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 LinkChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelDioOutCondition(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelDioOutCondition(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Condition);

    /// <summary>
    /// The condition value is read through a float pointer and set by value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelDioOutCondValue(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *Value);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelDioOutCondValue(Int16 DevIdx,
                               Int16 ChnIdx,
                               float Value);

    /// <summary>
    /// Analog output settings follow the same Get/Set pairing by device and channel index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelAnaOutState(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelAnaOutState(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 State);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelAnaOutSignalSource(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelAnaOutSignalSource(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Source);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelAnaOutRefChannel(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// RefChn is an unsigned ushort in the setter, while the getter returns int.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelAnaOutRefChannel(Int16 DevIdx,
                               Int16 ChnIdx,
                               ushort RefChn);

    /// <summary>
    /// Reference values travel as a float array, in both directions through pointers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelAnaOutRefValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pRefVal);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelAnaOutRefValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pRefVal);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelAnaOutStartStopValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pValues);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelAnaOutStartStopValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pValues);

    /// <summary>
    /// Time values are an int array, unlike the float arrays of the neighbouring analog output
    /// calls.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelAnaOutTimeValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               int *pTime);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetChannelAnaOutTimeValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               int *pTime);

    /// <summary>
    /// The number of cycles is set as an Int16, so at most 32767 fits.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelAnaOutNumberCycles(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelAnaOutNumberCycles(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Number);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetChannelAnaOutFlags(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelAnaOutFlags(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Flags);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_AnalyzeLinTable(Int16 DevIdx);

    /// <summary>
    /// kz is a bool without MarshalAs, so it crosses as a four-byte BOOL; the same holds for the
    /// other struct getters below.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetLinearisationStruct(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 TabIdx,
                               byte *p,
                               bool kz);

    /// <summary>
    /// Fills a byte buffer with the CAN channel structure; no size is passed.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetCanChannelStruct(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *p,
                               bool kz);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDioChannelStruct(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *p,
                               bool kz);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetAAChannelStruct(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *p,
                               bool kz);

    /// <summary>
    /// Returns a CAN index for a channel as int.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetCanIdx(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// Display capability lists follow the Int16-list pattern with no length argument.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDisplaySupportedRaten(Int16 DevIdx,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDisplaySupportedPresentations(Int16 DevIdx,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDisplaySupportedContrasts(Int16 DevIdx,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDisplaySupportedSymbols(Int16 DevIdx,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDisplaySupportedColors(Int16 DevIdx,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDisplaySupportedPanels(Int16 DevIdx,
                               Int16 *pListe);

    /// <summary>
    /// Capability flags come back as int values, with no pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDisplaySupportPanels(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDisplaySupportMaxListElementsPerPage(Int16 DevIdx);

    /// <summary>
    /// Fills an Int16 list of page sizes after HT_DeviceLib_IfDisplaySupportMaxListElementsPerPage
    /// reports support.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDisplaySupportedMaxListElementsPerPage(Int16 DevIdx, Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDisplaySupportSetPosition(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDisplaySupportRotation(Int16 DevIdx);

    /// <summary>
    /// Display parameters follow the same shape as the channel ones: Read and Write by device
    /// index, plus a Build step and an Analyze step on byte buffers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ReadDisplayParameter(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_BuildDisplayStructForInstrument(Int16 DevIdx, byte *p);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_WriteDisplayParameter(Int16 DevIdx);

    /// <summary>
    /// rBuf must already contain the device's answer bytes when this is called.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PAR(Int16 DevIdx,
                               byte *rBuf);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_RefreshDisplay(Int16 DevIdx);

    /// <summary>
    /// The displayed channels are read as a 64-bit mask through a pointer and set by value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDisplayChannels(Int16 DevIdx,
                               ulong *Maske);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayChannels(Int16 DevIdx,
                               ulong Maske);

    /// <summary>
    /// The X channel is a single channel index, not a mask.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayXChannel(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayXChannel(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayPanelsPerPage(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayPanelsPerPage(Int16 DevIdx,
                               Int16 Number);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayListElementsPerPage(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayListElementsPerPage(Int16 DevIdx, Int16 Number);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayRate(Int16 DevIdx);

    /// <summary>
    /// Rate is an Int16 code or value; the supported entries come from
    /// HT_DeviceLib_GetDisplaySupportedRaten.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayRate(
						   Int16 DevIdx,
                           Int16 Rate);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayContrast(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayContrast(
                           Int16 DevIdx,
                           Int16 Contrast);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayPresentation(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayPresentation(
                           Int16 DevIdx,
                           Int16 Mode);

    /// <summary>
    /// Scaling is a float array per channel, read and written through pointers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDisplayScaling(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pScal);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetDisplayScaling(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pScal);

    /// <summary>
    /// The symbol and color flags pair with the per-channel symbol and color setters below.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDisplayUsesSymbols(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayUseSymbols(
                           Int16 DevIdx,
                           Int16 Flag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDisplayUsesColors(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayUseColors(
                           Int16 DevIdx,
                           Int16 Flag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayChannelSymbol(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayChannelSymbol(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Symbol);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayChannelColor(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayChannelColor(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Color);

    /// <summary>
    /// The position mode is device-wide, while HT_DeviceLib_SetDisplayChannelPosition works per
    /// channel.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayPositionMode(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayPositionMode(
                           Int16 DevIdx,
                           Int16 Mode);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayChannelPosition(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayChannelPosition(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Position);

    /// <summary>
    /// Rotation is read as int and set with an Int16 Flag.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDisplayRotation(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDisplayRotation(
                           Int16 DevIdx,
                           Int16 Flag);

    /// <summary>
    /// Memory capability queries take only the device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfMemorySupportIndRaten(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemorySupportedNumberIndRaten(Int16 DevIdx);

    /// <summary>
    /// Fills the pretrigger list through an Int16 pointer with no length.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemorySupportedPretrigger(
						Int16 DevIdx,
                           Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemorySupportedNumberTrigger(
                           Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemorySupportedTriggerMode(
                           Int16 DevIdx,
                           Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemorySupportedTriggerCondition(
                           Int16 DevIdx,
                           Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemorySupportedTriggerLink(
                           Int16 DevIdx,
                           Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryScanrateMinimum(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemorySupportedMode(Int16 DevIdx,
                               Int16 *pListe);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfMemorySupportCycleDelay(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfMemorySupportScanRateList(Int16 DevIdx);

    /// <summary>
    /// Scan rates come back as a uint list, wider than the Int16 lists elsewhere.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemorySupportedScanRates(Int16 DevIdx,
                               uint *pListe);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfMemorySupportTimeList(Int16 DevIdx);

    /// <summary>
    /// Times come back as a uint list, in the same way as the scan-rate list.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemorySupportedTimes(Int16 DevIdx,
                               uint *pListe);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfMemorySupportIndRateFactorList(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemorySupportedIndRateFactors(Int16 DevIdx,
                               uint *pListe);

    /// <summary>
    /// Memory parameters use the same Build, Read, Write and Analyze shape as display and channel
    /// parameters.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_BuildMemoryStructForInstrument(Int16 DevIdx, byte *p);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ReadMemoryParameter(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_WriteMemoryParameter(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PSR(Int16 DevIdx,
                               byte *Msg);

    /// <summary>
    /// The memory channel mask is 64 bits, read through a pointer and set by value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemoryChannels(Int16 DevIdx,
                               ulong *Maske);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryChannels(Int16 DevIdx,
                               ulong Maske);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryChannelIndRateFactor(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// The factor is written as Int32 and read back through the int return value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryChannelIndRateFactor(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int32 Factor);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryTime(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryTime(Int16 DevIdx, Int32 Time);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryScanRate(Int16 DevIdx);

    /// <summary>
    /// The scan rate is an Int32 here, while the Rate2 factor below is a ushort.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryScanRate(Int16 DevIdx, Int32 Rate);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryScanRate2Factor(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryScanRate2Factor(Int16 DevIdx, ushort Factor);

    /// <summary>
    /// A second 64-bit mask selects channels for the second rate.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemoryChannelsRate2(Int16 DevIdx,
                               ulong *Maske);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryChannelsRate2(Int16 DevIdx,
                               ulong Maske);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryTriggerLink(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryTriggerLink(Int16 DevIdx,
                               Int16 Link);

    /// <summary>
    /// Pretrigger is set as Int16; the allowed values come from
    /// HT_DeviceLib_GetMemorySupportedPretrigger.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryPretrigger(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryPretrigger(Int16 DevIdx,
                               Int16 Pretrigger);

    /// <summary>
    /// Trigger settings take TrigIdx right after DevIdx; both are Int16, so swapping them compiles
    /// without any error.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryTriggerMode(Int16 DevIdx,
                               Int16 TrigIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryTriggerMode(Int16 DevIdx,
                               Int16 TrigIdx,
                               Int16 Mode);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryTriggerChannel(Int16 DevIdx,
                               Int16 TrigIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryTriggerChannel(Int16 DevIdx,
                               Int16 TrigIdx,
                               Int16 ChannelIndex);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryTriggerCondition(Int16 DevIdx,
                               Int16 TrigIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryTriggerCondition(Int16 DevIdx,
                               Int16 TrigIdx,
                               Int16 Condition);

    /// <summary>
    /// The trigger value is read through a float pointer and set by value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemoryTriggerValue(Int16 DevIdx,
                               Int16 TrigIdx,
                               float *pVal);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryTriggerValue(Int16 DevIdx,
                               Int16 TrigIdx,
                               float Value);

    /// <summary>
    /// The date parts arrive in the order Day, Month, Year, Hour, Minute, and all are ushort, so a
    /// year passed in the day slot compiles silently.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemoryTriggerTime(Int16 DevIdx,
                               Int16 TrigIdx, ushort *Day,
                               ushort *Month,
                               ushort *Year,
                               ushort *Hour,
                               ushort *Minute);

    /// <summary>
    /// The setter uses the same Day, Month, Year, Hour, Minute order as the getter.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryTriggerTime(Int16 DevIdx,
                               Int16 TrigIdx, ushort Day,
                               ushort Month,
                               ushort Year,
                               ushort Hour,
                               ushort Minute);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryMode(Int16 DevIdx);

    /// <summary>
    /// The mode is an unsigned ushort in the setter, but the getter returns int.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryMode(Int16 DevIdx, ushort Mode);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetMemoryCycleDelay(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetMemoryCycleDelay(Int16 DevIdx, ushort Delay);

    /// <summary>
    /// The note and file name come back as bytes into caller buffers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemoryNote(Int16 DevIdx,
                                byte *pNote);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMemoryFilename(Int16 DevIdx,
                                byte *Filename);

    /// <summary>
    /// Six 64-bit masks, one for each of MAX_DEVICES slots, all passed by value; bits must be set
    /// with 1UL &lt;&lt; n as in StartOnlineMode.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StartMeasuring(ulong Mask1, ulong Mask2, ulong Mask3,
                                ulong Mask4, ulong Mask5, ulong Mask6);

    /// <summary>
    /// Returns a ulong directly, the one device-level getter here that returns a mask without a
    /// pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern ulong HT_DeviceLib_GetMeasuringChannelMask(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SuspendMeasuring();

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ResetMeasurements();

    /// <summary>
    /// kz is a bool without MarshalAs, so it is marshalled as a four-byte BOOL.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ResumeMeasuring(
                           bool kz);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StopMeasuring();

    /// <summary>
    /// Values and status go into two parallel caller buffers; TimeOut is a ushort, so at most
    /// 65535.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMeasurements(float *Buffer,
                               Int16 *Status,
                               ushort TimeOut);

    /// <summary>
    /// MaxRecords is the bound passed in with the buffer pair.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMeasurementsAsAverageValues(float *Buffer,
                          Int16 *Status,
                           Int16 MaxRecords);

    /// <summary>
    /// Four buffers, minimum values and status and maximum values and status, must all be pinned
    /// for the call.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetMinMaxOfMeasurements(float *MinBuffer,
                               Int16 *MinStatus,
                               float *MaxBuffer,
                               Int16 *MaxStatus);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ResetMinMaxOfMeasurements();

    /// <summary>
    /// Same six-mask layout as StartMeasuring, with value and status buffers in front.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetSingleValues(float *Buffer,
                               Int16 *Status,
                               ulong Mask1,
                               ulong Mask2,
                               ulong Mask3,
                               ulong Mask4,
                               ulong Mask5,
                               ulong Mask6);

    /// <summary>
    /// Number is an unsigned ushort, unlike the Int16 device indices used everywhere else.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetNumberInstruments(ushort Number);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceSupportedLanguages(Int16 DevIdx,Int16* pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceSupportedAD_HW_Filter(Int16 DevIdx,Int16* pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceChannelSupportedAD_HW_Filter(Int16 DevIdx,Int16 ChnIdx,Int16* pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceSupportedAD_SW_Filter(Int16 DevIdx,Int16 ChnIdx,Int16* pListe);

    /// <summary>
    /// Returns a float directly, not an int status.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern float HT_DeviceLib_GetChannelAD_SW_FilterConstant(Int16 DevIdx,Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceSupportedFRQ_Min_Filter(Int16 DevIdx,Int16* pListe);
    /// <summary>
    /// The minimum gate time is written through a float pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceFRQ_MinGateTime(Int16 DevIdx,float *MinGateTime);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceFRQ_MaxGateTimeFactor(Int16 DevIdx);

    /// <summary>
    /// Supported CAN and RS232 baud rates come back as Int16 lists.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceSupportedCanBaudrates(Int16 DevIdx,Int16* pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceSupportedRS232Baudrates(Int16 DevIdx,Int16* pListe);

    /// <summary>
    /// Device support flags return int and take only the device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportAD_HW_Filter(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupport_SW_Filter(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportLan(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportsDHCP(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportCanPower(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportStartCanOpen(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportLogger(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportPrinterSetting(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceSupportedPrinterControl(Int16 DevIdx,Int16* pListe);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceSupportedPrinterTypes(Int16 DevIdx,Int16* pListe);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportHydrorunAuto(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportBlackboxMode(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportManualLinearisation(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportDxDtParameter(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportCan(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceSupportedCanBusNumber(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportsCanBusTermination(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfFilterSettingViaDeviceParameter(Int16 DevIdx);

    /// <summary>
    /// Device parameters use the Read, Write and Analyze pattern; the Analyze calls for the Z,
    /// PGER, PGR and PGXR answers each take a received byte buffer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ReadDeviceParameter(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_WriteDeviceParameter(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_Z(Int16 DevIdx,
                               byte *rBuf);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PGER(Int16 DevIdx,
                               byte *rBuf);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PGR(Int16 DevIdx,
                               byte *rBuf);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_AnalyzeAnswerOnCommand_PGXR(Int16 DevIdx,
                               byte *rBuf);

    /// <summary>
    /// Takes no arguments, unlike HT_DeviceLib_WriteDeviceDateAndTime, which takes a device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_WriteAllDevicesDateAndTime();

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_WriteDeviceDateAndTime(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceLanguage(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceLanguage(Int16 DevIdx,
                               Int16 Language);

    /// <summary>
    /// Returns a code page as int; the byte-buffer getters do not apply it themselves.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceCodePage(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceISDSFlag(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceISDSFlag(Int16 DevIdx,
                               Int16 Flag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceISDSUnit(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceISDSUnit(Int16 DevIdx,
                               Int16 Unit);

    /// <summary>
    /// The filter mode is device-wide, while the AD filter getters below add a channel index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceAD_HW_FilterMode(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceAD_HW_FilterMode(Int16 DevIdx,
                               Int16 Mode);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceAD_HW_Filter(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceAD_HW_Filter(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Mode);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceAD_SW_Filter(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceAD_SW_Filter(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Filter);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceFRQ_MinFilter(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// Frequency is an Int16, so at most 32767.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceFRQ_MinFilter(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Frequency);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceFRQ_GateTime(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceFRQ_GateTime(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Factor);

    /// <summary>
    /// CAN flags are addressed per bus through BusIdx.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceCanFlag(Int16 DevIdx,
                               Int16 BusIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceCanFlag(Int16 DevIdx, Int16 BusIdx, Int16 Flag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceCanPowerFlag(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceCanPowerFlag(Int16 DevIdx, Int16 Flag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceDHCPModeFlag(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceDHCPModeFlag(Int16 DevIdx, Int16 Flag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceCanBusTerminationFlag(Int16 DevIdx,
                               Int16 BusIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceCanBusTerminationFlag(Int16 DevIdx,
                               Int16 Busidx,
                               Int16 Flag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceCanBaudrate(Int16 DevIdx,
                               Int16 BusIdx);
    
    /// <summary>
    /// Baudrate is an Int16, which cannot hold a rate such as 125000 or 500000; whatever is passed
    /// must fit in the range -32768 to 32767.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceCanBaudrate(Int16 DevIdx,
                               Int16 BusIdx,
                               Int16 Baudrate);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceRS232Baudrate(Int16 DevIdx);

    /// <summary>
    /// Also an Int16, so a rate like 115200 cannot be passed as a plain number.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceRS232Baudrate(Int16 DevIdx,
                               Int16 Baudrate);

    /// <summary>
    /// The company name is read as bytes and set as 16-bit chars.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceCompanyName(Int16 DevIdx,
                               byte *Company);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetDeviceCompanyName(Int16 DevIdx,
                               Char *Company);

    /// <summary>
    /// Printer settings use Int16 codes, and their allowed lists come from the
    /// GetDeviceSupportedPrinter calls.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDevicePrinterControl(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDevicePrinterControl(Int16 DevIdx,
                               Int16 PrinterControl);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDevicePrinterType(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDevicePrinterType(Int16 DevIdx,
                               Int16 PrinterType);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDevicePaperFormat(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDevicePaperFormat(Int16 DevIdx,
                               Int16 Format);

    /// <summary>
    /// The address is read through an int return but set as a uint; the same applies to the gateway
    /// and subnet calls, so readings with bit 31 set come back negative until cast to uint.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceTcpAddress(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceTcpAddress(Int16 DevIdx,
                               uint Addr);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceGatewayAddress(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceGatewayAddress(Int16 DevIdx,
                               uint Addr);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceSubnetMask(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceSubnetMask(Int16 DevIdx,
                               uint SubnetMask);

    /// <summary>
    /// The password is read as bytes and set as 16-bit chars.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceTcpPassword(Int16 DevIdx,
                               byte*Password);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetDeviceTcpPassword(Int16 DevIdx,
                               Char *Password);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceTcpStationName(Int16 DevIdx,
                               byte *Name);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetDeviceTcpStationName(Int16 DevIdx,
                               Char *Name);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceBlackboxMode(Int16 DevIdx, Int16 Mode);

    /// <summary>
    /// Adds an Int16 keyboard-block flag to the plain blackbox call.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceBlackboxModeExt(Int16 DevIdx, Int16 Mode,
                       Int16 kzFlagBlockKeyboard);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceMode(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceLoggerMode(Int16 DevIdx, Int16 Mode);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceLoggerMode(Int16 DevIdx);

    /// <summary>
    /// Takes only the device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_FormatDeviceMemoryCard(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_MountVolume(Int16 DevIdx, Int16 VolIdx);

    /// <summary>
    /// ReadOnlyFlag is a bool without MarshalAs and is passed as a four-byte BOOL.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ExposeVolume(Int16 DevIdx, Int16 VolIdx, bool ReadOnlyFlag);

    /// <summary>
    /// The IP address is passed here as a byte pointer, unlike the uint of
    /// HT_DeviceLib_SetDeviceTcpAddress.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_DeviceStartLAN(Int16 DevIdx, byte *IPAdress);

    /// <summary>
    /// BusIdx picks which CAN bus is started.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_DeviceStartCanOpen(Int16 DevIdx, Int16 BusIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceHYDROrunMode(Int16 DevIdx, Int16 Mode);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceHYDROrunMode(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int
        HT_DeviceLib_IfDeviceSupportBlockFunctions(Int16 DevIdx);

    /// <summary>
    /// Supported and blocked functions are bit masks read through a uint pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceSupportedBlockFunctions(Int16 DevIdx,
                               uint *Mask);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceBlockedFunctions(Int16 DevIdx,
                               uint *Mask);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceBlockedFunctionPassword(Int16 DevIdx,
                               byte *pPassword);

    /// <summary>
    /// Takes old and new passwords as 16-bit char pointers together with the uint mask.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetDeviceBlockedFunctions(Int16 DevIdx,
                               Char *OldPassword,
                               Char *NewPassword,
                               uint Mask);

    /// <summary>
    /// Project calls take a PrjIdx after the device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetProjectSupportedNumber(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ReadProjectParameter(Int16 DevIdx,
                               Int16 PrjIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_WriteProjectParameter(Int16 DevIdx,Int16 PrjIdx);

    /// <summary>
    /// The name is read as bytes and set as 16-bit chars.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetProjectName(Int16 DevIdx,
                               Int16 PrjIdx,
                               byte *Name);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetProjectName(Int16 DevIdx,
                               Int16 PrjIdx, Char *Name);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_LoadProject(Int16 DevIdx,Int16 PrjIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetInternalStructureFromProject(
                               Int16 DevIdx,
                               Int16 PrjIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SaveProject(Int16 DevIdx,Int16 PrjIdx);

    /// <summary>
    /// Enter takes a project index, but Leave takes only the device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_EnterVirtualProjectMode(Int16 DevIdx,
                               Int16 PrjIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_LeaveVirtualProjectMode(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_RenameProject(Int16 DevIdx,
                               Int16 PrjIdx,
                               Char *Name);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_DeleteProject(Int16 DevIdx,
                               Int16 PrjIdx);

    /// <summary>
    /// The file name is a Char pointer; a pinned managed path string fits directly.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SaveProjectAsFile(Int16 DevIdx,
                               Int16 PrjIdx,
                               Char *Name);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_LoadProjectFromFile(Int16 DevIdx,
                               Int16 PrjIdx,
                               Char *Name);

    /// <summary>
    /// The firmware-file queries take only a file name, no device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetFirmwareVersionFromFile(Char *FileName,
                               byte *Version);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetFirmwareBuildFromFile(Char *FileName,
                               byte *Build);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetFirmwareDeviceSubTypeFromFile(Char *FileName);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetFirmwareDeviceTypeFromFile(Char *FileName);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetFirmwareHardwareVersionFromFile(Char *FileName);

    /// <summary>
    /// Writes the version text as bytes.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetBootloaderVersionInInstrument(
                               Int16 DevIdx,
                               byte *Version);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetPreloadFileDirectory(Char *Directory);

    /// <summary>
    /// Flag is an Int16 passed after the pinned file name.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_StartFirmwareUpdate(Int16 DevIdx,
                               Char *FileName,
                               Int16 Flag);

    /// <summary>
    /// The port, file, device type and CPU number are passed only here; the start call below takes
    /// no arguments.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_PrepareFirmwareUpdateRS232(
                               Int16 Port,
                               Char *FileName,
                               ushort Devicetyp,
                               Int16 CPUnumber);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StartFirmwareUpdateRS232();

    /// <summary>
    /// Mode is an Int32 pointer and Status an Int16 pointer, so two differently typed locals are
    /// needed.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetFirmwareUpdateStatus(Int16 DevIdx,
                               Int32 *Mode,
                               Int16 *Status);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CancelFirmwareUpdate(Int16 DevIdx);

    /// <summary>
    /// ISDS data calls take device and channel index and return int.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_AskIsdsChannel(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ReadIsdsData(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_WriteIsdsData(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ResetIsdsData(Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// The serial number is read as bytes and set as 16-bit chars.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetIsdsSerialNumber(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *pSerialNumber);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetIsdsSerialNumber(Int16 DevIdx,
                               Int16 ChnIdx,
                               Char *pSerialNumber);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetIsdsVariable(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *pVar);

    /// <summary>
    /// The variable and unit are set together as two Char pointers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetIsdsVariable(Int16 DevIdx,
                               Int16 ChnIdx,
                               Char *pVar, Char *pUnit);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetIsdsUnit(Int16 DevIdx,
                               Int16 ChnIdx,
                               byte *pUnit);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetIsdsSignal(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetIsdsSignal(Int16 DevIdx,
                               Int16 ChnIdx, Int16 Signal);

    /// <summary>
    /// The measuring range is a float buffer read and written through pointers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetIsdsMeasuringRange(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *Value);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetIsdsMeasuringRange(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pVal);

    /// <summary>
    /// Calibration values are a float array in both directions.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetIsdsCalibrationValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *pCalVal);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetIsdsCalibrationValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               float *CalVal);

    /// <summary>
    /// The table count is read as int and set as Int16.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetIsdsNumberLintabs(Int16 DevIdx,
                               Int16 ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetIsdsNumberLintabs(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 Number);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetIsdsLintabName(Int16 DevIdx,
                               Int16 ChnIdx, Int16 TabIdx,
                               byte *pName);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetIsdsLintabName(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 TabIdx,
                               Char *pName);

    /// <summary>
    /// pRef and pAct are parallel float arrays addressed by TabIdx.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetIsdsLintabValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 TabIdx,
                               float *pRef, float *pAct);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetIsdsLintabValues(Int16 DevIdx,
                               Int16 ChnIdx,
                               Int16 TabIdx,
                               float *pRef, float *pAct);

    /// <summary>
    /// Type is a byte selector; the code comes back as bytes and is set as 16-bit chars.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetDeviceLicenseCode(Int16 DevIdx,
                               byte Type,
                               byte *pVar);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SetDeviceLicenseCode(Int16 DevIdx,
                               byte Type,
                               Char *pUnit);

    /// <summary>
    /// Fills a byte buffer with no length parameter.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetScreenBuffer(Int16 DevIdx,
                               byte *pBuffer);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetScreenBufferOld(Int16 DevIdx,
                               byte *pBuffer);

    /// <summary>
    /// KeyCode is an Int16 passed by value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SendKeycode(Int16 DevIdx,
                               Int16 KeyCode);

    /// <summary>
    /// Error codes come back as an Int32 list.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_ErrorGetListFromInstrument(Int16 DevIdx,
                               Int32 *pBuffer);

    /// <summary>
    /// Converts one Int32 error code into text written as bytes.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_ErrorGetAsStringFromInstrument(
                               Int16 DevIdx,
                               Int32 ErrorCode,
                               byte *pBuffer);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_ErrorDeleteInInstrumentList(Int16 DevIdx,
                               Int32 ErrorCode);

    /// <summary>
    /// Output text is written as bytes, but HT_DeviceLib_TimeToSecCounter reads 16-bit chars, so a
    /// result must be converted to a string before it can be fed back.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_SecCounterToTime(byte * Time, uint Counter);

    /// <summary>
    /// Returns the counter as a uint directly.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern uint HT_DeviceLib_TimeToSecCounter(Char * Time);

    /// <summary>
    /// A by-value Char uses the default ANSI char set, so MessageType crosses as a single byte,
    /// unlike the Char pointers elsewhere, which carry 16-bit units.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CanSetReceiveChannels(Int16 DevIdx,
                               uint Identifier,
                               Int16 CanSpec,
                               Char MessageType,
                               Int16 Chn1Idx,
                               Int16 Chn2Idx);

    /// <summary>
    /// Send and receive buffers are separate; bytes is an out pointer and DataLength gives the send
    /// length.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CanSendMessage(Int16 DevIdx,
                               uint Identifier,
                               Int16 CanSpec,
                               Int32 Timeout,
                               Int16 DataLength,
                               byte* pSendMsg,
                               byte* pReceiveMsg, Int16 *bytes);

    /// <summary>
    /// The file name is a Char pointer; NodeId and Flag are Int16 values in front of it.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CanActivateSendBlockOfMessages(Int16 DevIdx,
                               Int16 NodeId,
                               Int16 Flag,
                               Char *pFilename);

    /// <summary>
    /// The error list is an Int32 array with no device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CanGetSendBlockOfMessagesErrorList(Int32 *p);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CanGetSendBlockOfMessagesError(
                               Int32 *p,
                               Int16 MsgIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CanCancelSendBlockOfMessages(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CanGetRemainingTimeSendBlockOfMessages(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CanResumeSendBlockOfMessages(Int16 DevIdx);

    /// <summary>
    /// Message calls take DevIdx, and the indexed ones add an Int16 MsgIdx.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CanGetActualMessageNumber(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CanGetActualMessage(Int16 DevIdx,
                               byte *Msg);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CanGetMessageNumber(Int16 DevIdx,
                               Int16 MsgIdx);

    /// <summary>
    /// Writes the message into a caller byte buffer; the Command and Formatted variants have the
    /// same shape.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CanGetMessage(Int16 DevIdx,
                               Int16 MsgIdx,
                               byte *Msg);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CanGetMessageCommand(Int16 DevIdx,
                               Int16 MsgIdx,
                               byte *Cmd);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CanGetMessageFormatted(Int16 DevIdx,
                               Int16 MsgIdx,
                               byte *Msg);

    /// <summary>
    /// MarshalAs I1 reads a one-byte bool, as for the next two imports.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_Z(Int16 DevIdx);

    [System.Runtime.InteropServices.DllImport(HT_DEVICELIB)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGE(Int16 DevIdx);

    [System.Runtime.InteropServices.DllImport(HT_DEVICELIB)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IfSupportCommand_PGX(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportsSignalGenerator(Int16 DevIdx);

    /// <summary>
    /// Mask is a ushort, so it holds 16 bits.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StartSignalGenerator(Int16 DevIdx,
                               ushort Mask);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_StopSignalGenerator(Int16 DevIdx,
                               ushort Mask);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetSignalGeneratorStatus(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfChannelSwitchableBetweenADandFRQ(
                               Int16 DevIdx,
                               Int16 ChnIdx);

    /// <summary>
    /// The file name goes to the prepare call; HT_DeviceLib_PadTransfer takes only the device
    /// index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_PadPrepareTransfer(Int16 DevIdx, Char *pFileName);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_PadTransfer(Int16 DevIdx);

    /// <summary>
    /// Mode is read as Int32 and Status as Int16.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_PadGetTransferStatus(Int16 DevIdx,
                               Int32 *Mode,
                               Int16 *Status);

    /// <summary>
    /// Four Int32 out pointers, all of which must be valid for the call.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_PadGetMemoryConfiguration(Int16 DevIdx,
                               Int32 *TotalMemoryPadMB,
                               Int32 *FreeMemoryPadKB,
                               Int32 *TotalMemoryPadDataMB,
                               Int32 *TotalMemoryPaedDatabaseMB);

    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_PadGetMemoryRequirements(Int16 DevIdx,
                               Int32 *PadMemoryKB,
                               Int32 *DataMemoryKB,
                               Int32 *DatabaseMemoryB);

    /// <summary>
    /// Flag is a bool marshalled as a four-byte BOOL.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_PadSetPictureFastMode(Int16 DevIdx,
                               bool Flag);

    /// <summary>
    /// The actual and maximum month values come back through Int16 pointers.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CalibReminderRead(Int16 DevIdx,
                               Int16 *ActMonth,
                               Int16 *MaxMonth);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CalibReminderWrite(Int16 DevIdx, Int16 Month);

    /// <summary>
    /// Mode is read through a uint pointer.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_BasicCalibrationTimeRead(Int16 DevIdx,
                               uint *Mode);

    /// <summary>
    /// A trace is started on a given bus and stopped by device index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CanTraceStart(Int16 DevIdx,
                               Int16 BusIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CanTraceStop(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_CanTraceAskSize(Int16 DevIdx);

    /// <summary>
    /// Offset is a uint and Number a ushort, so one transfer covers at most 65535 entries, in the
    /// byte Format chosen.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_CanTraceTransfer(Int16 DevIdx,
                               uint Offset,
                               ushort Number,
                               byte Format,
                               byte *Msg);

    /// <summary>
    /// FlagInvers is a bool without MarshalAs, passed as a four-byte BOOL.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_DIOCommunication_Open(Int16 DevIdx,
                               ushort BitTimefactor,
                               Int16 Mode, 
                               bool FlagInvers);

    /// <summary>
    /// NumberOfBits counts bits, not bytes; FlagACK is another four-byte BOOL.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_DIOCommunication_Write(Int16 DevIdx,
                               ushort NumberOfBits,
                               byte *buf,
                               bool FlagACK);

    /// <summary>
    /// ReveivedBytes is an out pointer; Max bounds the buffer and Timeout is a ushort.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_DIOCommunication_Read(Int16 DevIdx,
                               byte *buf,
                               Int16 *ReveivedBytes,
                               Int16 Max, ushort Timeout);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_DIOCommunication_Close(Int16 DevIdx);

    /// <summary>
    /// Mask is an Int16 passed by value.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_PcSoftwareSupportsFeature(Int16 DevIdx,
                               Int16 Mask);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IfDeviceSupportUnitControl(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceUnitControlFlag(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceUnitControlFlag(
                               Int16 DevIdx,
                               Int16 Flag);

    /// <summary>
    /// Takes a device index, whereas HT_DeviceLib_DeviceLibBreak takes none.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_LibBreak(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_DeviceLibBreak();

    /// <summary>
    /// Returns a one-byte bool because of MarshalAs I1.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HT_DeviceLib_IsIsdsProgrammable(Int16 DevIdx);

    /// <summary>
    /// With the default ANSI char set the runtime binds to kernel32's LoadLibraryA; it returns the
    /// module handle, or IntPtr.Zero on failure.
    /// </summary>
    [DllImport("kernel32.dll")]
    public static extern IntPtr LoadLibrary(string dllToLoad);

    /// <summary>
    /// Writes the version as 16-bit chars.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_TellDllVersion(Int16 DevIdx, char* strDllVersion);

    /// <summary>
    /// short is the same type as Int16, so these calls bind exactly like their neighbours.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetDeviceIsdsChannelIndividual(short DevIdx, short ChnIdx, short IsdsFlag);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceIsdsChannelIndividual(short DevIdx, short ChnIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetDeviceTcpPort(Int16 DevIdx);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetSupportedIsdsIndividual(Int16 DevIdx);

    /// <summary>
    /// Returns the native version as int.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_GetNativeDllVersion();

    /// <summary>
    /// The getter uses one uint pointer, while the setter takes the low and upper values
    /// separately.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCanCalcRange(Int16 DevIdx, Int16 ChannelIndex, uint* pValue);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanCalcRange(Int16 DevIdx, Int16 ChannelIndex, uint LowRange, uint UpperRange);

    /// <summary>
    /// Float form of the range pair above; the setter again takes low and upper separately.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public unsafe static extern int HT_DeviceLib_GetChannelCanCalcMeasRange(Int16 DevIdx, Int16 ChannelIndex, float* pValue);

    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_SetChannelCanCalcMeasRange(Int16 DevIdx, Int16 ChannelIndex, float LowRange, float UpperRange);

    /// <summary>
    /// Returns its answer as int from device and channel index.
    /// </summary>
    [DllImport(HT_DEVICELIB)]
    public static extern int HT_DeviceLib_IsChannelMultixtend(Int16 DevIdx, Int16 ChannelIndex);
}
