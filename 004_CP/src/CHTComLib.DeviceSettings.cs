/*
 * Wraps a native device library and the two objects cTcp and cTcpInt behind one set of per-device
 * calls. Each call takes a device index (DevIdx) and returns an int status or value. Methods that
 * support network interfaces check _InterfaceType: TCP goes to cTcp, TCPint goes to cTcpInt, and
 * any other value goes to the matching HT_DeviceLib_ function; the remaining methods call the
 * native function directly. Many methods also copy their result into the shared _LastError field
 * so it can be read later, but several project, mode and blackbox calls return without touching
 * it. Strings are read through pinned fixed-size byte buffers and written as NUL-terminated char
 * arrays. LoadProject chains the native load with a push of display, memory, device and channel
 * parameters to the TCP paths.
 */
using System;

public partial class CHTComLib
{
   //--------------------------------------------------------
   //--- help functions ------------------------------------- 
   //--------------------------------------------------------
   //--------------------------------------------------------
   // WriteDeviceDateAndTime
   //--------------------------------------------------------
   public int WriteDeviceDateAndTime(short DevIdx)
   {
      // The initial 0 is always overwritten, because one of the three branches below runs in every
      // case.
      int RetError = 0;

      // Dispatch on _InterfaceType: TCP calls cTcp and TCPint calls cTcpInt. Any other interface
      // value falls through to the native library. The results of the TCP paths are cast to int so
      // that one return type covers all three paths.
      if ( _InterfaceType == HTCL_TYP_INTERFACE.TCP) RetError = (int)cTcp.WriteDeviceDateAndTime(DevIdx);
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint) RetError = (int)cTcpInt.WriteDeviceDateAndTime(DevIdx);
      else RetError = HT_DeviceLib_WriteDeviceDateAndTime(DevIdx);

