/*
 * Public entry points of the instrument library. The constructor loads the native DLL set for the
 * process bitness, the OpenInterface variants open a serial, USB or TCP link, and the detection
 * and query methods fill and read the per-instrument _Device entries. A successful open sets
 * _DeviceCounter, sizes _Device and sets kzInterfaceOpen. Until then DetectInstrument,
 * DetectInstrumentLight and PcSupportsFeature refuse to run, and they reject indexes at or above
 * _DeviceCounter. For TCP links, detection sends "V", "PGSR" and "PCR" requests through
 * SendAndWaitOnAnswer and passes the answers to the native device library; other links call the
 * native detection with no answer read beforehand. Most methods store their result in _LastError,
 * and CloseInterface releases the device library before closing the transport.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;


public partial class CHTComLib
{

    /// <summary>
    /// Holds the requested port. After a successful RS232 or RS485 open with port 0, it holds the
    /// port number that the serial library reports.
    /// </summary>
    public int Port
    {
        get { return _PortNo; }
    }
    /// <summary>
    /// After a successful RS232 open with baud 0, this is the rate the library reports. For RS485
    /// it keeps the value passed in, although the port is opened at 9600.
    /// </summary>
    public int Baudrate
    {
        get { return _BaudRate; }
    }

    /// <summary>
    /// The three-argument OpenInterface passes this device index to Connect for TCP, and
    /// TcpIntDevIndex for TCPint. The four-argument overload always connects with index 0.
    /// </summary>
    public ushort TcpDevIndex = 0;
    public ushort TcpIntDevIndex = 0;

    /// <summary>
    /// True between a successful OpenInterface and a successful CloseInterface. While it is false,
    /// the detection methods and PcSupportsFeature return 0xe0000003.
    /// </summary>
    bool kzInterfaceOpen = false;
    /// <summary>
    /// ActivateLicense sets this to true when the native call returns 0 and never sets it back to
    /// false.
    /// </summary>
    bool _LicenseFlag = false;
    int _NumberCanCommands = 0;

    /// <summary>
    /// Loads each listed native DLL from the runtimes folder next to this assembly, choosing
    /// win-x64 or win-x86 by Environment.Is64BitProcess. The first DLL that fails to load ends the
    /// loop with a FileLoadException carrying its relative path. DLLs later in the list are then
    /// not attempted, and the constructor does not complete.
    /// </summary>
    public CHTComLib()
    {
        kzInterfaceOpen = false;
        _LastError = 0;

        String[] x64Files = new[]
        {
            "runtimes\\win-x64\\native\\hms_usb_x64.dll",
            "runtimes\\win-x64\\native\\HT_WinUsbLib.dll",
            "runtimes\\win-x64\\native\\HT_USBLib.dll",
            "runtimes\\win-x64\\native\\HT_RS232Lib.dll",
            "runtimes\\win-x64\\native\\HT_CompareLib.dll",
            "runtimes\\win-x64\\native\\HT_RS485Lib.dll",
            "runtimes\\win-x64\\native\\HTMWFLibrary.dll",
            "runtimes\\win-x64\\native\\HT_2020Lib.dll",
            "runtimes\\win-x64\\native\\HT_2021Lib.dll",
            "runtimes\\win-x64\\native\\HT_2045Lib.dll",
            "runtimes\\win-x64\\native\\HT_3010Lib.dll",
            "runtimes\\win-x64\\native\\HT_3020Lib.dll",
            "runtimes\\win-x64\\native\\HT_3050Lib.dll",
            "runtimes\\win-x64\\native\\HT_306xLib.dll",
            "runtimes\\win-x64\\native\\HT_4010Lib.dll",
            "runtimes\\win-x64\\native\\HT_4070Lib.dll",
            "runtimes\\win-x64\\native\\HT_5000V2Lib.dll",
            "runtimes\\win-x64\\native\\HT_5050Lib.dll",
            "runtimes\\win-x64\\native\\HT_5060Lib.dll",
            "runtimes\\win-x64\\native\\HT_8000Lib.dll",
            "runtimes\\win-x64\\native\\HT_8050Lib.dll",
            "runtimes\\win-x64\\native\\HT_x070Lib.dll",
            "runtimes\\win-x64\\native\\HT_MathLib.dll",
            "runtimes\\win-x64\\native\\HT_TCPLib.dll",
            "runtimes\\win-x64\\native\\HT_TCPintLib.dll",
            "runtimes\\win-x64\\native\\HT_DeviceLib.dll",
        };

        String[] x86Files = new[]
        {
            "runtimes\\win-x86\\native\\hms_usb.dll",
            "runtimes\\win-x86\\native\\HT_WinUsbLib.dll",
            "runtimes\\win-x86\\native\\HT_USBLib.dll",
            "runtimes\\win-x86\\native\\HT_RS232Lib.dll",
            "runtimes\\win-x86\\native\\HT_CompareLib.dll",
            "runtimes\\win-x86\\native\\HT_RS485Lib.dll",
            "runtimes\\win-x86\\native\\HTMWFLibrary.dll",
            "runtimes\\win-x86\\native\\HT_2020Lib.dll",
            "runtimes\\win-x86\\native\\HT_2021Lib.dll",
            "runtimes\\win-x86\\native\\HT_2045Lib.dll",
            "runtimes\\win-x86\\native\\HT_3010Lib.dll",
            "runtimes\\win-x86\\native\\HT_3020Lib.dll",
            "runtimes\\win-x86\\native\\HT_3050Lib.dll",
            "runtimes\\win-x86\\native\\HT_306xLib.dll",
            "runtimes\\win-x86\\native\\HT_4010Lib.dll",
            "runtimes\\win-x86\\native\\HT_4070Lib.dll",
            "runtimes\\win-x86\\native\\HT_5000V2Lib.dll",
            "runtimes\\win-x86\\native\\HT_5050Lib.dll",
            "runtimes\\win-x86\\native\\HT_5060Lib.dll",
            "runtimes\\win-x86\\native\\HT_8000Lib.dll",
            "runtimes\\win-x86\\native\\HT_8050Lib.dll",
            "runtimes\\win-x86\\native\\HT_x070Lib.dll",
            "runtimes\\win-x86\\native\\HT_MathLib.dll",
            "runtimes\\win-x86\\native\\HT_TCPLib.dll",
            "runtimes\\win-x86\\native\\HT_TCPintLib.dll",
            "runtimes\\win-x86\\native\\HT_DeviceLib.dll",
        };
            
        var formats = Environment.Is64BitProcess ? x64Files : x86Files;

        var assemblyFileInfoLocation =
            new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
        var assemblyPath = assemblyFileInfoLocation.DirectoryName;

        foreach (var format in formats)
        {
            // The path is joined with a backslash, so it is a Windows path; Path.Combine with an
            // empty second part returns it unchanged.
            var fileInfoPath = assemblyPath + "\\" + format;
            var libPtr = LoadLibrary(System.IO.Path.Combine(fileInfoPath, ""));

            if (libPtr == IntPtr.Zero)
            {
                throw new System.IO.FileLoadException(format);
            }
        }
    }

    public string GetDllVersion()
    {
        return DLL_VERSION;
    }
    public int GetLastError()
    {
        return _LastError;
    }

    /// <summary>
    /// Forwards the mask to the active TCP object, or otherwise to the native device library. It
    /// also keeps the mask in _DebugMask, so TCP objects created by a later OpenInterface get the
    /// same mask.
    /// </summary>
    public int SetDebugMask(int Mask)
    {
        Trace.Write("CHTComLib: SetDebugMask(" + Mask.ToString("X") + ")");
        int RetVal;
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            RetVal = cTcp.SetDebugMask(Mask);
        }
        else if(_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            RetVal = cTcpInt.SetDebugMask(Mask);
        }
        else
            RetVal = HT_DeviceLib_SetDebugMask(Mask);
        _DebugMask = Mask;
        _LastError = RetVal;
        return RetVal;
    }

    /// <summary>
    /// Passes the value straight to the native converter. It needs no open interface and does not
    /// change _LastError.
    /// </summary>
    public uint ConvertMultiChannelValue(float value)
    {
        uint RetVal;
        RetVal = HT_DeviceLib_ConvertMultiChannelValue(value);
        return RetVal;
    }


    /// <summary>
    /// Opens the link selected by Interface and returns the number of instruments found, or a value
    /// of 0 or below on error. Wireless mode is switched off first. On success, every _Device entry
    /// up to the count is marked invalid (kzValid 0, DeviceIndex -1), kzInterfaceOpen is set and
    /// the native library is told the count. On failure only _LastError and the interface fields
    /// set at the start change.
    /// </summary>
    public Int32 OpenInterface(Int16 Interface, Int16 Port, Int32 Baud)
    {
        _InterfaceType = (HTCL_TYP_INTERFACE)Interface;
        _PortNo = Port;
        _BaudRate = Baud;

        HT_DeviceLib_SetWireless(0);
        Int32 RetVal = 0;
        switch (_InterfaceType)
        {
            case HTCL_TYP_INTERFACE.RS232:
                HT_DeviceLib_SetInterface(0);
                RetVal = HT_RS232Lib_OpenInterface(_PortNo, _BaudRate);
                // After a successful open, a port or baud of 0 is replaced by the value the serial
                // library reports.
                if (RetVal > 0)
                {
                    if (_PortNo == 0) _PortNo = HT_RS232Lib_GetPortNr();
                    if (_BaudRate == 0) _BaudRate = HT_RS232Lib_GetBaudRate();
                }
                break;

            case HTCL_TYP_INTERFACE.RS485:
                HT_DeviceLib_SetInterface(1);
                HT_DeviceLib_SetLastAdrRS485(5);
                // RS485 always opens at 9600 baud, and the Baud argument is not passed on.
                RetVal = HT_RS485Lib_OpenInterface(_PortNo, 9600);
                if (RetVal > 0)
                {
                    if (_PortNo == 0) _PortNo = HT_RS485Lib_GetPortNr();
                }
                break;

            case HTCL_TYP_INTERFACE.USB:
                HT_DeviceLib_SetInterface(2);
                RetVal = HT_USBLib_OpenInterface();
                // Every negative USB result becomes one of two codes: the value matching
                // 0xe0001008 becomes 0xe0000308, and any other negative value becomes 0xe0000005.
                if (RetVal < 0)
                {
                    ulong tmp = 0xe0001008;
                    if (RetVal == (Int32)tmp) tmp = 0xe0000308; // kein gültiges Gerät
                    else tmp = 0xe0000005; // zu langsam
                    RetVal = (int)tmp;
                }
                break;
            case HTCL_TYP_INTERFACE.TCP:
                HT_DeviceLib_SetInterface(3);
                cTcp = new CHTTcpLib();
                cTcp.SetDebugMask(_DebugMask);
                // The connection uses _IpAdress and _Password, which the string overloads store
                // before they call this method.
                RetVal = (int)cTcp.Connect(TcpDevIndex, _IpAdress, _Password, Port);
                // Any nonzero result other than 4070 counts as one instrument, and 0 stays 0 and
                // fails below. Example: Connect returning 2 gives RetVal 1.
                if (RetVal != 0 && 4070 != RetVal)
                {
                    RetVal = 1;
                }
                // A result of 4070 switches this object to TCPint, so _InterfaceType and every
                // later call go through cTcpInt. RetVal then comes from the TCPint connect.
                if(4070 == RetVal)
                {
                    _InterfaceType = HTCL_TYP_INTERFACE.TCPint;
                    HT_DeviceLib_SetInterface(4);
                    cTcpInt = new CHTTcpIntLib();
                    cTcpInt.SetDebugMask(_DebugMask);
                    RetVal = (int)cTcpInt.Connect(TcpIntDevIndex, _IpAdress, _Password, Port);
                    // A successful TCPint connection reports one instrument.
                    if (RetVal > 0) RetVal = 1;

                }

                break;


            case HTCL_TYP_INTERFACE.TCPint:
                HT_DeviceLib_SetInterface(4);
                cTcpInt = new CHTTcpIntLib();
                cTcpInt.SetDebugMask(_DebugMask);
                RetVal = (int)cTcpInt.Connect(TcpIntDevIndex, _IpAdress, _Password, Port);
                if (RetVal > 0) RetVal = 1;

                break;
        }
        


        // Example: RetVal 3 sets _DeviceCounter to 3 and resets entries 0 to 2. If an existing
        // array has 5 entries, it is kept, and entries 3 and 4 stay as they were.
        if (RetVal > 0)
        {
            _DeviceCounter = RetVal;
            // An existing array is reused only if it holds at least RetVal entries. The loop below
            // indexes it up to RetVal - 1.
            if(_Device == null || _Device.Length < RetVal)
            {
                _Device = new DEVICE[RetVal];
            }

            for (Int16 i = 0; i < RetVal; i++)
            {
                _Device[i].kzValid = 0;
                _Device[i].DeviceIndex = -1;

            }

            kzInterfaceOpen = true;
            _LastError = 0;

            HT_DeviceLib_SetNumberInstruments((ushort)RetVal);
        }
        else _LastError = RetVal;
        return RetVal;
    }


    /// <summary>
    /// Works like the three-argument form, but the wireless flag kz also goes to SetWireless and,
    /// for RS232, to OpenInterfaceExt. TCP connects use device index 0, Connect results are
    /// returned unchanged without the 4070 switch, and _Device is always a new array of fresh
    /// DEVICE entries. The instrument count is sent to the native library whatever RetVal is.
    /// </summary>
    public Int32 OpenInterface(Int16 Interface, Int16 Port, Int32 Baud, Int16 kz)
    {
        _InterfaceType = (HTCL_TYP_INTERFACE)Interface;
        _PortNo = Port;
        _BaudRate = Baud;
        HT_DeviceLib_SetWireless(kz);
        Int32 RetVal = 0;
        switch (_InterfaceType)
        {
            case HTCL_TYP_INTERFACE.RS232:
                HT_DeviceLib_SetInterface(0);
                RetVal = HT_RS232Lib_OpenInterfaceExt(_PortNo, _BaudRate, kz);
                if (RetVal > 0)
                {
                    if (_PortNo == 0) _PortNo = HT_RS232Lib_GetPortNr();
                    if (_BaudRate == 0) _BaudRate = HT_RS232Lib_GetBaudRate();
                }
                break;

            case HTCL_TYP_INTERFACE.RS485:
                HT_DeviceLib_SetInterface(1);
                HT_DeviceLib_SetLastAdrRS485(5);
                RetVal = HT_RS485Lib_OpenInterface(_PortNo, 9600);
                if (RetVal > 0)
                {
                    if (_PortNo == 0) _PortNo = HT_RS485Lib_GetPortNr();
                }
                break;

            case HTCL_TYP_INTERFACE.USB:
                HT_DeviceLib_SetInterface(2);
                RetVal = HT_USBLib_OpenInterface();
                if (RetVal < 0)
                {
                    ulong tmp = 0xe0001008;
                    if (RetVal == (Int32)tmp) tmp = 0xe0000308; // kein gültiges Gerät
                    else tmp = 0xe0000005; // zu langsam
                    RetVal = (int)tmp;
                }
                break;
            case HTCL_TYP_INTERFACE.TCP:
                HT_DeviceLib_SetInterface(3);
                cTcp = new CHTTcpLib();
                cTcp.SetDebugMask(_DebugMask);
                RetVal = (int)cTcp.Connect(0, _IpAdress, _Password, Port);
                break;


            case HTCL_TYP_INTERFACE.TCPint:
                HT_DeviceLib_SetInterface(4);
                cTcpInt = new CHTTcpIntLib();
                cTcpInt.SetDebugMask(_DebugMask);
                RetVal = (int)cTcpInt.Connect(0, _IpAdress, _Password, Port);
                break;
        }
        if (RetVal > 0)
        {
            _DeviceCounter = RetVal;
            _Device = new DEVICE[RetVal];

            for (Int16 i = 0; i < RetVal; i++)
            {
                _Device[i] = new DEVICE();
                _Device[i].kzValid = 0;
                _Device[i].DeviceIndex = -1;

            }

            kzInterfaceOpen = true;
            _LastError = 0;
        }
        else _LastError = RetVal;

        HT_DeviceLib_SetNumberInstruments((ushort)RetVal);

        return RetVal;
    }

    /// <summary>
    /// Stores the address and password for the TCP branch of OpenInterface, then opens with
    /// interface code 3, the given port and baud 0. It then repeats the _LastError and
    /// instrument-count updates with that result, on failure as well.
    /// </summary>
    public Int32 OpenInterface(string IpAdr, Int16 Port, string Password)
    {
        _IpAdress = IpAdr;
        _Password = Password;

        Int32 RetVal = OpenInterface(3, Port, 0);
        if (RetVal > 0)
        {
            _LastError = 0;
                
        }
        else _LastError = RetVal;
        HT_DeviceLib_SetNumberInstruments((ushort)RetVal);
        return RetVal;
    }

    /// <summary>
    /// Works like the string OpenInterface but opens TCPint directly, so the 4070 check does not
    /// apply. A positive connect result counts as one instrument.
    /// </summary>
    public Int32 OpenInterfaceInt(string IpAdr, Int16 Port, string Password)
    {
        _IpAdress = IpAdr;
        _Password = Password;

        Int32 RetVal = OpenInterface((Int16)HTCL_TYP_INTERFACE.TCPint, Port, 0);
        if (RetVal > 0)
        {
            _LastError = 0;

        }
        else _LastError = RetVal;
        HT_DeviceLib_SetNumberInstruments((ushort)RetVal);
        return RetVal;
    }


    /// <summary>
    /// Releases the native device library first. A nonzero result is returned at once, with the
    /// transport still open, kzInterfaceOpen still true and _Device kept, so the call can be
    /// repeated. Otherwise the transport of the current _InterfaceType is closed, and for TCP links
    /// the native instrument count is reset to 0.
    /// </summary>
    public Int32 CloseInterface()
    {
        Int32 RetVal;

        RetVal = HT_DeviceLib_Release();
        if (RetVal != 0)
        {

            _LastError = RetVal;
            return RetVal;
        }


        switch (_InterfaceType)
        {
            case HTCL_TYP_INTERFACE.RS232:
                HT_RS232Lib_CloseInterface();
                break;

            case HTCL_TYP_INTERFACE.RS485:
                HT_RS485Lib_CloseInterface();
                break;

            case HTCL_TYP_INTERFACE.USB:
                HT_USBLib_CloseInterface();
                break;

            case HTCL_TYP_INTERFACE.TCP:
                cTcp.Disconnect(0);
                HT_DeviceLib_SetNumberInstruments(0);
                break;

            case HTCL_TYP_INTERFACE.TCPint:
                cTcpInt.Disconnect(0);
                HT_DeviceLib_SetNumberInstruments(0);
                break;

        }
        // With _Device null, GetDeviceType and the other device getters report 0xe0000017 until
        // the next successful open.
        kzInterfaceOpen = false;
        if (_Device != null)
        {
            _Device = null;
        }
        _LastError = 0;
        return 0;
    }

    /// <summary>
    /// Pins Liste with fixed so the native call gets a stable pointer to its Int16 entries. No
    /// length is passed, and the returned code goes to _LastError unchanged.
    /// </summary>
    public Int32 ChangeDeviceOrder(ref Int16[] Liste)
    {
        Int32 RetVal = 0;

        unsafe
        {
            fixed(Int16* IndexPtr = Liste)
            {
                RetVal = HT_DeviceLib_ChangeDeviceOrder(IndexPtr);
            }
        }

        _LastError = RetVal;
        return RetVal;
    }



    /// <summary>
    /// Sends the license text to the native library as UTF-16 characters ending in two NUL
    /// characters. Trailing spaces are trimmed first, and an empty string is sent as just the two
    /// NULs. Example: "AB12  " is passed as "AB12\0\0".
    /// </summary>
    public Int32 ActivateLicense(string License)
    {
        Int32 RetVal = 0;
        char[] Lic;

        if (License.Length > 0)
        {
            License = License.TrimEnd(' ');
            License += "\0" + "\0";
            Lic = License.ToCharArray();
        }
        else
        {

            Lic = new char[2];
            Lic[0] = '\0';
            Lic[1] = '\0';
        }
            unsafe
            {
                fixed(char* LicPtr = Lic)
                {
                    RetVal = HT_DeviceLib_ActivateLicense(LicPtr);
                }
            }
        if (RetVal == 0) _LicenseFlag = true;

        _LastError = RetVal;
        return RetVal;
    }


    /// <summary>
    /// Fills _Device[DevIdx] for one instrument. If the interface is not open, it returns
    /// 0xe0000003 without changing _LastError. An index at or above _DeviceCounter returns
    /// 0xe0000002 and stores it. Non-TCP links go straight to the native detection.
    /// </summary>
    public Int32 DetectInstrument(Int16 DevIdx)
    {
        Int32 RetVal = 0;

        if (kzInterfaceOpen != true)
        {
            ulong tmp = 0xe0000003;
            RetVal = (int)tmp;
            return RetVal;
        }
        if (DevIdx >= _DeviceCounter)
        {
            ulong tmp = 0xe0000002;
            _LastError = RetVal = (int)tmp;
            return RetVal;
        }

        // The TCP branch runs three requests in order, and each one runs even if an earlier one
        // failed: "V" with a handshake, "PGSR" for the serial number, and "PCR", whose answer goes
        // to SetDevCompany. A failure of "V" or "PGSR" sets RetVal to 0xe0000003, and a later
        // failure replaces the detection result.
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            // kz is the answer length. A one-character command needs no padding, so the trailing 0
            // is never used.
            Int64 kz = SendAndWaitOnAnswer("V", 1, 0, 5000);

            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                Byte[] TxBuffer = new byte[1000];
                // The "V" answer is fetched before the handshake below, and it is this answer that
                // is passed to the native detection.
                cTcp.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);
                Int32 Ver = HT_DeviceLib_GetNativeDllVersion();

                // The handshake frame is "HWp", a 0 byte, the native DLL version in four bytes
                // lowest first, then the process name in ASCII. Example: version 0x01020304 and
                // name "App" give 'H','W','p',0,04,03,02,01,'A','p','p', which is 11 bytes. The 0
                // written after the name lies outside the 8 + len bytes copied into SendStr.
                TxBuffer[0] = (byte)'H'; // H
                TxBuffer[1] = (byte)'W';
                TxBuffer[2] = (byte)'p';
                TxBuffer[3] = 0;
                TxBuffer[4] = (byte)(0xFF & Ver);
                TxBuffer[5] = (byte)((0xFF00 & Ver) >> 8);
                TxBuffer[6] = (byte)((0xFF0000 & Ver) >> 16);
                TxBuffer[7] = (byte)((0xFF000000 & Ver) >> 24);
                String Name = System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToString();
                Byte[] Str = Encoding.ASCII.GetBytes(Name);
                int len = Str.Length;
                Str.CopyTo(TxBuffer, 8);
                TxBuffer[8 + len] = 0;
                String SendStr = Encoding.ASCII.GetString(TxBuffer, 0, (8 + len));

                // Number equals the string length, so no padding byte is added.
                Int64 Size = SendAndWaitOnAnswer(SendStr, 8 + len, 0, 5000);




                unsafe
                {
                    fixed(Byte* RxBufferAddr = RxBuffer)
                    {
                        // _Device[DevIdx] is passed by ref so the native call fills the entry. Its
                        // Type is then given to the TCP object before DetectAllChannels, so this
                        // order has to be kept.
                        RetVal = HT_DeviceLib_DetectInstrument(DevIdx, ref _Device[DevIdx], RxBufferAddr, (Int16)kz);
                    }
                }
                cTcp.SetDeviceType((ushort)DevIdx, _Device[DevIdx].Type);
                cTcp.DetectAllChannels((ushort)DevIdx);
            }
            else
            {
                ulong tmp = 0xe0000003;
                RetVal = (int)tmp;
            }



            // Serial Number
            kz = SendAndWaitOnAnswer("PGSR", 4, 0, 5000);
            // The serial number comes from answer bytes 1 to 4, lowest byte first, and byte 0 is
            // skipped. Example: bytes 1 to 4 = 0x10, 0x27, 0, 0 give 0x2710 = 10000.
            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                cTcp.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);
                UInt32 Tmp;

                Tmp = RxBuffer[4];
                Tmp <<= 8;
                Tmp |= RxBuffer[3];
                Tmp <<= 8;
                Tmp |= RxBuffer[2];
                Tmp <<= 8;
                Tmp |= RxBuffer[1];

                _Device[DevIdx].SerialNo = Tmp;
                // The same value is also stored in the native library, reinterpreted as Int32.
                HT_DeviceLib_SetDevSerialNumber(DevIdx, (Int32)Tmp);
            }
            else
            {
                ulong tmp = 0xe0000003;
                RetVal = (int)tmp;
            }


            // A failed "PCR" leaves RetVal unchanged.
            kz = SendAndWaitOnAnswer("PCR", 3, 0, 5000);
            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                cTcp.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);

                unsafe
                {
                    fixed(Byte* RxBufferAddr = RxBuffer)
                    {
                        // The answer buffer is passed as it is, and the native call gets no
                        // length.
                        HT_DeviceLib_SetDevCompany(DevIdx,RxBufferAddr);
                    }
                }
            }
        }
        else if(_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            // Same sequence as the TCP branch, routed through cTcpInt.
            Int64 kz = SendAndWaitOnAnswer("V", 1, 0, 5000);

            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                Byte[] TxBuffer = new byte[1000];
                cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);
                Int32 Ver = HT_DeviceLib_GetNativeDllVersion();

                TxBuffer[0] = (byte)'H'; // H
                TxBuffer[1] = (byte)'W';
                TxBuffer[2] = (byte)'p';
                TxBuffer[3] = 0;
                TxBuffer[4] = (byte)(0xFF & Ver);
                TxBuffer[5] = (byte)((0xFF00 & Ver) >> 8);
                TxBuffer[6] = (byte)((0xFF0000 & Ver) >> 16);
                TxBuffer[7] = (byte)((0xFF000000 & Ver) >> 24);
                String Name = System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToString();
                Byte[] Str = Encoding.ASCII.GetBytes(Name);
                int len = Str.Length;
                Str.CopyTo(TxBuffer, 8);
                TxBuffer[8 + len] = 0;
                String SendStr = Encoding.ASCII.GetString(TxBuffer, 0, (8 + len));

                Int64 Size = SendAndWaitOnAnswer(SendStr, 8 + len, 0, 5000);




                unsafe
                {
                    fixed(Byte* RxBufferAddr = RxBuffer)
                    {
                        RetVal = HT_DeviceLib_DetectInstrument(DevIdx, ref _Device[DevIdx], RxBufferAddr, (Int16)kz);
                    }
                }
                cTcpInt.SetDeviceType((ushort)DevIdx, _Device[DevIdx].Type);
                cTcpInt.DetectAllChannels((ushort)DevIdx);
            }
            else
            {
                ulong tmp = 0xe0000003;
                RetVal = (int)tmp;
            }



            // Serial Number
            kz = SendAndWaitOnAnswer("PGSR", 4, 0, 5000);
            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);
                UInt32 Tmp;

                Tmp = RxBuffer[4];
                Tmp <<= 8;
                Tmp |= RxBuffer[3];
                Tmp <<= 8;
                Tmp |= RxBuffer[2];
                Tmp <<= 8;
                Tmp |= RxBuffer[1];

                _Device[DevIdx].SerialNo = Tmp;
                HT_DeviceLib_SetDevSerialNumber(DevIdx, (Int32)Tmp);
            }
            else
            {
                ulong tmp = 0xe0000003;
                RetVal = (int)tmp;
            }


            kz = SendAndWaitOnAnswer("PCR", 3, 0, 5000);
            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);

                unsafe
                {
                    fixed(Byte* RxBufferAddr = RxBuffer)
                    {
                        HT_DeviceLib_SetDevCompany(DevIdx,RxBufferAddr);
                    }
                }
            }
        }
        else
        {

            // Non-TCP links have no answer read beforehand, so a pinned one-byte buffer and length
            // 0 fill the native call's buffer arguments.
            byte[] Ch = new byte[1];
            unsafe
            {
                fixed(byte* ch = Ch)
                {
                    RetVal = HT_DeviceLib_DetectInstrument(DevIdx, ref _Device[DevIdx], ch,0);
                }
            }

        }

        _LastError = RetVal;
        return RetVal;
    }


    /// <summary>
    /// Both guards match DetectInstrument; the feature query itself is answered by the native
    /// library from DevIdx and Mask.
    /// </summary>
    public Int32 PcSupportsFeature(Int16 DevIdx, Int16 Mask)
    {
        Int32 RetVal = 0;

        if (kzInterfaceOpen != true)
        {
            ulong tmp = 0xe0000003;
            RetVal = (int)tmp;
            return RetVal;
        }
        if (DevIdx >= _DeviceCounter)
        {
            ulong tmp = 0xe0000002;
            _LastError = RetVal = (int)tmp;
            return RetVal;
        }


        RetVal = HT_DeviceLib_PcSoftwareSupportsFeature(DevIdx, Mask);
        _LastError = RetVal;
        return RetVal;


    }

    /// <summary>
    /// Works like DetectInstrument, except that the TCP branches skip the "HWp" handshake and pass
    /// the "V" answer straight to HT_DeviceLib_DetectInstrument. Other links call
    /// HT_DeviceLib_DetectInstrumentLight instead.
    /// </summary>
    public Int32 DetectInstrumentLight(Int16 DevIdx)
    {
        Int32 RetVal = 0;

        if (kzInterfaceOpen != true)
        {
            ulong tmp = 0xe0000003;
            RetVal = (int)tmp;
            return RetVal;
        }
        if (DevIdx >= _DeviceCounter)
        {
            ulong tmp = 0xe0000002;
            _LastError = RetVal = (int)tmp;
            return RetVal;
        }

        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            Int64 kz = SendAndWaitOnAnswer("V", 1, 0, 5000);

            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                cTcp.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);


                unsafe
                {
                    fixed(Byte* RxBufferAddr = RxBuffer)
                    {
                        RetVal = HT_DeviceLib_DetectInstrument(DevIdx, ref _Device[DevIdx], RxBufferAddr, (Int16)kz);
                    }
                }
                cTcp.SetDeviceType((ushort)DevIdx, _Device[DevIdx].Type);
                cTcp.DetectAllChannels((ushort)DevIdx);
            }
            else
            {
                ulong tmp = 0xe0000003;
                RetVal = (int)tmp;
            }



            // Serial Number
            kz = SendAndWaitOnAnswer("PGSR", 4, 0, 5000);
            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                cTcp.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);
                UInt32 Tmp;

                Tmp = RxBuffer[4];
                Tmp <<= 8;
                Tmp |= RxBuffer[3];
                Tmp <<= 8;
                Tmp |= RxBuffer[2];
                Tmp <<= 8;
                Tmp |= RxBuffer[1];

                _Device[DevIdx].SerialNo = Tmp;
                HT_DeviceLib_SetDevSerialNumber(DevIdx, (Int32)Tmp);
            }
            else
            {
                ulong tmp = 0xe0000003;
                RetVal = (int)tmp;
            }


            kz = SendAndWaitOnAnswer("PCR", 3, 0, 5000);
            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                cTcp.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);

                unsafe
                {
                    fixed(Byte* RxBufferAddr = RxBuffer)
                    {
                        HT_DeviceLib_SetDevCompany(DevIdx,RxBufferAddr);
                    }
                }
            }
        }
        else if(_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            Int64 kz = SendAndWaitOnAnswer("V", 1, 0, 5000);

            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);


                unsafe
                {
                    fixed(Byte* RxBufferAddr = RxBuffer)
                    {
                        RetVal = HT_DeviceLib_DetectInstrument(DevIdx, ref _Device[DevIdx], RxBufferAddr, (Int16)kz);
                    }
                }
                cTcpInt.SetDeviceType((ushort)DevIdx, _Device[DevIdx].Type);
                cTcpInt.DetectAllChannels((ushort)DevIdx);
            }
            else
            {
                ulong tmp = 0xe0000003;
                RetVal = (int)tmp;
            }



            // Serial Number
            kz = SendAndWaitOnAnswer("PGSR", 4, 0, 5000);
            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);
                UInt32 Tmp;

                Tmp = RxBuffer[4];
                Tmp <<= 8;
                Tmp |= RxBuffer[3];
                Tmp <<= 8;
                Tmp |= RxBuffer[2];
                Tmp <<= 8;
                Tmp |= RxBuffer[1];

                _Device[DevIdx].SerialNo = Tmp;
                HT_DeviceLib_SetDevSerialNumber(DevIdx, (Int32)Tmp);
            }
            else
            {
                ulong tmp = 0xe0000003;
                RetVal = (int)tmp;
            }


            kz = SendAndWaitOnAnswer("PCR", 3, 0, 5000);
            if (kz > 0)
            {
                Byte[] RxBuffer = new byte[4000];
                cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref RxBuffer, (Int16)kz);

                unsafe
                {
                    fixed(Byte* RxBufferAddr = RxBuffer)
                    {
                        HT_DeviceLib_SetDevCompany(DevIdx,RxBufferAddr);
                    }
                }
            }
        }
        else
        {
            byte[] Ch = new byte[1];

            unsafe
            {
                fixed(byte* ch = Ch)
                {
                RetVal = HT_DeviceLib_DetectInstrumentLight(DevIdx, ref _Device[DevIdx], ch,0);
                }
            }
        }
            

        _LastError = RetVal;
        return RetVal;
    }


    /// <summary>
    /// Both break calls forward to the native library and return its code without updating
    /// _LastError.
    /// </summary>
    public long LibBreak(Int16 DevIdx)
    {
        long RetVal = HT_DeviceLib_LibBreak(DevIdx);

        return RetVal;
    }

    public long DeviceLibBreak()
    {
        long RetVal = HT_DeviceLib_DeviceLibBreak();

        return RetVal;
    }

    /// <summary>
    /// Returns 0 both on error and for an entry not marked valid; only GetLastError tells them
    /// apart, because an invalid entry that passes the checks leaves _LastError at 0. Example:
    /// right after OpenInterface, which resets kzValid to 0, this returns 0 with no error.
    /// </summary>
    public UInt16 GetDeviceType(Int16 DevIdx)
    {
        _LastError = 0;
        if(_Device == null)
        {
            ulong tmp = 0xe0000017;
            _LastError = (int)tmp;
            return 0;
        }
        // A DevIdx equal to the array length passes this check. The _DeviceCounter test below
        // rejects it, because OpenInterface never sets the counter higher than the array length.
        if(_Device.Length < DevIdx)
        {
            ulong tmp = 0xe0000017;
            _LastError = (int)tmp;
            return 0;
        }

        if (DevIdx >= _DeviceCounter)
        {
            ulong tmp = 0xe0000002;
            _LastError = (int)tmp;
            return 0;
        }

        if (_Device[DevIdx].kzValid == 1) return _Device[DevIdx].Type;
        return 0;
    }

    /// <summary>
    /// Same checks and return rules as GetDeviceType, but it returns SubType.
    /// </summary>
    public UInt16 GetDeviceSubType(Int16 DevIdx)
    {
        _LastError = 0;
        if (_Device == null)
        {
            ulong tmp = 0xe0000017;
            _LastError = (int)tmp;
            return 0;
        }
        if (_Device.Length < DevIdx)
        {
            ulong tmp = 0xe0000017;
            _LastError = (int)tmp;
            return 0;
        }
        if (DevIdx >= _DeviceCounter)
        {
            ulong tmp = 0xe0000002;
            _LastError = (int)tmp;
            return 0;
        }

        if (_Device[DevIdx].kzValid == 1) return _Device[DevIdx].SubType;
        return 0;
    }

    /// <summary>
    /// Same checks and return rules as GetDeviceType, but it returns HWVersion.
    /// </summary>
    public UInt16 GetDeviceHardwareVersion(Int16 DevIdx)
    {
        _LastError = 0;
        if (_Device == null)
        {
            ulong tmp = 0xe0000017;
            _LastError = (int)tmp;
            return 0;
        }
        if (_Device.Length < DevIdx)
        {
            ulong tmp = 0xe0000017;
            _LastError = (int)tmp;
            return 0;
        }
        if (DevIdx >= _DeviceCounter)
        {
            ulong tmp = 0xe0000002;
            _LastError = (int)tmp;
            return 0;
        }

        if (_Device[DevIdx].kzValid == 1) return _Device[DevIdx].HWVersion;
        return 0;
    }
}