      // The code is kept in _LastError as well as returned, so a caller can inspect the last
      // outcome without holding on to the return value.
      _LastError = RetError;
      return RetError;

   }

   //--------------------------------------------------------
   // GetDeviceLanguage (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceLanguage(short DevIdx)
   {
      int RetError = 0;

      // The native getter returns either the current setting or an error code in the same int.
      RetError = HT_DeviceLib_GetDeviceLanguage(DevIdx);
      // The result is stored in _LastError unchanged, so a non-negative setting value also ends up
      // there. Most getters in this file follow that pattern; GetDeviceAD_HW_Filter and its setter
      // are the exceptions.
      _LastError = RetError;
      return RetError;

   }
   //--------------------------------------------------------
   // SetDeviceLanguage (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceLanguage(short DevIdx, short Language)
   {
      int RetError = 0;

      // Setter pattern used throughout: the short value is passed through without any range check
      // here. The native status becomes both the return value and _LastError.
      RetError = HT_DeviceLib_SetDeviceLanguage(DevIdx, Language);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceISDSFlag (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceISDSFlag(short DevIdx)
   {
      int RetError = 0;

      // Same getter pattern: the native call result is both the flag value and the status, and it
      // is recorded in _LastError as is.
      RetError = HT_DeviceLib_GetDeviceISDSFlag(DevIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceISDSFlag (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceISDSFlag(short DevIdx, short Flag)
   {
      int RetError = 0;

      // Flag is handed to the native function unchanged; its meaning and allowed values are
      // decided on the native side.
      RetError = HT_DeviceLib_SetDeviceISDSFlag(DevIdx, Flag);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceISDSUnit (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceISDSUnit(short DevIdx)
   {
      int RetError = 0;

      // Native-only getter; there is no _InterfaceType check, so the call is made even when a TCP
      // interface is selected.
      RetError = HT_DeviceLib_GetDeviceISDSUnit(DevIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceISDSUnit (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceISDSUnit(short DevIdx, short Unit)
   {
      int RetError = 0;

      // Unit is passed through as a short; the native status is returned and stored.
      RetError = HT_DeviceLib_SetDeviceISDSUnit(DevIdx, Unit);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceAD_HWFilterMode (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceAD_HW_FilterMode(short DevIdx)
   {
      int RetError = 0;

      // Device-wide filter mode, read without a channel index, unlike the per-channel filter calls
      // that follow.
      RetError = HT_DeviceLib_GetDeviceAD_HW_FilterMode(DevIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceAD_HWFilterMode (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceAD_HW_FilterMode(short DevIdx, short Mode)
   {
      int RetError = 0;

      // Mode reaches the native library unchanged, and its result is mirrored into _LastError.
      RetError = HT_DeviceLib_SetDeviceAD_HW_FilterMode(DevIdx, Mode);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceAD_HWFilter (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceAD_HW_Filter(short DevIdx, short ChnIdx)
   {
      int RetError = 0;

      // Per-channel read: ChnIdx selects the channel on device DevIdx and is not bounded here.
      RetError = HT_DeviceLib_GetDeviceAD_HW_Filter(DevIdx, ChnIdx);
      // Unlike the neighbouring getters, only a negative result counts as an error, and a
      // non-negative result clears _LastError to 0. For example, a return of 3 leaves _LastError
      // at 0, while a return of -5 sets it to -5.
      if (RetError < 0) _LastError = RetError;
      else _LastError = 0;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceAD_HWFilter (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceAD_HW_Filter(short DevIdx, short ChnIdx, short Mode)
   {
      int RetError = 0;

      RetError = HT_DeviceLib_SetDeviceAD_HW_Filter(DevIdx, ChnIdx, Mode);
      // Same sign rule as the getter: negative codes are recorded, and any other value resets
      // _LastError to 0.
      if (RetError < 0) _LastError = RetError;
      else _LastError = 0;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceAD_SW_Filter (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceAD_SW_Filter(short DevIdx, short ChnIdx)
   {
      int RetError = 0;

      // Software filter per channel; the whole result goes into _LastError, without the sign split
      // used for the hardware filter.
      RetError = HT_DeviceLib_GetDeviceAD_SW_Filter(DevIdx, ChnIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceAD_SW_Filter (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceAD_SW_Filter(short DevIdx, short ChnIdx, short Filter)
   {
      int RetError = 0;

      // Filter is passed for the channel ChnIdx of device DevIdx; the status is returned and
      // stored.
      RetError = HT_DeviceLib_SetDeviceAD_SW_Filter(DevIdx, ChnIdx, Filter);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceFRQ_MinFilter (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceFRQ_MinFilter(short DevIdx, short ChnIdx)
   {
      int RetError = 0;

      // Frequency-channel minimum filter, read per channel through the native library only.
      RetError = HT_DeviceLib_GetDeviceFRQ_MinFilter(DevIdx, ChnIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceFRQ_MinFilter (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceFRQ_MinFilter(short DevIdx, short ChnIdx, short Filter)
   {
      int RetError = 0;

      // The native status for the frequency filter write becomes both the return value and
      // _LastError.
      RetError = HT_DeviceLib_SetDeviceFRQ_MinFilter(DevIdx, ChnIdx, Filter);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // GetDeviceFRQ_GateTime (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceFRQ_GateTime(short DevIdx, short ChnIdx)
   {
      int RetError = 0;

      // Gate time read per frequency channel; the value or error code is returned and recorded.
      RetError = HT_DeviceLib_GetDeviceFRQ_GateTime(DevIdx, ChnIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceFRQ_GateTime (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceFRQ_GateTime(short DevIdx, short ChnIdx, short Factor)
   {
      int RetError = 0;

      // Factor is forwarded as given, and the library's status is returned.
      RetError = HT_DeviceLib_SetDeviceFRQ_GateTime(DevIdx, ChnIdx, Factor);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceCanFlag (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceCanFlag(short DevIdx)
   {
      int RetError = 0;

      // This overload fixes the bus index at 0; use the two-argument overload to address another
      // bus index.
      RetError = HT_DeviceLib_GetDeviceCanFlag(DevIdx, 0);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceCanFlag (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceCanFlag(short DevIdx, short Flag)
   {
      int RetError = 0;

      // Bus index 0 is passed, matching the single-argument getter above.
      RetError = HT_DeviceLib_SetDeviceCanFlag(DevIdx, 0, Flag);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // GetDeviceCanFlag (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceCanFlag(short DevIdx, short BusIdx)
   {
      int RetError = 0;

      // BusIdx is passed through unchecked, so any bus range check happens in the native library.
      RetError = HT_DeviceLib_GetDeviceCanFlag(DevIdx, BusIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceCanFlag (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceCanFlag(short DevIdx, short BusIdx, short Flag)
   {
      int RetError = 0;

      // Writes the flag for the given bus; the status lands in _LastError.
      RetError = HT_DeviceLib_SetDeviceCanFlag(DevIdx, BusIdx, Flag);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceCanPowerFlag (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceCanPowerFlag(short DevIdx)
   {
      int RetError = 0;

      // Power flag is device-wide and takes no bus index.
      RetError = HT_DeviceLib_GetDeviceCanPowerFlag(DevIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceCanPowerFlag (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceCanPowerFlag(short DevIdx, short Flag)
   {
      int RetError = 0;

      // Flag is forwarded unchanged to the native setter.
      RetError = HT_DeviceLib_SetDeviceCanPowerFlag(DevIdx, Flag);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceUnitControlFlag (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceUnitControlFlag(short DevIdx)
   {
      int RetError = 0;

      // Native-only read; the value or error code is stored and returned.
      RetError = HT_DeviceLib_GetDeviceUnitControlFlag(DevIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceUnitControlFlag (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceUnitControlFlag(short DevIdx, short Flag)
   {
      int RetError = 0;

      // The status of the unit-control write is recorded in _LastError.
      RetError = HT_DeviceLib_SetDeviceUnitControlFlag(DevIdx, Flag);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceDHCPModeFlag (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceDHCPModeFlag(short DevIdx)
   {
      int RetError = 0;

      // The DHCP flag is read through the native library only.
      RetError = HT_DeviceLib_GetDeviceDHCPModeFlag(DevIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceDHCPModeFlag (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceDHCPModeFlag(short DevIdx, short Flag)
   {
      int RetError = 0;

      // Flag reaches the native library unchanged; its result is mirrored into _LastError.
      RetError = HT_DeviceLib_SetDeviceDHCPModeFlag(DevIdx, Flag);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceCanBusTerminationFlag (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceCanBusTerminationFlag(short DevIdx, short BusIdx)
   {
      int RetError = 0;

      // Termination flag per bus index; the result doubles as value and status.
      RetError = HT_DeviceLib_GetDeviceCanBusTerminationFlag(DevIdx, BusIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceCanBusTerminationFlag (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceCanBusTerminationFlag(short DevIdx, short BusIdx, short Flag)
   {
      int RetError = 0;

      // Writes the termination flag for BusIdx; the status is returned and stored.
      RetError = HT_DeviceLib_SetDeviceCanBusTerminationFlag(DevIdx, BusIdx, Flag);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // GetDeviceCanBaudrate (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceCanBaudrate(short DevIdx, short BusIdx)
   {
      int RetError = 0;

      // assigned value or error message
      RetError = HT_DeviceLib_GetDeviceCanBaudrate(DevIdx, BusIdx);
      // The baudrate value or error code is copied to _LastError as received.
      _LastError = RetError;
      return RetError;
   }
   public int GetDeviceCanBaudrateEx(short DevIdx, short BusIdx)
   {
      // Makes the same native call with the same arguments as GetDeviceCanBaudrate, so both
      // methods give identical results.
      int RetError = 0;

      // assigned value or error message
      RetError = HT_DeviceLib_GetDeviceCanBaudrate(DevIdx, BusIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceCanBaudrate (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceCanBaudrate(short DevIdx, short Baudrate)
   {
      int RetError = 0;

      // The bus index is fixed at 0 here; SetDeviceCanBaudrateEx takes it as a parameter instead.
      RetError = HT_DeviceLib_SetDeviceCanBaudrate(DevIdx, 0, Baudrate);
      _LastError = RetError;
      return RetError;
   }
   public int SetDeviceCanBaudrateEx(short DevIdx, short BusIdx, short Baudrate)
   {
      int RetError = 0;

      // Passes the caller's BusIdx to the same native setter used by SetDeviceCanBaudrate.
      RetError = HT_DeviceLib_SetDeviceCanBaudrate(DevIdx, BusIdx, Baudrate);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // GetDeviceRS232Baudrate (not for TCP devices)
   //--------------------------------------------------------
   public int GetDeviceRS232Baudrate(short DevIdx)
   {
      int RetError = 0;

      // assigned value or error message
      RetError = HT_DeviceLib_GetDeviceRS232Baudrate(DevIdx);
      // The serial baudrate or error code is stored as is.
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceRS232Baudrate (not for TCP devices)
   //--------------------------------------------------------
   public int SetDeviceRS232Baudrate(short DevIdx, short Baudrate)
   {
      int RetError = 0;

      // Baudrate is sent unchanged; which values are accepted is up to the native library.
      RetError = HT_DeviceLib_SetDeviceRS232Baudrate(DevIdx, Baudrate);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // GetDeviceCompanyName (not for TCP devices)
   //--------------------------------------------------------
   public string GetDeviceCompanyName(short DevIdx)
   {
      int RetError = 0;
      // A 64-byte buffer for a NUL-terminated name. A new array starts as all zeros, so bytes the
      // native call does not write already act as terminators.
      byte[] b1 = new byte[64];
      string TempStr;
      System.Text.Encoding ed;
      int End;
      

      unsafe {
         fixed (byte* pName = b1) {
            // The fixed statement pins b1 so the garbage collector cannot move it while the native
            // code writes through pName.
            RetError = HT_DeviceLib_GetDeviceCompanyName(DevIdx, pName);
         }
      }
      // Code page 0 selects the platform default encoding, which turns the raw bytes into a
      // string.
      ed = System.Text.Encoding.GetEncoding(0);
      TempStr = ed.GetString(b1);
      // The decoded string covers all 64 bytes, and cutting at the first NUL drops the terminator
      // and the padding. For example, the bytes 'X','Y',0,0,… give "XY". If there is no NUL, the
      // whole buffer is kept.
      End = TempStr.IndexOf('\0');
      
      if (End >= 0) TempStr = TempStr.Substring(0, End);
      // The string is returned even when the call failed; the failure shows only in _LastError.
      _LastError = RetError;
      return TempStr;
   }
   //--------------------------------------------------------
   // SetDeviceCompanyName (not for TCP devices)
   //--------------------------------------------------------
   public unsafe int SetDeviceCompanyName(short DevIdx, string Name)
   {
      int RetError = 0;
      char[] Char1;

      // A null name is rejected with ERROR_POINTER_INVALID before the native library is called,
      // and that code is recorded too.
      if (Name == null) {
         RetError = (int)HT_DeviceLib_CODE.ERROR_POINTER_INVALID;
         _LastError = RetError;
         return RetError;
      }
      // Trailing blanks are dropped and a NUL is appended so the native side gets a terminated
      // string. For example, "Lab  " becomes "Lab\0". Leading blanks are kept.
      Name = Name.TrimEnd(' ');
      Name += "\0";
      // The array holds two-byte UTF-16 chars, unlike the byte buffers used by the getters.
      Char1 = Name.ToCharArray();

      // Pinning Char1 keeps its address stable for the length of the native call only.
      fixed (char* pStr = Char1) {
         RetError = HT_DeviceLib_SetDeviceCompanyName(DevIdx, pStr);
      }
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDevicePrinterControl (not for TCP devices)
   //--------------------------------------------------------
   public int GetDevicePrinterControl(short DevIdx)
   {
      int RetError = 0;

      // Printer control setting, or an error code, from the native library.
      RetError = HT_DeviceLib_GetDevicePrinterControl(DevIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDevicePrinterControl (not for TCP devices)
   //--------------------------------------------------------
   public int SetDevicePrinterControl(short DevIdx, short PrinterControl)
   {
      int RetError = 0;

      // PrinterControl is forwarded unchanged, and the status is recorded.
      RetError = HT_DeviceLib_SetDevicePrinterControl(DevIdx, PrinterControl);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDevicePrinterType (not for TCP devices)
   //--------------------------------------------------------
   public int GetDevicePrinterType(short DevIdx)
   {
      int RetError = 0;

      // Reads the printer type; the value doubles as status.
      RetError = HT_DeviceLib_GetDevicePrinterType(DevIdx);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDevicePrinterType (not for TCP devices)
   //--------------------------------------------------------
   public int SetDevicePrinterType(short DevIdx, short PrinterType)
   {
      int RetError = 0;

      // PrinterType reaches the native library as given.
      RetError = HT_DeviceLib_SetDevicePrinterType(DevIdx, PrinterType);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDevicePaperFormat (not for TCP devices)
   //--------------------------------------------------------
   public int GetDevicePaperFormat(short DevIdx)
   {
      int RetError = 0;

      // Paper format, or an error code, is returned and stored.
      RetError = HT_DeviceLib_GetDevicePaperFormat(DevIdx);
      _LastError = RetError;
      return RetError;
   }
  //--------------------------------------------------------
   // SetDevicePaperFormat (not for TCP devices)
   //--------------------------------------------------------
   public int SetDevicePaperFormat(short DevIdx, short PaperFormat)
   {
      int RetError = 0;

      // PaperFormat is forwarded; the native status becomes _LastError.
      RetError = HT_DeviceLib_SetDevicePaperFormat(DevIdx, PaperFormat);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceTcpAdress (only for serial/bt connected devices)
   //--------------------------------------------------------
   public int GetDeviceTcpAddress(short DevIdx)
   {
      int RetError = 0;

      // The native call returns the network address packed into an int.
      RetError = HT_DeviceLib_GetDeviceTcpAddress(DevIdx);
      // _LastError is cleared instead of taking the result, so the returned address is never read
      // as an error code.
      _LastError = 0;
      return RetError;
   }
   //--------------------------------------------------------
   // GetDeviceTcpPort (only for serial/bt connected devices)
   //--------------------------------------------------------
   public int GetDeviceTcpPort(short DevIdx)
   {
      int RetError = 0;

      // The port comes back as an int value.
      RetError = HT_DeviceLib_GetDeviceTcpPort(DevIdx);
      // As with the address, _LastError is reset to 0 whatever the returned port is.
      _LastError =  0;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceTcpAdress (only for serial/bt connected devices)
   //--------------------------------------------------------
   public int SetDeviceTcpAddress(short DevIdx, uint NetAddr)
   {
      int RetError = 0;

      // The 32-bit uint address is passed unchanged; only this setter's status goes to _LastError.
      RetError = HT_DeviceLib_SetDeviceTcpAddress(DevIdx, NetAddr);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // GetDeviceSubnetMask (only for serial/bt connected devices)
   //--------------------------------------------------------
   public int GetDeviceSubnetMask(short DevIdx)
   {
      int RetError = 0;

      // Subnet mask packed into an int, like the address getter.
      RetError = HT_DeviceLib_GetDeviceSubnetMask(DevIdx);
      // _LastError is cleared rather than set, matching the other address getters.
      _LastError = 0;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceSubnetMask (only for serial/bt connected devices)
   //--------------------------------------------------------
   public int SetDeviceSubnetMask(short DevIdx, uint SubnetMask)
   {
      int RetError = 0;

      // SubnetMask is forwarded as given, and the native status is recorded.
      RetError = HT_DeviceLib_SetDeviceSubnetMask(DevIdx, SubnetMask);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // GetDeviceGatewayAddress (only for serial/bt connected devices)
   //--------------------------------------------------------
   public int GetDeviceGatewayAddress(short DevIdx)
   {
      int RetError = 0;

      // Gateway address packed into an int.
      RetError = HT_DeviceLib_GetDeviceGatewayAddress(DevIdx);
      // _LastError is reset so the address value is not mistaken for a status.
      _LastError = 0;
      return RetError;
   }
   //--------------------------------------------------------
   // SetDeviceGatewayAddress (only for serial/bt connected devices)
   //--------------------------------------------------------
   public int SetDeviceGatewayAddress(short DevIdx, uint NetAddr)
   {
      int RetError = 0;

      // NetAddr is passed unchanged; the status goes to both the return value and _LastError.
      RetError = HT_DeviceLib_SetDeviceGatewayAddress(DevIdx, NetAddr);
      _LastError = RetError;
      return RetError;
   }
   //--------------------------------------------------------
   // GetDeviceTcpPassword (only for serial/bt connected devices)
   //--------------------------------------------------------
   public string GetDeviceTcpPassword(short DevIdx)
   {
      int RetError = 0;
      // A 52-byte buffer, read and trimmed with the same decode-and-cut steps as
      // GetDeviceCompanyName.
      byte[] b1 = new byte[52];
      string TempStr;
      System.Text.Encoding ed;
      int End;
      unsafe {
         fixed (byte* pName = b1) {
            // The native call writes into pinned memory through pName.
            RetError = HT_DeviceLib_GetDeviceTcpPassword(DevIdx, pName);
         }
      }
      ed = System.Text.Encoding.GetEncoding(0);
      TempStr = ed.GetString(b1);
      // Text after the first NUL is discarded; the string is returned even if RetError reports a
      // failure.
      End = TempStr.IndexOf('\0');
      if (End >= 0) TempStr = TempStr.Substring(0, End);
      _LastError = RetError;
      return TempStr;
   }

   //--------------------------------------------------------
   // SetDeviceTcpPassword (only for serial/bt connected devices)
   //--------------------------------------------------------
   public unsafe int SetDeviceTcpPassword(short DevIdx, string Password)
   {
      int RetError = 0;
      char[] Char1;

      // A null password stops here with ERROR_POINTER_INVALID and no native call.
      if (Password == null) {
         RetError = (int)HT_DeviceLib_CODE.ERROR_POINTER_INVALID;
         _LastError = RetError;
         return RetError;
      }

      Password = Password.TrimEnd(' '); // delete unnecessary blanks
      // The appended NUL terminates the string for the native side.
      Password += "\0";
      Char1 = Password.ToCharArray();

      fixed (char* pStr = Char1) {
         // The status of the password write is returned and stored.
         RetError = HT_DeviceLib_SetDeviceTcpPassword(DevIdx, pStr);
      }
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetDeviceTcpStationName (only for serial/bt connected devices)
   //--------------------------------------------------------
   public string GetDeviceTcpStationName(short DevIdx)
   {
      int RetError = 0;
      // A 20-byte buffer, so at most 20 bytes of station name come back. Without a NUL among them,
      // all 20 bytes form the string.
      byte[] b1 = new byte[20];
      string TempStr;
      System.Text.Encoding ed;
      int End;
      unsafe {
         fixed (byte* pName = b1) {
            RetError = HT_DeviceLib_GetDeviceTcpStationName(DevIdx, pName);
         }
      }
      ed = System.Text.Encoding.GetEncoding(0);
      TempStr = ed.GetString(b1);
      End = TempStr.IndexOf('\0');
      if (End >= 0) TempStr = TempStr.Substring(0, End);
      _LastError = RetError;
      return TempStr;
   }
   //--------------------------------------------------------
   // SetDeviceTcpStationName (only for serial/bt connected devices)
   //--------------------------------------------------------
   public unsafe int SetDeviceTcpStationName(short DevIdx, string StationName)
   {
      int RetError = 0;
      char[] Char1;

      // A null station name is refused before any conversion.
      if (StationName == null) {
         RetError = (int)HT_DeviceLib_CODE.ERROR_POINTER_INVALID;
         _LastError = RetError;
         return RetError;
      }
      StationName = StationName.TrimEnd(' '); // delete unnecessary blanks
      StationName += "\0";
      // The NUL appended above means Char1 holds at least one element.
      Char1 = StationName.ToCharArray();
      if (Char1.Length == 0) {
         Char1 = new char[1];
         Char1[0] = (char)0; // wenns leer ist, schreibt die lib nicht
      }
      fixed (char* pStr = Char1) {
         // The station name is sent as a pointer to pinned UTF-16 chars.
         RetError = HT_DeviceLib_SetDeviceTcpStationName(DevIdx, pStr);
      }
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // SetDeviceBlackboxMode 
   //--------------------------------------------------------
   public int SetDeviceBlackboxMode(short DevIdx, short Mode)
   {
      int RetError = 0;

      // Same three-way dispatch as the date/time write. The result is returned without updating
      // _LastError.
      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP) RetError = (int)cTcp.SetDeviceBlackboxMode(DevIdx, Mode);
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint) RetError = (int)cTcpInt.SetDeviceBlackboxMode(DevIdx, Mode);
      else RetError = HT_DeviceLib_SetDeviceBlackboxMode(DevIdx, Mode);

      return RetError;

   }
   //--------------------------------------------------------
   // SetDeviceBlackboxModeExt (FlagBlockKeyBoard)
   //--------------------------------------------------------
   public int SetDeviceBlackboxMode(short DevIdx, short Mode, short FlagBlockKeyBoard )
   {
      int RetError = 0;

      // This overload also forwards FlagBlockKeyBoard; on the native path it calls
      // HT_DeviceLib_SetDeviceBlackboxModeExt instead of the plain function.
      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP) RetError = (int)cTcp.SetDeviceBlackboxMode(DevIdx, Mode, FlagBlockKeyBoard);
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint) RetError = (int)cTcpInt.SetDeviceBlackboxMode(DevIdx, Mode, FlagBlockKeyBoard);
      else RetError = HT_DeviceLib_SetDeviceBlackboxModeExt(DevIdx, Mode, FlagBlockKeyBoard);

      return RetError;
   }

   //--------------------------------------------------------
   //GetDeviceMode 
   //--------------------------------------------------------
   public int GetDeviceMode(short DevIdx)
   {
      int RetError = 0;

      // Dispatched like the blackbox calls; the mode or error code is returned raw and _LastError
      // is left as it was.
      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP) RetError = (int)cTcp.GetDeviceMode(DevIdx);
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint) RetError = (int)cTcpInt.GetDeviceMode(DevIdx);
      else RetError = HT_DeviceLib_GetDeviceMode(DevIdx);

      return RetError;
   }

   //--------------------------------------------------------
   // SetDeviceHYDROrunMode 
   //--------------------------------------------------------
   public int SetDeviceHYDROrunMode(short DevIdx, short Mode)
   {
      int RetError = 0;

      // Native-only call; its status is returned but not recorded in _LastError.
      RetError = HT_DeviceLib_SetDeviceHYDROrunMode(DevIdx, Mode);


      return RetError;

   }
   //--------------------------------------------------------
   //GetDeviceHYDROrunMode 
   //--------------------------------------------------------
   public int GetDeviceHYDROrunMode(short DevIdx)
   {
      int RetError = 0;

   
      // The mode value comes straight from the native library.
      RetError = HT_DeviceLib_GetDeviceHYDROrunMode(DevIdx);
     

      return RetError;
   }

   //--------------------------------------------------------
   // SetDeviceLoggerMode 
   //--------------------------------------------------------
   public int SetDeviceLoggerMode(short DevIdx, short Mode)
   {
      int RetError = 0;

      // Native-only, and _LastError is not updated.
      RetError = HT_DeviceLib_SetDeviceLoggerMode(DevIdx, Mode);


      return RetError;

   }
   //--------------------------------------------------------
   //GetDeviceLoggerMode 
   //--------------------------------------------------------
   public int GetDeviceLoggerMode(short DevIdx)
   {
      int RetError = 0;


      // Returns the logger mode, or an error code, directly.
      RetError = HT_DeviceLib_GetDeviceLoggerMode(DevIdx);


      return RetError;
   }

   //--------------------------------------------------------
   // FormatDeviceMemoryCard
   //--------------------------------------------------------
   public int FormatDeviceMemoryCard(short DevIdx)
   {
      int RetError = 0;

      // Formatting is dispatched like the date/time write; the code is returned but not stored in
      // _LastError.
      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP) RetError = (int)cTcp.FormatDeviceMemoryCard(DevIdx);
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint) RetError = (int)cTcpInt.FormatDeviceMemoryCard(DevIdx);
      else RetError = HT_DeviceLib_FormatDeviceMemoryCard(DevIdx);

      return RetError;
   }
   //--------------------------------------------------------
   // MountDeviceVolume (for ISDS instruments only / not for TCP devices)
   //--------------------------------------------------------
   public int MountVolume(short DevIdx, short VolIdx)
   {
      int RetError = 0;

      // On TCP the call is refused with ERROR_OPERATION_FAILED without reaching any back end, and
      // _LastError is left unchanged. On TCPint, ERROR_TEXTID_MAX is stored and returned at once.
      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP) RetError = (int)HT_DeviceLib_CODE.ERROR_OPERATION_FAILED;
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint) { _LastError = RetError = (int)HT_DeviceLib_CODE.ERROR_TEXTID_MAX; return RetError; }
      else RetError = HT_DeviceLib_MountVolume(DevIdx, VolIdx);

      return RetError;
   }
   //--------------------------------------------------------
   // ExposeDeviceVolume (for ISDS instruments only / not for TCP devices)
   //--------------------------------------------------------
   public int ExposeVolume(short DevIdx, short VolIdx, bool ReadOnlyFlag)
   {
      int RetError = 0;

      // Same refusals as MountVolume; ReadOnlyFlag is used only on the native path.
      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP) RetError = (int)HT_DeviceLib_CODE.ERROR_OPERATION_FAILED;
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint) { _LastError = RetError = (int)HT_DeviceLib_CODE.ERROR_TEXTID_MAX; return RetError; }
      else RetError = HT_DeviceLib_ExposeVolume(DevIdx, VolIdx, ReadOnlyFlag);

      return RetError;
   }
   
   //--------------------------------------------------------
   // DeviceStartCanOpen (for CANopen master instruments import only)
   //--------------------------------------------------------
   public int DeviceStartCanOpen(short DevIdx, short BusIdx)
   {
      int RetError = 0;

      // BusIdx reaches all three paths; the result is returned without setting _LastError.
      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP) RetError = (int)cTcp.DeviceStartCanOpen(DevIdx, BusIdx);
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint) RetError = (int)cTcpInt.DeviceStartCanOpen(DevIdx, BusIdx);
      else RetError = HT_DeviceLib_DeviceStartCanOpen(DevIdx, BusIdx);

      return RetError;
   }
   //--------------------------------------------------------
   // DeviceStartLAN (for CANopen master instruments only)
   //--------------------------------------------------------
   public unsafe int DeviceStartLAN(short DevIdx, ref string IPAdress)
   {
      int RetError = 0;

      // Both TCP interface types return early, before any buffer is read, so IPAdress keeps the
      // value the caller passed in.
      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP) {  RetError = (int)HT_DeviceLib_CODE.ERROR_POINTER_INVALID; _LastError = RetError; return RetError; }
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint) { RetError = (int)HT_DeviceLib_CODE.ERROR_TEXTID_MAX; _LastError = RetError; return RetError;}

      // A 24-byte buffer for the address text, which is decoded and cut at the first NUL as in the
      // string getters.
      var b1 = new byte[24];
      System.Text.Encoding ed;
      int End;
      fixed (byte* pName = b1) {
         RetError = HT_DeviceLib_DeviceStartLAN(DevIdx, pName);
      }
      ed = System.Text.Encoding.GetEncoding(0);
      // IPAdress is replaced whenever the native path runs, whether or not the call succeeded.
      IPAdress = ed.GetString(b1);
      End = IPAdress.IndexOf('\0');
      if (End >= 0) IPAdress = IPAdress.Substring(0, End);

      _LastError = RetError;
      return RetError;
   }
   
   //--------------------------------------------------------
   // GetScreenBuffer
   //
   //  get display data from device
   //--------------------------------------------------------
   public unsafe int GetScreenBuffer(short DevIdx, ref byte[] Buffer)
   {
      int RetError = 0;

      // Only TCPint has its own path here; TCP and every other interface use the native call.
      // cTcpInt receives the array by ref and may therefore replace it.
      if(_InterfaceType == HTCL_TYP_INTERFACE.TCPint) RetError = (int)cTcpInt.GetScreenBuffer(DevIdx, ref Buffer);
      else {
         // The native function receives only a pointer, not a length, so the caller's array sets
         // the room available. Pinning a null or empty array yields a null pointer.
         fixed (byte* di = Buffer) {
            RetError = HT_DeviceLib_GetScreenBuffer(DevIdx, di);
         }
      }
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetScreenBufferOld (not TCP devices)
   //--------------------------------------------------------
   // for backward compatibility only
   // use GetScreenBuffer instead
   public unsafe int GetScreenBufferOld(short DevIdx, ref byte[] Buffer)
   {
      int RetError = 0;

      fixed (byte* di = Buffer) {
         // Native-only, with the same pinned-buffer handoff as GetScreenBuffer.
         RetError = HT_DeviceLib_GetScreenBufferOld(DevIdx, di);
      }
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // SendKeycode
   //--------------------------------------------------------
   public int SendKeycode(short DevIdx, short KeyCode)
   {
      int RetError = 0;


      // The key code is sent to the native library for every interface type, and the status is
      // recorded.
      RetError = HT_DeviceLib_SendKeycode(DevIdx, KeyCode);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // ErrorGetListFromInstrument (not for TCP devices)
   //--------------------------------------------------------
   public unsafe int[] ErrorGetListFromInstrument(short DevIdx)
   {
      int RetError = 0;
      // Fixed room for 100 codes; the list read back ends at its first 0 entry.
      int[] ErrorList = new int[100];
      int[] OutList = new int[0];

      fixed (int* el = ErrorList) {
         RetError = HT_DeviceLib_ErrorGetListFromInstrument(DevIdx, el);
      }
      // reserve memory in return array
      if (RetError >= 0) {
         // The list is copied only on a non-negative status; a failure returns the empty array
         // from OutList's initial value. For example, ErrorList starting 12, 7, 0 gives ListLen 2
         // and returns {12, 7}.
         int ListLen = 0;
         while (ErrorList[ListLen] != 0) ListLen++;

         OutList = new int[ListLen]; // array of ListLength
         for (int i = 0; i < ListLen; i++) OutList[i] = ErrorList[i];
      }
      _LastError = RetError;
      return OutList;
   }

   //--------------------------------------------------------
   // ErrorGetAsStringFromInstrument (not for TCP devices)
   //--------------------------------------------------------
   public unsafe string ErrorGetAsStringFromInstrument(short DevIdx, int ErrorCode)
   {
      int RetError = 0;
      // A 200-byte buffer for the message text of ErrorCode.
      byte[] b1 = new byte[200];

      string TempStr;
      System.Text.Encoding ed;
      int End;


      fixed (byte* pName = b1) {
         RetError = HT_DeviceLib_ErrorGetAsStringFromInstrument(DevIdx, ErrorCode, pName);
         
      }
      ed = System.Text.Encoding.GetEncoding(0);

      TempStr = ed.GetString(b1);
      // This second decode with Encoding.Default replaces the result of the first, so
      // Encoding.Default decides the final text.
      TempStr = System.Text.Encoding.Default.GetString(b1);
     
      End = TempStr.IndexOf('\0');
      // Cutting at the first NUL gives the message without padding; the text is returned even when
      // RetError signals failure.
      if (End >= 0) TempStr = TempStr.Substring(0, End);
      _LastError = RetError;
      return TempStr;
   }

   //--------------------------------------------------------
   // IsIsdsProgrammable (not for TCP devices)
   //--------------------------------------------------------
   public bool IsIsdsProgrammable(short DevIdx)
   {
      // The bool comes straight from the native function, and _LastError is left as it was.
      return HT_DeviceLib_IsIsdsProgrammable(DevIdx);
   }

   //--------------------------------------------------------
   // ErrorDeleteInInstrumentList (not for TCP devices)
   //--------------------------------------------------------
   public int ErrorDeleteInInstrumentList(short DevIdx, int ErrorCode)
   {
      int RetError = 0;

      // ErrorCode selects the entry to remove; the status is stored and returned.
      RetError = HT_DeviceLib_ErrorDeleteInInstrumentList(DevIdx, ErrorCode);
      _LastError = RetError;
      return RetError;
   }

   //--------------------------------------------------------
   // GetProjectSupportedNumber (not for TCP devices)
   //--------------------------------------------------------
   public int GetProjectSupportedNumber(short DevIdx)
   {
      int RetError = 0;


      // The native count or error code is returned raw, without updating _LastError.
      RetError = HT_DeviceLib_GetProjectSupportedNumber(DevIdx);
      return RetError;
   }
   //--------------------------------------------------------
   // ReadProjectParameter
   //--------------------------------------------------------
   public int ReadProjectParameter(short DevIdx, short PrjIdx)
   {
      int RetError = 0;

      // When _LicenseFlag is false, the call stops with ERROR_FUNCTION_DENIED before any device
      // access.
      if (!_LicenseFlag) { RetError = (int)HT_DeviceLib_CODE.ERROR_FUNCTION_DENIED; _LastError = RetError; return RetError; }

      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
      {
         // The channel count is the sum of the five channel kinds in _Device[DevIdx]. For example,
         // 4 AD + 2 AA + 1 FRQ + 8 DIO + 0 SPEC gives 15. Only the TCP objects take this count;
         // the native call does not.
         int NumChn = _Device[DevIdx].ADchannels + _Device[DevIdx].AAchannels + _Device[DevIdx].FRQchannels;
         NumChn += _Device[DevIdx].DIOchannels + _Device[DevIdx].SPECchannels;

         RetError = (int)cTcp.ReadProjectParameter( DevIdx, PrjIdx, NumChn);
      }
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
      {
         int NumChn = _Device[DevIdx].ADchannels + _Device[DevIdx].AAchannels + _Device[DevIdx].FRQchannels;
         NumChn += _Device[DevIdx].DIOchannels + _Device[DevIdx].SPECchannels;

         RetError = (int)cTcpInt.ReadProjectParameter(DevIdx, PrjIdx, NumChn);
      }
      else RetError = HT_DeviceLib_ReadProjectParameter(DevIdx, PrjIdx);

      // _LastError is set only by the license refusal; the read result is just returned.
      return RetError;
   }
   //--------------------------------------------------------
   // GetProjectName (not for TCP devices)
   //--------------------------------------------------------
   public unsafe string GetProjectName(short DevIdx, short PrjIdx)
   {
      int RetError = 0;
      // A 20-byte buffer for the project name of slot PrjIdx.
      byte[] b1 = new byte[20];
      string TempStr;
      System.Text.Encoding ed;
      int End;


      fixed (byte* pName = b1) {
         RetError = HT_DeviceLib_GetProjectName(DevIdx, PrjIdx, pName);
        
      }
      ed = System.Text.Encoding.GetEncoding(0);
      TempStr = ed.GetString(b1);
      End = TempStr.IndexOf('\0');
      // Decoded and cut at the first NUL like the device string getters; the name is returned even
      // on failure.
      if (End >= 0) TempStr = TempStr.Substring(0, End);
      _LastError = RetError;
      return TempStr;
   }
   //--------------------------------------------------------
   // LoadProject
   //--------------------------------------------------------
   public int LoadProject(short DevIdx, short PrjIdx)
   {
      int RetError = 0;

      // The native load runs first for every interface type; only if it returns 0 are parameters
      // copied out on the TCP and TCPint paths.
      RetError = HT_DeviceLib_LoadProject(DevIdx, PrjIdx);

      // copy all parameter for TCP devices
      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP && RetError == 0) 
      {
         // Display, memory and device parameters are written in that order, each only if the
         // previous write returned 0.
         RetError = WriteDisplayParameter(DevIdx);
         if (RetError == 0) RetError = WriteMemoryParameter(DevIdx);
         if (RetError == 0) RetError = WriteDeviceParameter(DevIdx);
         if (RetError == 0)
         {
            int NumChn = _Device[DevIdx].ADchannels + _Device[DevIdx].AAchannels + _Device[DevIdx].FRQchannels;
            NumChn += _Device[DevIdx].DIOchannels + _Device[DevIdx].SPECchannels;
            // Channels 0 to NumChn-1 are written one after another, each whatever the previous
            // write returned, so RetError ends with the last channel's code.
            for (int ChnIdx = 0; ChnIdx < NumChn; ChnIdx++)
            {
               RetError = WriteChannelParameter(DevIdx, (short)ChnIdx);
            }
         }
      }
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint && RetError == 0)
      {
         RetError = WriteDisplayParameter(DevIdx);
         // For a device whose Type is BR_CS1000, a failed display write is treated as success so
         // the later writes still run.
         if(RetError != 0 && _Device[DevIdx].Type == (int)HT_DeviceLib_SubType.BR_CS1000 ) 
         {
            RetError = 0;
         }
         if (RetError == 0) RetError = WriteMemoryParameter(DevIdx);
         if (RetError == 0) RetError = WriteDeviceParameter(DevIdx);
         if (RetError == 0)
         {
            int NumChn = _Device[DevIdx].ADchannels + _Device[DevIdx].AAchannels + _Device[DevIdx].FRQchannels;
            NumChn += _Device[DevIdx].DIOchannels + _Device[DevIdx].SPECchannels;
            for (int ChnIdx = 0; ChnIdx < NumChn; ChnIdx++)
            {
               RetError = WriteChannelParameter(DevIdx, (short)ChnIdx);
            }
         }
      }
      return RetError;
   }
   //--------------------------------------------------------
   // SetInternalStructureFromProject (not for TCP devices)
   //--------------------------------------------------------
   public int SetInternalStructureFromProject(short DevIdx, short PrjIdx)
   {
      int RetError = 0;

      // Native-only; the status is returned without being recorded.
      RetError = HT_DeviceLib_SetInternalStructureFromProject(DevIdx, PrjIdx);
      return RetError;
   }
   //--------------------------------------------------------
   // WriteProjectParameter
   //--------------------------------------------------------
   public int WriteProjectParameter(short DevIdx, short PrjIdx)
   {
      int RetError = 0;

      // DevIdx is checked against _DeviceCounter before the license and before _Device[DevIdx] is
      // indexed, so an unknown device reports ERROR_NO_DEVICE_AVAILABLE.
      if (DevIdx >= _DeviceCounter) { RetError = (int)HT_DeviceLib_CODE.ERROR_NO_DEVICE_AVAILABLE; _LastError = RetError; return RetError; }
      if (!_LicenseFlag) { RetError = (int)HT_DeviceLib_CODE.ERROR_FUNCTION_DENIED; _LastError = RetError; return RetError; }

      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
      {
         // sum up number of channels
         int NumChn = _Device[DevIdx].ADchannels + _Device[DevIdx].AAchannels + _Device[DevIdx].FRQchannels;
         // The same five-part channel sum as ReadProjectParameter feeds the TCP write.
         NumChn += _Device[DevIdx].DIOchannels + _Device[DevIdx].SPECchannels;

         RetError = (int)cTcp.WriteProjectParameter(DevIdx, PrjIdx, NumChn);
      }
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
      {
         // sum up number of channels
         int NumChn = _Device[DevIdx].ADchannels + _Device[DevIdx].AAchannels + _Device[DevIdx].FRQchannels;
         NumChn += _Device[DevIdx].DIOchannels + _Device[DevIdx].SPECchannels;

         RetError = (int)cTcpInt.WriteProjectParameter(DevIdx, PrjIdx, NumChn);
      }
      else RetError = HT_DeviceLib_WriteProjectParameter(DevIdx, PrjIdx);

      // _LastError is set only by the two early refusals.
      return RetError;
   }
   //--------------------------------------------------------
   // SetProjectName (not for TCP devices)
   //--------------------------------------------------------
   public unsafe int SetProjectName(short DevIdx, short PrjIdx, string Name)
   {
      int RetError = 0;

      // There is no null check or trimming here; in C#, null + "\0" gives "\0", so a null name is
      // sent as an empty string. The result is not stored in _LastError.
      Name += "\0";
      var Char1 = Name.ToCharArray();
      fixed (char* pStr = Char1) {
         RetError = HT_DeviceLib_SetProjectName(DevIdx, PrjIdx, pStr);
      }
      return RetError;
   }
   //--------------------------------------------------------
   // SaveProject (not for TCP devices)
   //--------------------------------------------------------
   public int SaveProject(short DevIdx, short PrjIdx)
   {
      int RetError = 0;

      // Native-only save; the status is returned raw.
      RetError = HT_DeviceLib_SaveProject(DevIdx, PrjIdx);
      return RetError;
   }

   //--------------------------------------------------------
   // DeleteProject
   //--------------------------------------------------------
   public int DeleteProject(short DevIdx, short PrjIdx)
   {
      int RetError = 0;

     
      // Deletion is dispatched across all three interfaces; _LastError is not updated.
      if (_InterfaceType == HTCL_TYP_INTERFACE.TCP) RetError = (int)cTcp.DeleteProject(DevIdx, PrjIdx);
      else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint) RetError = (int)cTcpInt.DeleteProject(DevIdx, PrjIdx);
      else RetError = HT_DeviceLib_DeleteProject(DevIdx, PrjIdx);

      return RetError;
   }
   //--------------------------------------------------------
   // RenameProject (not for TCP devices)
   //--------------------------------------------------------
   public unsafe int RenameProject(short DevIdx, short PrjIdx, string Name)
   {
      int RetError = 0;

      // A null name is refused with ERROR_POINTER_INVALID, and only this exit records _LastError.
      if (Name == null) {
         RetError = (int)HT_DeviceLib_CODE.ERROR_POINTER_INVALID;
         _LastError = RetError;
         return RetError;
      }

      Name = Name.TrimEnd(' '); // delete unnecessary blanks
      Name += "\0";
      var Char1 = Name.ToCharArray();

      if (Name.Length < 1) {
         RetError = (int)HT_DeviceLib_CODE.ERROR_INVALID_FILENAME;
         _LastError = RetError;
         return RetError;
      }

      fixed (char* pStr = Char1) {
         // On the normal path the native result is returned without updating _LastError.
         RetError = HT_DeviceLib_RenameProject(DevIdx, PrjIdx, pStr);
      }
      return RetError;
   }
   //--------------------------------------------------------
   // SaveProjectAsFile (not for TCP devices)
   //--------------------------------------------------------
   public unsafe int SaveProjectAsFile(short DevIdx, short PrjIdx, string FileName)
   {
      int RetError = 0;
      char[] Char1;

      if (FileName == null) {
         RetError = (int)HT_DeviceLib_CODE.ERROR_POINTER_INVALID;
         _LastError = RetError;
         return RetError;
      }

      // The file name gets the same trimming and NUL termination as the name setters.
      FileName = FileName.TrimEnd(' '); // delete unnecessary blanks
      FileName += "\0";
      Char1 = FileName.ToCharArray();

      fixed (char* pStr = Char1) {
         // The native status is returned; only the null exit above records _LastError.
         RetError = HT_DeviceLib_SaveProjectAsFile(DevIdx, PrjIdx, pStr);
      }
      return RetError;
   }
   //--------------------------------------------------------
   // LoadProjectFromFile (not for TCP devices)
   //--------------------------------------------------------
   public unsafe int LoadProjectFromFile(short DevIdx, short PrjIdx, string FileName)
   {
      int RetError = 0;
      char[] Char1;

      if (FileName == null) {
         RetError = (int)HT_DeviceLib_CODE.ERROR_POINTER_INVALID;
         _LastError = RetError;
         return RetError;
      }

      // Prepared the same way as in SaveProjectAsFile.
      FileName = FileName.TrimEnd(' '); // delete unnecessary blanks
      FileName += "\0";
      Char1 = FileName.ToCharArray();

      fixed (char* pStr = Char1) {
         // Loads the file into slot PrjIdx through the native library; the status is returned raw.
         RetError = HT_DeviceLib_LoadProjectFromFile(DevIdx, PrjIdx, pStr);
      }
      return RetError;
   }

   //--------------------------------------------------------
   // EnterVirtualProjectMode  (not for TCP devices)
   //--------------------------------------------------------
   public int EnterVirtualProjectMode(short DevIdx, short PrjIdx )
   {
      // Direct pass-through to the native library; _LastError is not touched.
      int RetError = HT_DeviceLib_EnterVirtualProjectMode(DevIdx, PrjIdx);
           
      return RetError;
   }

   //--------------------------------------------------------
   // LeaveVirtualProjectMode (not for TCP devices)
   //--------------------------------------------------------
   public int LeaveVirtualProjectMode(short DevIdx)
   {
      // Native call only, with the status returned as received.
      int RetError = HT_DeviceLib_LeaveVirtualProjectMode(DevIdx);
      
      return RetError;
   }
}
