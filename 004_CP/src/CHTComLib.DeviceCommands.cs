using System;

/****************************************************************************/
/* This file represents the CHTComLib library                               */
/*                                                                          */
/* For instructions how to use this Library                                 */
/* see DeviceComLibC++ Programmers Guide.pdf"                               */
/****************************************************************************/

public partial class CHTComLib
{

 /****************************************************************************/
 /* Device commands                                                          */
 /****************************************************************************/

    //---------------------------------------------------------------------------
    // FUNCTION: GetFirmwareVersionFromFile()
    //
    // INPUT:    FileName = name of the file including path
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   string version
    //
    // Retrieves the firmware version from the firmware file.
    //---------------------------------------------------------------------------
public string GetFirmwareVersionFromFile(string FileName)
{
   int Err = 0;
   byte[] Version = new byte[60];
   char[] Str;
   string FileVersion;
   System.Text.Encoding Enc;
   int pos;

   // A null name is rejected before any native call with HT_ERR_NO_FILENAME, which is also stored
   // in _LastError. The returned "" looks the same as an empty version text, so callers must read
   // _LastError.
   if (FileName == null)
   {
      Err = (int)CHTError.HT_ERR_NO_FILENAME;
      _LastError = Err;
      return("");
   }

   // Only trailing blanks are removed. Leading blanks, tabs and other whitespace are passed on
   // unchanged.
   FileName = FileName.TrimEnd(' ');
   // fixed over a char array adds no terminator, so the NUL is appended here. The native side
   // receives 16-bit chars up to that NUL. TrimEnd runs first so trailing blanks never become part
   // of the name.
   FileName = FileName + '\0';
   Str = FileName.ToCharArray();
   unsafe
   {
      fixed (char* pFileName=Str)
      fixed (byte* pVersion=Version)
      {
         // No buffer length is passed, so the 60-byte Version array is the only bound on what the
         // native side writes. Both arrays are pinned only for this call, and the native side must
         // not keep the pointers after it returns.
         Err = HT_DeviceLib_GetFirmwareVersionFromFile( pFileName, pVersion );
      }
   }
  // Convert string into others
  Enc = System.Text.Encoding.GetEncoding(0);
  // Code page 0 selects the runtime's default encoding, so the byte-to-char mapping depends on the
  // platform. All 60 bytes are decoded, zeros included. Example: "1.20" followed by 56 zero bytes
  // decodes to 60 chars and is cut back to 4 at the first '\0'.
  FileVersion = Enc.GetString(Version);
  pos = FileVersion.IndexOf('\0');
  if (pos >= 0) FileVersion = FileVersion.Substring(0,pos);
  // _LastError is set last, after decoding. If the native call writes nothing, the zero-filled
  // buffer decodes to an empty string.
  _LastError = Err;
  return(FileVersion);
}


 //---------------------------------------------------------------------------
    // FUNCTION: GetFirmwareBuildFromFile()
    //
    // INPUT:    FileName = name of the file including path
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   string build
    //
    // Retrieves the firmware build from the firmware file.
    //---------------------------------------------------------------------------
public string GetFirmwareBuildFromFile(string FileName)
{
   // Same flow as GetFirmwareVersionFromFile with a 60-byte build buffer. The terminator, decoding
   // and trimming notes there apply here as well.
   int Err = 0;
   byte[] Build = new byte[60];
   char[] Str;
   string FileBuild;
   System.Text.Encoding Enc;
   int pos;

   if (FileName == null)
   {
      Err = (int)CHTError.HT_ERR_NO_FILENAME;
      _LastError = Err;
      return("");
   }

   FileName = FileName.TrimEnd(' ');
   FileName = FileName + '\0';
   Str = FileName.ToCharArray();
   unsafe
   {
      fixed (char* pFileName=Str)
      fixed (byte* pBuild=Build)
      {
         Err = HT_DeviceLib_GetFirmwareBuildFromFile( pFileName, pBuild );
      }
   }
  // Convert string into others
  Enc = System.Text.Encoding.GetEncoding(0);
  FileBuild = Enc.GetString(Build);
  pos = FileBuild.IndexOf('\0');
  if (pos >= 0) FileBuild = FileBuild.Substring(0,pos);
  _LastError = Err;
  return(FileBuild);
}


    //---------------------------------------------------------------------------
    // FUNCTION: GetFirmwareDeviceSubTypeFromFile()
    //
    // INPUT:    FileName = name of the file including path
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_DEVTYP_DR2.. HT_DEVTYP_GI2..
    //
    // Gets the sub type of the device for the firmware from the firmware file. 
    // The subtype differs e.g. for one DR or two DR inside the unit
    //---------------------------------------------------------------------------
public Int32 GetFirmwareDeviceSubTypeFromFile(string FileName)
{
   // The native result is both value and status. Non-negative values are the sub type and negative
   // values are error codes.
   int Err = 0;
   byte[] Build = new byte[3];
   char[] Str;

   if (FileName == null)
   {
      Err = (int)CHTError.HT_ERR_NO_FILENAME;
      _LastError = Err;
      return(0);
   }

   FileName = FileName.TrimEnd(' ');
   FileName = FileName + '\0';
   Str = FileName.ToCharArray();
   unsafe
   {
      fixed (char* pFileName=Str)
      {
         Err = HT_DeviceLib_GetFirmwareDeviceSubTypeFromFile( pFileName );
        
      }
   }
  // _LastError is cleared for any non-negative result, so a valid sub type is never read as an
  // error. The null-name path returns 0 rather than a negative code and reports the failure only
  // through _LastError.
  if (Err < 0) _LastError = Err;
  else         _LastError = 0;
  return(Err);
}

    //---------------------------------------------------------------------------
    // FUNCTION: GetFirmwareDeviceType()
    //
    // INPUT:    FileName = name of the file including path
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_DEVTYP_DR2.. HT_DEVTYPE_GI2..
    //
    // Gets the device type of the device for the firmware from the firmware file.
    //---------------------------------------------------------------------------
public Int32 GetFirmwareDeviceTypeFromFile(string FileName)
{
   // The native result is returned unchanged. A null name returns 0, with HT_ERR_NO_FILENAME in
   // _LastError.
   int Err = 0;
   byte[] Build = new byte[60];
   char[] Str;

   if (FileName == null)
   {
      Err = (int)CHTError.HT_ERR_NO_FILENAME;
      _LastError = Err;
      return(0);
   }

   FileName = FileName.TrimEnd(' ');
   FileName = FileName + '\0';
   Str = FileName.ToCharArray();
   unsafe
   {
      fixed (char* pFileName=Str)
      {
         Err = HT_DeviceLib_GetFirmwareDeviceTypeFromFile( pFileName );
        
      }
   }
  return(Err);
}

    //---------------------------------------------------------------------------
    // FUNCTION: GetFirmwareHardwareVersionFromFile() 
    //
    // INPUT:    FileName = name of the file including path
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   GI4: 0-unknown or HT_DEVCFG_CX2
    //
    // Gets the hardware version of the device for the firmware from 
	// the firmware file. If 0 is returned the hardware version is unknown
    //---------------------------------------------------------------------------
public Int32 GetFirmwareHardwareVersionFromFile(string FileName)
{
   // 0 stands for an unknown hardware version, and a null name also returns 0. Only _LastError
   // separates the two cases.
   int Err = 0;
   byte[] Build = new byte[60];
   char[] Str;

   if (FileName == null)
   {
      Err = (int)CHTError.HT_ERR_NO_FILENAME;
      _LastError = Err;
      return(0);
   }

   FileName = FileName.TrimEnd(' ');
   FileName = FileName + '\0';
   Str = FileName.ToCharArray();
   unsafe
   {
      fixed (char* pFileName=Str)
      {
         Err = HT_DeviceLib_GetFirmwareHardwareVersionFromFile( pFileName );
      }
   }
  return(Err);
}


    //--------------------------------------------------------------------------
    // FUNCTION: GetBootloaderVersionInInstrument()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   Version of the bootloader
    //
    // This function returns the version of the installed bootloader task.
    //--------------------------------------------------------------------------

public string GetBootloaderVersionInInstrument(Int16 DevIdx)
{
   // DevIdx goes straight to the native call with no TestParameter check. The 60-byte buffer is
   // the only bound on the version text.
   int Err = 0;
   byte[] Vers = new byte[60];
   string VersionBootloader;
   System.Text.Encoding Enc;
   int pos;

   unsafe
   {
      fixed (byte* pVers=Vers)
      {
         Err = HT_DeviceLib_GetBootloaderVersionInInstrument(DevIdx, pVers);
      }
   }
  // Same decode-and-cut steps as for the firmware version. A zero-filled buffer yields an empty
  // string.
  Enc = System.Text.Encoding.GetEncoding(0);
  VersionBootloader = Enc.GetString(Vers);
  pos = VersionBootloader.IndexOf('\0');
  if (pos >= 0) VersionBootloader = VersionBootloader.Substring(0,pos);
  _LastError = Err;
  return(VersionBootloader);
}

    //---------------------------------------------------------------------------
    // FUNCTION: SetPreloadFileDirectory()
    //
    // INPUT:    Directory = name of directory
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   success
    //
	// Sets a preload directory for updates. If a preload directory is set the librarys are accessing to the files
	// in this directory (FIRMWARE.BIN and PROTECT1.DTA) for firmware updates. If no preload directory is set
	// the current directory is used.  
	//
    //---------------------------------------------------------------------------

public int SetPreloadFileDirectory(string Directory)
{
   int Err = 0;

   // Directory must not be null, because TrimEnd is called on it directly and would throw
   // NullReferenceException. Trailing blanks are removed and a NUL is appended for the native
   // side.
   Directory = Directory.TrimEnd(' ');
   Directory = Directory + '\0';
   char[] Str = Directory.ToCharArray();
   unsafe
   {
      fixed (char* pDirectory=Str)
      {
         Err = HT_DeviceLib_SetPreloadFileDirectory( pDirectory );
      }
   }

  return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: HT_DeviceLib_PrepareFirmwareUpdateRS232()
    //
    // INPUT:    Port = 1,2,3...
    // OUTPUT:   FileName= Name of FileName
    // CHANGED:  
    //
    // RETURN:   ERR_DATAFORMAT Bootloader is not present
    //			 ERR_COMMAND Communication with Bootloader failed
	//			 ERR_FILEKIND Bootloader File not found
	//			 ERR_INIT Function called before PrepareFirmwareUpdate
	//			 ERR_DEVICE Device either not connected, or already executing this function
	//			 ERR_NODE Node number > 63
	//			 ERR_PARAM Node does not exist, or node wrong (<1 or >63), or 
	//						firmware file is to big for device
	//			 ERR_TIMEOUT Communication with Bootloader failed
	//			 ERR_BROKEN Communication broken
    //			 HT_OK Bootloader is in memory RAM is set into Bootloader mode. All updates will be sent with
	//				   the 'Bootloader Task' and not with application Firmware task
    // 				The device is not operational after a successful execution of the function for about 30s (application software will be started automatic after that time frame).
	//				As long as the firmware is not finished successfully in the unit the 'Bootloader Task' is executed.
    //
    // Prepares a RS232 connection for a firmware update. 
    // For firmware update the device needs to be in bootloader mode. In 'non bootloader mode' (so in normal mode)
    // the function will return a ERR_DATAFORMAT error.To put the unit in bootloader mode the function
    // prepares an update and puts the device into bootloader mode. 
    // Afterwards the unit is forced to bootloader mode.
    // The application firmware will be started after 30s. 
    // After a successful execution of this function the function 'STRT_HTCL_DirectUpdateFirmware_RS232'
    // need to be called for transfering the firmware file
    // The function return value specifies either that
	// the device is already in bootloader mode or the device is now in bootloader mode.
	// The communication parameters are 115200 Baud, 8, n,1
    // See also STRT_HTCL_GetFirmwareUpdateStatus, STRT_HTCL_CancelFirmwareUpdate
    // STRT_HTCL_PrepareFirmwareUpdateCAN, STRT_HTCL_StartFirmwareUpdateCAN, STRT_HTCL_StartFirmwareUpdateRS232
    //-------------------------------------------------------------------------

public int PrepareFirmwareUpdateRS232( Int16 Port, string FileName, UInt16 DeviceTyp, Int16 CPUnumber )
{
   int Err = 0;
   
   // FileName must not be null, because TrimEnd is called on it directly and would throw
   // NullReferenceException.
   FileName = FileName.TrimEnd(' ');
   FileName = FileName + '\0';
   char[] Str = FileName.ToCharArray();
   unsafe
   {
      fixed (char* pFileName=Str)
      {
     		Err = HT_DeviceLib_PrepareFirmwareUpdateRS232( Port, pFileName, DeviceTyp, CPUnumber ); 
      }
   }

 return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: StartFirmwareUpdateRS232()
    //
    // INPUT:    In the dll only!! FileName set with PrepareFirmwareUpdateRS232
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_ERR_COMMAND
    //			 HT_ERR_FILEKIND
	//			 HT_ERR_INIT
	//			 HT_ERR_DEVICE
	//			 HT_ERR_NODE
	//			 HT_ERR_PARAM
	//			 HT_ERR_TIMEOUT
	//			 HT_ERR_BROKEN
    //			 HT_OK
    //
    // Starts the actual firmware update for RS232. Before STRT_HTCL_GetFirmwareUpdateStatusRS232 with RS232 
	//should be called for getting status information while firmware update is running.
    // The unit is updated and afterwards it is restartet with the new firmware. The download function return immediately.
    // See also STRT_HTCL_PrepareFirmwareUpdateRS232
    //-------------------------------------------------------------------------

public int StartFirmwareUpdateRS232()
{
   int Err = 0;
   
   Err = HT_DeviceLib_StartFirmwareUpdateRS232(); 

 return(Err);
}


	//--------------------------------------------------------------------------
    // FUNCTION: StartFirmwareUpdate()
    //
    // INPUT:    Port = gives the ID of the module (COM1=1,...) if Flag=Flag4
	//                  NodeId used in PrepareFirmwareUpdateCAN Function
    //                  Filename= File includes a path and a filename
    //			 Flag1 = nothing
	//			 Flag2 = Write in flash memory
	//			 Flag4 = on CAN: reinitzialize instrument and start update process on CAN bus
	//							on RS232: This option is only necessary if the isntrument could not be reinitialized
	//									  while the function PrepareFirmwareUpdateRS232 is called.
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_ERR_COMMAND
    //			 HT_ERR_DEVIDX
    //			 HT_ERR_FILEKIND
	//			 HT_ERR_INIT
	//			 HT_ERR_DEVICE
	//			 HT_ERR_NODE
	//			 HT_ERR_PARAM
	//			 HT_ERR_TIMEOUT
	//			 HT_ERR_BROKEN
    //			 HT_OK
    //
    // Tries to start the actual firmware update for direct and indirect communication.
    // Before STRT_HTCL_GetFirmwareUpdateStatus with direct communication or
    // STRT_HTCL_GetFirmwareUpdateStatus with indirect communication
    // should be called for getting status information while firmware update is running.
    // See also STRT_HTCL_GetFirmwareUpdateStatus, STRT_HTCL_CancelFirmwareUpdate
    // STRT_HTCL_PrepareFirmwareUpdateCAN, STRT_HTCL_StartFirmwareUpdateRS232
    //-------------------------------------------------------------------------

public int StartFirmwareUpdate(Int16 DevIdx, string FileName, Int16 Flag)
{
   int Err = 0;
   
   // FileName must not be null, because TrimEnd is called on it directly and would throw
   // NullReferenceException. Flag is passed through unchanged.
   FileName = FileName.TrimEnd(' ');
   FileName = FileName + '\0';
   char[] Str = FileName.ToCharArray();
   unsafe
   {
      fixed (char* pFileName=Str)
      {
     		Err = HT_DeviceLib_StartFirmwareUpdate( DevIdx, pFileName, Flag );
      }
   }

 return(Err);
}



    //---------------------------------------------------------------------------
    // FUNCTION: GetFirmwareUpdateStatus()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   State= Status of Update
    //					 0norm	 update is not running
	//					 1F_load	  Firmware is to upload
	//					 2B_load	  Flags to download
	//					 3F_reset	  reset Firmware
	//					 4F_test	  test Firmware
	//					 5Canceled	  cancel Firmware
	//					 6B_reset	  reset Bootloader
	//					 7GI2_ldata   upload ADMA. This status will be returned only for GI2TO8 and GI2.
	//								  Other modules are uploading ADMA parallel the last Firmware.
    //			 Progreess= Progress in % (0..100)
	//						  For CAN, committing process and updates are performed parallel. Therefore there could be a time frame of 0% progress (if the updates are not finished yet!).
	// CHANGED:  -
    //
    // RETURN:   HT_OK, HT_ERR_COMMAND, HT_ERR_DEVIDX
    //
    // Gets the actual update status of a running firmware update and the present progress.
    // If state = 0norm then no update is running.
    // See also STRT_HTCL_StartFirmwareUpdate, STRT_HTCL_CancelFirmwareUpdate
    //--------------------------------------------------------------------------

public int GetFirmwareUpdateStatus( Int16 DevIdx, ref int State, ref Int16 Progress )
{
   int Err;

   unsafe
   {
      // State and Progress are pinned in place, so the native call writes straight into the
      // caller's variables. If it writes nothing, they keep the values they had on entry.
      fixed (int* pState=&State)
      fixed (Int16* pProgress=&Progress)
      {
         Err = HT_DeviceLib_GetFirmwareUpdateStatus( DevIdx, pState, pProgress);
      }
   }
 return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: CancelFirmwareUpdate()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK, HT_ERR_COMMAND, HT_ERR_DEVIDX
    //
    // Cancels a running firmware update. This function returns immediately
    // before the firmware update is cancelled. To get the present status call
    // STRT_HTCL_GetFirmwareUpdateStatus with the corresponding indirect
    // communication option.
    // See also STRT_HTCL_StartFirmwareUpdate, STRT_HTCL_GetFirmwareUpdateStatus
    //--------------------------------------------------------------------------

public int CancelFirmwareUpdate(Int16 DevIdx)
{
   int Err;

   Err = HT_DeviceLib_CancelFirmwareUpdate( DevIdx );

  return(Err);
}


/****************************************************************************/
/* ISDS Commands                                                            */
/****************************************************************************/

    //--------------------------------------------------------------------------
    // FUNCTION: AskIsdsChannel()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   - 
    // CHANGED:  - 
    //
    // RETURN:   >=0 --> module connected
	//           HT_ERR_DEVICE if (DevIdx>8) or (ChnIdx>8) or (DevIdx<1) or (ChnIdx<1)
	//			 HT_ERR_DEVIDX
    //
    // Sends a module information for internal identification.
    //---------------------------------------------------------------------------

public int AskIsdsChannel(Int16 DevIdx)
{
   int Err = 0;

   // A failed check returns its code before any device traffic. On that path the code reaches the
   // caller only through the return value, and _LastError keeps its previous value.
   Err = TestParameter(DevIdx,0);
   if (Err!=0) return(Err);

   Err = HT_DeviceLib_AskIsdsChannel( DevIdx );

   return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: ReadIsdsData()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //           HT_ERR_NO_SENSOR
    //           HT_ERR_COMMAND
    //           HT_ERR_TIMEOUT
    //
    // Gets the configuration of the indicated sensor and returns the data in
    // the parameter block. The parameters are already checked for validity.
    // Call first AskIsdsChannel() to get a new module information and catch 
    // hotplug events (only necessary for Plugin Units)
    // Afterwards ReadIsdsData() can be called for getting the configuration
    // of the indicated sensor.
    //---------------------------------------------------------------------------

    public int ReadIsdsData(Int16 DevIdx, Int16 ChnIdx)
    {
    int Err = 0;

    // A failed check returns before the native call, and _LastError is left unchanged on that
    // path.
    Err = TestParameter(DevIdx,ChnIdx);
    if (Err!=0) return(Err);

    Err = HT_DeviceLib_ReadIsdsData( DevIdx, ChnIdx );

    return(Err);
    }


    //--------------------------------------------------------------------------
    // FUNCTION: WriteIsdsData()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //           HT_ERR_NO_SENSOR
    //           HT_ERR_COMMAND
    //           HT_ERR_TIMEOUT
    //
    // Writes the configuration of the indicated sensor to the unit.
    // The parameters are already checked for validity when the WRITE_ISDS_DATA_
    // command is called.
    //---------------------------------------------------------------------------

public int WriteIsdsData(Int16 DevIdx, Int16 ChnIdx)
{
   int Err = 0;

   Err = TestParameter(DevIdx,ChnIdx);
   if (Err!=0) return(Err);

   Err = HT_DeviceLib_WriteIsdsData( DevIdx, ChnIdx );

   return(Err);
}

    //--------------------------------------------------------------------------
    // Funktion CRITC_HTCL_ResetIsdsData
    //
    // INPUT:    DevIdx= gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //           HT_ERR_NO_SENSOR
    //           HT_ERR_COMMAND
    //           HT_ERR_TIMEOUT
    //
    // Resets a channel to eg. iepe sensor on an unconnected ISDS sensor input. 
	// The special mode on the sensor input is deactivated by this function
    //---------------------------------------------------------------------------

public int ResetIsdsData(Int16 DevIdx, Int16 ChnIdx)
{
   int Err = 0;

   Err = TestParameter(DevIdx,ChnIdx);
   if (Err!=0) return(Err);

   Err = HT_DeviceLib_ResetIsdsData( DevIdx, ChnIdx );

   return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetIsdsSerialNumber()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   string
    //
    // Returns the serial number part of the parameter block.
    // Call AskIsdsChannel() first.
    //---------------------------------------------------------------------------

public string GetIsdsSerialNumber(Int16 DevIdx, Int16 ChnIdx)
{
int Err = 0;
byte[] Snr = new byte[11];
string snr;
System.Text.Encoding Enc;
int i;

Err = TestParameter(DevIdx,ChnIdx);
// A failed parameter check returns "" without setting _LastError, so an empty result alone does
// not show whether the check or the device failed.
if (Err!=0) return("");

unsafe
{
    fixed (byte* pSnr=Snr)
    {
        Err = HT_DeviceLib_GetIsdsSerialNumber( DevIdx, ChnIdx, pSnr);
    }
}
// Convert string into others
Enc = System.Text.Encoding.GetEncoding(0);
snr = Enc.GetString(Snr);
// The loop looks for the first zero among the raw 11 bytes and cuts the decoded string at that
// index. This only matches while the default encoding maps one byte to one char. If none of the 11
// bytes is zero, the whole text is kept.
i = 0;
while ((i<11) && (Snr[i] != 0)) i++;
if (i<11) snr = snr.Remove(i);
_LastError = Err;
return(snr);
}

    //--------------------------------------------------------------------------
    // FUNCTION: SetIsdsSerialNumber()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    //           string
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //           HT_ERR_NO_SENSOR
    //
    // Sets the serial number part of the parameter block. 
    // Only used for special options (HBM sensor), SnF is normaly bigger than 5.
    //---------------------------------------------------------------------------

public int SetIsdsSerialNumber(Int16 DevIdx, Int16 ChnIdx, string SerialNumber)
{
int Err = 0;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return(Err);

char[] ptr = SerialNumber.ToCharArray();
unsafe
{
    fixed (char* pSerialNumber = ptr)
    {
        Err = HT_DeviceLib_SetIsdsSerialNumber(DevIdx, ChnIdx, pSerialNumber);
    }
}

_LastError = Err;
return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetIsdsVariable()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   string
    //
    // Returns the physical value of the factor A of the sensor.
    //---------------------------------------------------------------------------

public string GetIsdsVariable(Int16 DevIdx, Int16 ChnIdx)
{
int Err = 0;
byte[] Var = new byte[5];
string var;
System.Text.Encoding Enc;
int pos;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return("");

unsafe
{
    fixed (byte* pVar=Var)
    {
        Err = HT_DeviceLib_GetIsdsVariable(DevIdx, ChnIdx, pVar);
    }
}

// Convert string into others
Enc = System.Text.Encoding.GetEncoding(0);
var = Enc.GetString(Var);        // --> UNICODE works not for '\0'
// Decoding covers all 5 bytes, so unused zero bytes become '\0' chars and are cut at the first
// one. If none of the 5 bytes is zero, all of them are kept.
pos = var.IndexOf('\0');
if (pos >= 0) var = var.Substring(0,pos);

//Transform german GGs characters into greek ones for plot programs....
if (Var[0]==0xD0) var = "\u03C1" + var.Substring(1);  // rho
// Each test compares a different byte value, so at most one substitution applies and the order of
// the checks does not matter. The tests read the raw byte in Var, not the decoded char, so they
// hold whatever the default encoding made of that byte. Substring(1) assumes that byte decoded to
// exactly one char. An empty result (Var[0] == 0) matches none of them.
if (Var[0]==0xD1) var = "\u03B5" + var.Substring(1);  // epsilon
if (Var[0]==0xD9) var = "\u03B7" + var.Substring(1);  // eta
if (Var[0]==0xE0) var = "\u03B1" + var.Substring(1);  // alpha
if (Var[0]==0xF5) var = "\u03A3" + var.Substring(1);  // sigma
_LastError = Err;
return(var);
}

    //--------------------------------------------------------------------------
    // FUNCTION: SetIsdsVariable()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    //           Variable = physical value
    //			 Unit = physical unit
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //
    // Sets the physical value for the indicated channel.
    //---------------------------------------------------------------------------

public int SetIsdsVariable(Int16 DevIdx, Int16 ChnIdx, string Variable, string Unit)
{
int Err = 0;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return(Err);

char[] Var;
if (Variable.Length > 0) Var = Variable.ToCharArray();
else
{
    // fixed over an empty array yields a null pointer, so an empty Variable is replaced by a
    // two-char buffer whose first char is NUL. The native call then gets a valid pointer to an
    // empty string instead of null.
    Var = new char[2];
    Var[0]= '\0';
}
char[] Uni = Unit.ToCharArray();

unsafe
{
    fixed (char* pVar = Var)
    fixed (char* pUni = Uni)
    {
        Err = HT_DeviceLib_SetIsdsVariable(DevIdx,ChnIdx, pVar, pUni);
    }
}

_LastError = Err;
return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetIsdsUnit()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   string
    //
    // Returns the physical Unit part of the channel 1..4.
    //---------------------------------------------------------------------------

public string GetIsdsUnit(Int16 DevIdx, Int16 ChnIdx)
{
int Err = 0;
byte[] Uni = new byte[11];
string uni;
System.Text.Encoding Enc;
int i;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return("");

unsafe
{
    fixed (byte* pUni = Uni)
    {
        Err = HT_DeviceLib_GetIsdsUnit(DevIdx,ChnIdx, pUni);
    }
}
// Convert string into others
Enc = System.Text.Encoding.GetEncoding(0);
uni = Enc.GetString(Uni);
// Same rule as for the serial number: cut at the first zero byte of the 11, or keep all 11 if
// there is none. The byte index is used as a char index.
i = 0;
while ((i<11) && (Uni[i] != 0)) i++;
if (i<11) uni = uni.Remove(i);
_LastError = Err;
return(uni);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetIsdsSignal()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   signal type: Single Ended, Differential with GND Ref.,pure differential   
    //          
    // Returns the signal type of indicated channel (parameter 2)
    //---------------------------------------------------------------------------

public Int32 GetIsdsSignal(Int16 DevIdx, Int16 ChnIdx)
{
int Err;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return(Err);

Err = HT_DeviceLib_GetIsdsSignal( DevIdx, ChnIdx);

_LastError = Err;
return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: SetIsdsSignal()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    //           Signal	Single Ended, Differential with GND Ref.,pure differential
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //
    // Sets the signal type of indicated channel (Parameter 2)
    //---------------------------------------------------------------------------

public Int32 SetIsdsSignal(Int16 DevIdx, Int16 ChnIdx, Int16 Signal)
{
int Err = 0;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return(Err);

Err = HT_DeviceLib_SetIsdsSignal( DevIdx, ChnIdx, Signal);

_LastError = Err;
return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetIsdsMeasuringRange()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   float[] --> (0-->lower Limit
    //                        1-->higher Limit)
    // Returns the minimum and maximum of the measuring range.
     //---------------------------------------------------------------------------

public float[] GetIsdsMeasuringRange(Int16 DevIdx, Int16 ChnIdx)
{
    // The array is created before the check, so a failed check still returns {0, 0}. Callers must
    // read _LastError to tell that from a real range of 0 to 0. Element 0 is the lower limit and
    // element 1 the upper.
    float[] mev_range = new float[2];
    int Err = TestParameter(DevIdx,ChnIdx);
    if (Err!=0)
    {
        _LastError = Err;
        return(mev_range);
    }

    unsafe
    {
        fixed (float* pMev_range=mev_range)
        {
            Err = HT_DeviceLib_GetIsdsMeasuringRange(DevIdx, ChnIdx, pMev_range);
        }
    }

    _LastError = Err;
    return (mev_range);
}

    //--------------------------------------------------------------------------
    // FUNCTION: SetIsdsMeasuringRange()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    //           meas_range[] --> 0-->lower Limit
    //                            1-->higher Limit
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //
    // Sets the minimum and maximum of the measuring range.
    //---------------------------------------------------------------------------

public int SetIsdsMeasuringRange(Int16 DevIdx, Int16 ChnIdx, ref float[] Range)
{
    // Range must be allocated by the caller with the lower limit at index 0 and the upper at index
    // 1. A null array pins as a null pointer.
    int Err = TestParameter(DevIdx,ChnIdx);
    if (Err!=0)
    {
        _LastError = Err;
        return(Err);
    }
    unsafe
    {
        fixed (float* pRange=Range)
        {
            Err = HT_DeviceLib_SetIsdsMeasuringRange(DevIdx, ChnIdx, pRange);
        }
    }

    _LastError = Err;
    return (Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetIsdsCalibrationValues()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   float[]--> (0--> reference value
    //                       1--> actual value)
    //
    // Returns the reference and the actual value of the revised sensor
    //---------------------------------------------------------------------------

public float[] GetIsdsCalibrationValues(Int16 DevIdx, Int16 ChnIdx)
{
// A failed check returns {0, 0} and leaves _LastError unchanged. Element 0 is the reference value
// and element 1 the actual value.
float[] par = new float[2];  /*parameter (0-->reference; 1-->actual)*/
int Err = 0;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return(par);

unsafe
{
    fixed (float* pPar = par)
    {
        Err = HT_DeviceLib_GetIsdsCalibrationValues(DevIdx,ChnIdx, pPar);
    }
}

_LastError = Err;
return (par);
}

    //--------------------------------------------------------------------------
    // FUNCTION: SetIsdsCalibrationValues()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    //           ref_value --> reference value
    //           act_value --> actual value
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //
    // Sets the reference and the actual value of the revised sensor
    //---------------------------------------------------------------------------

public int SetIsdsCalibrationValues(Int16 DevIdx, Int16 ChnIdx, ref float[] Values)
{
int Err = 0;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return(Err);

unsafe
{
    // Values uses the same layout as GetIsdsCalibrationValues returns: reference at index 0,
    // actual at index 1.
    fixed (float* pValues = Values)
    {
        Err = HT_DeviceLib_SetIsdsCalibrationValues(DevIdx,ChnIdx, pValues);
    }
}

_LastError = Err;
return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetIsdsSNumberLintabs()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   number of interpolation tabs
    //
    // Returns the number of interpolation tabs of the indicated channel.
    //---------------------------------------------------------------------------
 
public int GetIsdsSNumberLintabs(Int16 DevIdx, Int16 ChnIdx)
{
    // The result is the number of tabs when non-negative and an error code otherwise. It is stored
    // in _LastError in both cases.
    int Err = TestParameter(DevIdx,ChnIdx);
    if (Err!=0) return(Err);
    else
    {
        Err = HT_DeviceLib_GetIsdsNumberLintabs(DevIdx,ChnIdx);
        _LastError = Err;
        return(Err);
    }
}


    //--------------------------------------------------------------------------
    // FUNCTION: SetIsdsNumberLintabs()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    //           Num    = number of interpolation tabs
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //
    // Sets the number of interpolation tabs of the indicated channel.
    //---------------------------------------------------------------------------

public int SetIsdsNumberLintabs(Int16 DevIdx, Int16 ChnIdx, Int16 Number)
{
int Err = 0;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return(Err);

Err = HT_DeviceLib_SetIsdsNumberLintabs(DevIdx,ChnIdx,Number);

_LastError = Err;
return (Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetIsdsLintabName()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    //           TabIdx = tab nr. 0..
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   string
    //
    // Returns the name of the linearisation table of the indicated channel. 
    // TabIdx (0..Number of lin. tabs)
    // Call GetIsdsSNumberLintabs() first
    //---------------------------------------------------------------------------

public string GetIsdsLintabName(Int16 DevIdx, Int16 ChnIdx, Int16 TabIdx)
{
int Err = 0;
// The name buffer is MAX_FRQ_PER_DEV bytes, and no length goes to the native call. The decoded
// text is cut at the first '\0'.
byte[] Name = new byte[MAX_FRQ_PER_DEV];
string name;
System.Text.Encoding Enc;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return("");

unsafe
{
    fixed (byte* pName = Name)
    {
        Err = HT_DeviceLib_GetIsdsLintabName(DevIdx, ChnIdx, TabIdx, pName);
    }
}
// Convert string into others
Enc = System.Text.Encoding.GetEncoding(0);
name = Enc.GetString(Name);
_LastError = Err;
int pos = name.IndexOf('\0');
if (pos >= 0) name = name.Substring(0,pos);
return(name);
}

    //--------------------------------------------------------------------------
    // FUNCTION: SetIsdsLintabName()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    //           TabIdx = tab nr. 0..
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //           HT_ERR_NO_SENSOR
    //           HT_ERR_PARALMETER
    //           HT_ERR_LINKURVE
    //
    // Sets the name of the linearisation table of the indicated channel. 
    // TabIdx (0..Number of lin. tabs). 
    //---------------------------------------------------------------------------

public int SetIsdsLintabName(Int16 DevIdx, Int16 ChnIdx, Int16 TabIdx, string Name)
{
int Err = 0;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return(Err);

if (Name == null)
{
    // A null name is rejected with the code 0xE0000000 before any native call, and that code is
    // stored in _LastError. Unlike the file-name methods, this one does not throw on null.
    Err = unchecked((int)HTCLCodes.ERROR);
    _LastError = Err;
    return(Err);
}

// Trailing blanks are removed and a NUL is appended, because the pinned char array carries no
// terminator of its own.
Name = Name.TrimEnd(' ');
Name = Name + '\0';
char[] Str = Name.ToCharArray();
unsafe
{
    fixed (char* pValues = Str)
    {
        Err = HT_DeviceLib_SetIsdsLintabName(DevIdx, ChnIdx, TabIdx, pValues);
    }
}

_LastError = Err;
return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetIsdsLintabValues()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    //           TabIdx = tab nr 0..
    // OUTPUT:   RefVal [5]
    //			 ActVal [5]
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //           HT_ERR_NO_SENSOR
    //
    // Gets the reference and actual values of the interpolation tab. 
    //---------------------------------------------------------------------------

public int GetIsdsLintabValues(Int16 DevIdx, Int16 ChnIdx, Int16 TabIdx, ref float[] pRefVal, ref float[] pActVal)
{
int Err = 0;

Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0) return(Err);

unsafe
{
    // Both arrays are owned by the caller and must already be large enough for one tab's values,
    // since ref does not allocate them. A null array pins as a null pointer.
    fixed (float* pRef = pRefVal)
    fixed (float* pAct = pActVal)
    {
        Err = HT_DeviceLib_GetIsdsLintabValues(DevIdx,ChnIdx,TabIdx, pRef, pAct);
    }
}

_LastError = Err;
return(Err);

}

    //--------------------------------------------------------------------------
    // FUNCTION: SetIsdsLintabValues()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           ChnIdx = channel nr. 1..4
    //           TabIdx = tab nr 0..
    //           RefVal [5]
    //           ActVal [5]
    // OUTPUT:   - 
    // CHANGED:  - 
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVICE
    //			 HT_ERR_DEVIDX
    //           HT_ERR_NO_SENSOR
    //           HT_ERR_PARAMETER
    //           HT_ERR_LINCURVE
    //
    // Sets the reference and actual values of the interpolation tab. 
    //---------------------------------------------------------------------------

public int SetIsdsLintabValues(Int16 DevIdx, Int16 ChnIdx, Int16 TabIdx, ref float[] RefValues, ref float[] ActValues)
{
int Err = TestParameter(DevIdx,ChnIdx);
if (Err!=0)
{
    _LastError = Err;
    return(Err);
}

unsafe
{
    // RefValues and ActValues are read by index in parallel, so both must have the same length.
    // They stay pinned only for the duration of the native call.
    fixed (float* pRefV = RefValues)
    fixed (float* pActV = ActValues)
    {
        Err = HT_DeviceLib_SetIsdsLintabValues(DevIdx, ChnIdx, TabIdx, pRefV, 
            pActV);
    }
}

_LastError = Err;
return(Err);
}

/**********************/
/* HTCL-Functions     */
/**********************/

    //--------------------------------------------------------------------------
    // FUNCTION: GetDeviceLicenseCode()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           Typ    = license code to read
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   string
    //
    // Returns the read license code. There is a special version for the device library.
    //---------------------------------------------------------------------------

public string GetDeviceLicenseCode(Int16 DevIdx, byte Type)
{
int Err = 0;
byte[] License = new byte[20];
string lic;
System.Text.Encoding Enc;

// Convert string into others
Enc = System.Text.Encoding.GetEncoding(0);

// TCP and TCPint go through the managed TCP libraries, which fill License by reference. Every
// other interface type uses the native call on the pinned buffer.
if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
{
    Err = (int)cTcp.GetDeviceLicenseCode(DevIdx, Type, ref License);
}
else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
{
    Err = (int)cTcpInt.GetDeviceLicenseCode(DevIdx, Type, ref License);
}
else
{
    unsafe
    {
        fixed (byte* pLicense = License)
        {
            Err = HT_DeviceLib_GetDeviceLicenseCode(DevIdx, Type, pLicense);
        }
    }
}

// License starts zero-filled, so unused bytes decode to '\0'. The text is cut at the first one
// before AsciiToUnicode receives the trimmed length.
lic = Enc.GetString(License); 
int pos = lic.IndexOf('\0');
if (pos >= 0) lic = lic.Substring(0,pos);

AsciiToUnicode(ref lic, ref License, lic.Length);
_LastError = Err;
return(lic);
}

    //--------------------------------------------------------------------------
    // FUNCTION: SetDeviceLicenseCode()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           Typ    = license code typ 
    //			 Licence = new license code
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK,HT_ERR_DEVICE,HT_ERR_DEVIDX,HT_ERR_LICENSE_VIOLATION,HT_ERR_LICENSE_UNDEFINDED
    //
    // Sets the device license code.
    //---------------------------------------------------------------------------

public int SetDeviceLicenseCode(Int16 DevIdx, byte Type, string License)
{
    int Err = 0;

    // A null License becomes "\0" here, because string concatenation treats null as empty, so no
    // exception is thrown. Trailing blanks are kept, unlike with file names.
    License = License + '\0';
    char[] Str = License.ToCharArray();
    unsafe
    {
        fixed (char* pLicence = Str)
        {
            Err = HT_DeviceLib_SetDeviceLicenseCode(DevIdx, Type, pLicence);
        }
    }
    _LastError = Err;
    return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: IfDeviceSupportBlockFunctions()
    //
    // INPUT:    Dev (COM1=1,...)
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   <0==error code, otherwise 1 (yes) 0 (no)
    //          
    //
    // If the device supports a block function mask
    //---------------------------------------------------------------------------
public int IfDeviceSupportBlockFunctions(Int16 DevIdx)
{
     int Err = 0;
     Err = HT_DeviceLib_IfDeviceSupportBlockFunctions(DevIdx);
     _LastError = Err;
     return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetDeviceSupportedBlockFunctions()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   HTMASK_SETTING_WRITE_EEPROM etc.
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVIDX
    //
    // Gets the device supported blocked functions.
    //---------------------------------------------------------------------------

public int GetDeviceSupportedBlockFunctions(Int16 DevIdx, ref UInt32 Mask)
{
int Err = 0;
unsafe
{
    // Whichever branch runs writes Mask in place. Only the native branch needs the pointer, and it
    // is pinned just for that call.
    if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
    {
        Err = (int)cTcp.GetDeviceSupportedBlockFunctions(DevIdx, ref Mask);
    }
    else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
    {
        Err = (int)cTcpInt.GetDeviceSupportedBlockFunctions(DevIdx, ref Mask);
    }
    else
    {
        fixed (UInt32* checkMask = &Mask)
        {
            Err = HT_DeviceLib_GetDeviceSupportedBlockFunctions(DevIdx,checkMask);
        }
    }
}
_LastError = Err;
return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: GetDeviceBlockedFunctions()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           Typ    = mask
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK, HT_ERR_COMMAND, HT_ERR_DEVIDX
    //
    // Returns the mask of blocked functions.
    //---------------------------------------------------------------------------

public int GetDeviceBlockedFunctions(Int16 DevIdx, ref UInt32 Mask)
{
int Err = 0;
unsafe
{
    // Same three-way dispatch as GetDeviceSupportedBlockFunctions. Mask is written in place by the
    // branch that runs.
    if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
    {
        Err = (int)cTcp.GetDeviceBlockedFunctions(DevIdx, ref Mask);
    }
    else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
    {
        Err = (int)cTcpInt.GetDeviceBlockedFunctions(DevIdx, ref Mask);
    }
    else
    {
        fixed (UInt32* checkMask = &Mask)
        {
            Err = HT_DeviceLib_GetDeviceBlockedFunctions(DevIdx,checkMask);
        }
    }
}
_LastError = Err;
return(Err);


}

    //--------------------------------------------------------------------------
    // FUNCTION: GetDeviceBlockedFunctionPassword()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK, HT_ERR_COMMAND, HT_ERR_DEVIDX
    //
    // Returns the actual password in the device.
    //---------------------------------------------------------------------------

public string GetDeviceBlockedFunctionPassword(Int16 DevIdx)
{
int Err = 0;
// The password buffer is MAX_FRQ_PER_DEV bytes and starts zero-filled. The decoded text is cut at
// the first '\0'.
byte[] Pw = new byte[MAX_FRQ_PER_DEV];
string Password;
System.Text.Encoding Enc;

unsafe
{
    if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
    {
        Err = (int)cTcp.GetDeviceBlockedFunctionPassword(DevIdx,ref Pw);
    }
    else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
    {
        Err = (int)cTcpInt.GetDeviceBlockedFunctionPassword(DevIdx,ref Pw);
    }
    else
    {
        fixed (byte* pPw = Pw)
        {
            Err = HT_DeviceLib_GetDeviceBlockedFunctionPassword(DevIdx,pPw);
        }
    }
}

// Convert string into others
Enc = System.Text.Encoding.GetEncoding(0);
Password = Enc.GetString(Pw);
int pos = Password.IndexOf('\0');
if (pos >= 0) Password = Password.Substring(0,pos);
_LastError = Err;
return(Password);


}

    //--------------------------------------------------------------------------
    // FUNCTION: SetDeviceBlockedFunctions()
    //
    // INPUT:    DevIdx    = gives the ID of the module (COM1=1,...)
    //           OldPW     = actual password in device
    //           NewPW     = new password in device
    //           Mask      = mask
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK, HT_ERR_COMMAND, HT_ERR_DEVIDX
    //
    // Sets the hardware blockings of the device. Dangerous!
    //---------------------------------------------------------------------------

public int SetDeviceBlockedFunctions(Int16 DevIdx, string OldPassword, string NewPassword, UInt32 Mask)
{
int Err = 0;

// A null password becomes an empty NUL-terminated string instead of throwing. Both strings are
// pinned together for the single native call.
OldPassword = OldPassword + '\0';
char[] OldStr = OldPassword.ToCharArray();
NewPassword = NewPassword + '\0';
char[] NewStr = NewPassword.ToCharArray();

unsafe
{
    fixed (char* pPwOld = OldStr)
    fixed (char* pPwNew = NewStr)
    {
    Err = HT_DeviceLib_SetDeviceBlockedFunctions(DevIdx,pPwOld,pPwNew,Mask);
    }
}
_LastError = Err;
return(Err);
}

/****************************************************************************/
/* COM functions                                                            */
/****************************************************************************/

    //--------------------------------------------------------------------------
    // Funktion CanSetReceiveChannels
    //
    // INPUT:    DevIdx ...Unit Adress (1..16)
    //           Identifier....Unique identifier (11 bit, in software always STD!)
    //           CanSpec....CAN Spec 1=CAN2.0A, 2=CAN2.0B
    //           MessageType...over written by CAN Spec
    //           Chn1Idx.....Selected Channel Nr for Bit Value 0 (1..24?)
    //           Chn2Idx.....Selected Channel Nr for Bit Value 1 (1..24?)
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
	//			 HT_ERR_DEVIDX
    //
    // The function sets the receiving channels.
    //---------------------------------------------------------------------------

    public int CanSetReceiveChannels(Int16 DevIdx, UInt32 Identifier,Int16 CanSpec, char MessageType, Int16 Chn1Idx, Int16 Chn2Idx)
    {
    int Err = 0;

    // TCP reports HT_ERR_NOT_IMPLEMENTED and TCPint the raw code 0xE0000012, and neither reaches
    // the device. The early return for TCPint leaves the same _LastError and result that falling
    // through would.
    if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
    {
        Err = (int)CHTError.HT_ERR_NOT_IMPLEMENTED;
    }
    else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
    {
        Err = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
        _LastError = Err;
        return(Err);
    }
    else
    {
        Err = HT_DeviceLib_CanSetReceiveChannels(DevIdx,Identifier,CanSpec,MessageType,Chn1Idx,Chn2Idx);
    }
    _LastError = Err;
    return(Err);
    }

    //--------------------------------------------------------------------------
    // Funktion CanSendMessage
    //
    // INPUT:    DevIdx....Unit Adress (1..16)
    //           Identifier....Unique identifier (11 bit, in software always STD!)
    //           CanSpec....CAN Spec 1=CAN2.0A, 2=CAN2.0B
    //			 Timeout... -1 or timeout
    //			 NumMsgs...Number of bytes
    //			 TXMsg[8-15].... CAN Data send
    // OUTPUT:   RXMsg[0-7]...CAN Data received
    //			 ReceivedBytes ... Valid number of bytes in RXMsg
    // CHANGED:  -
    //
    // RETURN:   HT_OK,
	//			HT_ERR_DEVIDX
    //
    // Sends a string and read feedback and return value of device.
    //---------------------------------------------------------------------------

    public int CanSendMessage(Int16 DevIdx, UInt32 Identifier, Int16 CanSpec, Int32 Timeout, Int16 DataLength, ref byte[] TXMsg, ref byte[] RXMsg, ref Int16 ReceivedBytes)
    {
    // There is no interface dispatch here, so every interface type goes to the native call. The
    // caller sizes TXMsg and RXMsg. RXMsg must hold as many bytes as the device may return, and
    // ReceivedBytes reports how many are valid.
    int Err = 0;

    unsafe
    {
        fixed (byte* pTXMsg=TXMsg)
        fixed (byte* pRXMsg=RXMsg)
        fixed (Int16* pReceivedBytes=&ReceivedBytes)
        {
            Err = HT_DeviceLib_CanSendMessage(DevIdx, Identifier, CanSpec, Timeout, DataLength, pTXMsg, pRXMsg, pReceivedBytes);
        }
    }
    _LastError = Err;
    return(Err);
    }

    //--------------------------------------------------------------------------
    // Funktion CanActivateSendBlockOfMessages
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //           NodeId		= Node Id of device
    //			 LogFileName= Log File with Path
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   Number of NumberCanCommands
    //           HT_ERR_DEVIDX
    //
    //activates sending a messagelist containing can-messages
    //---------------------------------------------------------------------------

public int CanActivateSendBlockOfMessages(Int16 DevIdx,Int16 NodeId,string FileName)
{
// FlagStopOnError defaults to 0, which per its description means never stop on error.
return(CanActivateSendBlockOfMessages(DevIdx,NodeId,0,FileName));
}
    //--------------------------------------------------------------------------
    // Funktion CanActivateSendBlockOfMessages
    //
    // INPUT:    DevIdx		    = gives the ID of the module (COM1=1,...)
    //           NodeId		    = Node Id of device
    //			 FlagStopOnError= Will be transfered to the device: 0: never stop, 1: stop on error
    //			 LogFileName   = Log File with Path
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   Number of NumberCanCommands
    //           HT_ERR_DEVIDX
    //
    //activates sending a messagelist containing can-messages
    //---------------------------------------------------------------------------

    public int CanActivateSendBlockOfMessages(Int16 DevIdx,Int16 NodeId,Int16 FlagStopOnError,string FileName)
    {
    int Err = 0;
    char[] Str = FileName.ToCharArray();

    unsafe
    {
        fixed (char* pFileName=Str)
        {
            Err = HT_DeviceLib_CanActivateSendBlockOfMessages(DevIdx,NodeId,FlagStopOnError,pFileName);
        }
    }
    // A non-negative result is the number of commands read from the file, not a status. It is kept
    // in _NumberCanCommands for CanGetSendBlockOfMessagesErrorList and _LastError is cleared. A
    // negative result sets the count to 0, so a later successful error-list read returns an empty
    // array.
    if (Err>=0)
    {
        _LastError = 0;
        _NumberCanCommands = Err;
    }
    else
    {
        _LastError = Err;
        _NumberCanCommands = 0;
    }
    return(Err);
    }

    //--------------------------------------------------------------------------
    // Funktion CanResumeSendBlockOfMessages
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_OK
    //           HT_ERR_DEVIDX
    //
    // Resumes a suspended block of messages if error occured in device
    //---------------------------------------------------------------------------

    public int CanResumeSendBlockOfMessages(Int16 DevIdx)
    {
    int Err = 0;
    
    Err = HT_DeviceLib_CanResumeSendBlockOfMessages(DevIdx);
    return(Err);
    }

    //--------------------------------------------------------------------------
    // FUNCTION: CanGetActualMessageNumber
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   ActualMessageNumber
    //           < 0 = Error
    //
    // Gets the actual message number
    //---------------------------------------------------------------------------
    public int CanGetActualMessageNumber(Int16 DevIdx)
    {
    int Err = 0;

    Err = HT_DeviceLib_CanGetActualMessageNumber(DevIdx);
    return(Err);
    }


    //--------------------------------------------------------------------------
    // FUNCTION: CanGetActualMessage
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   empty byte[] if there is an error
    //           byte[0]=ErrorCode
    //
    // Gets the actual message
    //---------------------------------------------------------------------------
    public byte[] CanGetActualMessage(Int16 DevIdx, ref int Error)
    {
    int Err = 0;
    byte[] Msg = new byte[8];
    byte[] Return = new byte[0];

    unsafe
    {
        fixed (byte* pMsg=Msg)
        {
             Err = HT_DeviceLib_CanGetActualMessage(DevIdx,pMsg);
        }
    }
    // A positive result is the count of valid bytes in Msg. Only those bytes are copied into an
    // array of exactly that length, and Error becomes 0. Zero gives an empty array with Error 0. A
    // negative code gives an empty array with Error set to that code. Example: a result of 3
    // returns Msg[0], Msg[1], Msg[2]. The count must not exceed the 8 bytes of Msg.
    if (Err>0)
    {
        Return = new byte[Err];
        for (int i=0;i<Err;i++)
        {
            Return[i]=Msg[i];
        }
        Err=0;
    }
    Error = Err;
    _LastError = Err;
    return(Return);
    }

    //--------------------------------------------------------------------------
    // FUNCTION: CanGetMessageNumber
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //			 MsgIdx     = index of message (from 0)
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   number of message in list
    //           < 0 = Error
    //
    // Gets the number of message from the index
    //---------------------------------------------------------------------------
    public int CanGetMessageNumber(Int16 DevIdx, Int16 MsgIdx)
    {
    int Err = 0;

    Err = HT_DeviceLib_CanGetMessageNumber(DevIdx,MsgIdx);
    return(Err);
    }

    //--------------------------------------------------------------------------
    // FUNCTION: CanGetMessage
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //			 MsgIdx     = Number of message in list (from 0)
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   empty byte[] if there is an error
    //           byte[0]=ErrorCode
    //
    // Gets the message from the message number
    //---------------------------------------------------------------------------
    public byte[] CanGetMessage(Int16 DevIdx, Int16 MsgIdx, ref int Error)
    {
    int Err = 0;
    byte[] Msg = new byte[8];
    byte[] Return = new byte[0];

    unsafe
    {
        fixed (byte* pMsg=Msg)
        {
            Err = HT_DeviceLib_CanGetMessage(DevIdx, MsgIdx, pMsg);
        }
    }

    // Same contract as CanGetActualMessage. A positive result is a byte count (at most 8), it is
    // copied out, and Error is cleared. Zero or a negative code returns an empty array.
    if (Err >0)
    {
        Return = new byte[Err];
        for (int i = 0; i < Err;i++)
        {
            Return[i]=Msg[i];
        }
        Err = 0;
    }
    Error = Err;
    _LastError = Err;
    return(Return);
    }

    //--------------------------------------------------------------------------
    // FUNCTION: CanGetMessageCommand
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //			 MsgIdx     = Number of message in list (from 0)
    // OUTPUT:   -
    // CHANGED:  -
    // RETURN:   return string (command)
    //           HT_ERR_COMMAND or HT_ERR_DEVIDX
    //
    // Gets the device command of message string
    //---------------------------------------------------------------------------
    public string CanGetMessageCommand(Int16 DevIdx, Int16 MsgIdx)
    {
    int Err = 0;
    byte[] Msg = new byte[11];
    // Convert from byte[] to string
    string Msg2;
    System.Text.Encoding Enc;
    int j;

    unsafe
    {
        fixed (byte* pMsg=Msg)
        {
            Err = HT_DeviceLib_CanGetMessageCommand(DevIdx, MsgIdx, pMsg);
        }
    }
    Enc = System.Text.Encoding.GetEncoding(0);         // return string  Ascii:20127 Utf21:Unicode
    Msg2 = Enc.GetString(Msg);
    // The buffer is 11 bytes. The text is cut at the first zero byte, or all 11 bytes are kept if
    // there is none.
    j = 0;
    while ((j<11) && (Msg[j] != 0)) j++;
    if (j<11) Msg2 = Msg2.Remove(j);
    _LastError = Err;
    return(Msg2);

    }

    //--------------------------------------------------------------------------
    // FUNCTION: CanGetMessageFormatted
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //			 MsgIdx     = Number of message in list (from 0)
    // OUTPUT:   -
    // CHANGED:  -
    // RETURN:   return string
    //           HT_ERR_COMMAND or HT_ERR_DEVIDX
    //
    // Gets the message as a formatted string
    //---------------------------------------------------------------------------
    public string CanGetMessageFormatted(Int16 DevIdx, Int16 MsgIdx)
    {
    int Err = 0;
    byte[] Msg = new byte[30];
    // Convert from byte[] to string
    string Msg2;
    System.Text.Encoding Enc;
    int j;

    unsafe
    {
        fixed (byte* pMsg=Msg)
        {
            Err = HT_DeviceLib_CanGetMessageFormatted(DevIdx, MsgIdx, pMsg);
        }
    }
    Enc = System.Text.Encoding.GetEncoding(0);         // return string  Ascii:20127 Utf21:Unicode
    Msg2 = Enc.GetString(Msg);
    // The buffer is 30 bytes. The text is cut at the first zero byte, or all 30 bytes are kept if
    // there is none.
    j = 0;
    while ((j<30) && (Msg[j] != 0)) j++;
    if (j<30) Msg2 = Msg2.Remove(j);
    _LastError = Err;
    return(Msg2);

    }


    //--------------------------------------------------------------------------
    // FUNCTION: CanGetSendBlockOfMessagesErrorList
    //           
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   Array[NumberCanCommands] with Errorcodes
	//           If Error: Array[1]
    //
    // Reads Error Codes of the CAN Commands and returns
    // the error list.
    //---------------------------------------------------------------------------
    public int[] CanGetSendBlockOfMessagesErrorList(Int16 DevIdx, ref int Error)
    {
    int Err = 0;
    // 255 entries is the most this copy can return, so _NumberCanCommands must stay at or below
    // that.
    int[] ErrList = new int[255];
    int[] Return;

    unsafe
    {
        fixed (int* pErrList=ErrList)
        {
            Err = HT_DeviceLib_CanGetSendBlockOfMessagesErrorList(pErrList);
        }
    }

    if (Err>=0)
    {
        // The copy length comes from _NumberCanCommands, which the last
        // CanActivateSendBlockOfMessages call set, not from this call's result. It must not exceed
        // the 255 entries of ErrList. Example: if activation returned 12, entries 0..11 are copied
        // into a 12-element array.
        Return = new int[_NumberCanCommands];
        for (int i=0;i<_NumberCanCommands;i++)
        {
            Return[i]=ErrList[i];
        }
        Err=0;  // Return will be error routine
    }
    else
    {
        // On failure the array has one element holding the negative code. A list for a single
        // command also has length 1, so callers must check _LastError (or the sign of the element)
        // to tell the two apart.
        Return = new int[1];
        Return[0]=Err;
    }
    _LastError = Err;
    return(Return);

    }
    //--------------------------------------------------------------------------
    // FUNCTION: CanGetSendBlockOfMessagesError
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //           MsgIdx     = Number of message in list
    // OUTPUT:   -
    // CHANGED:  -
    //           ErrorType (if no error all 0)
    //
    // RETURN:   ErrorInterface
    //
    // Gets an empty bit mask or an Error Code. 
    // (Parameter errors are not tested!)
    //---------------------------------------------------------------------------

    public int[] CanGetSendBlockOfMessagesError(Int16 DevIdx, Int16 MsgIdx, ref int Error)
    {
    int Err = 0;
    int[] ErrList = new int[1];
    int[] Return;

    unsafe
    {
        fixed (int* pErrList=ErrList)
        {
            Err = HT_DeviceLib_CanGetSendBlockOfMessagesError(pErrList,MsgIdx);
        }
    }

    Return = new int[1];
    // The result array always has one element. On success it holds the error word the native call
    // wrote into ErrList[0]. On failure it holds the negative return code, so only _LastError
    // shows which case it is.
    if (Err>=0)
    {
        Return[0]=ErrList[0];
        Err=0;
    }
    else
    {
        Return[0]=Err;
    }
    _LastError = Err;
    return(Return);
    }

    //--------------------------------------------------------------------------
    // FUNCTION: CanCancelSendBlockOfMessages
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   return Value (Error)
    //
    // This functions aborts sending a block of messages, or its basically aborting communication.
    //---------------------------------------------------------------------------

    public int CanCancelSendBlockOfMessages(Int16 DevIdx)
    {
    int Err = 0;
    
    Err = HT_DeviceLib_CanCancelSendBlockOfMessages(DevIdx);


    _LastError = Err;
    return(Err);
    }

    //--------------------------------------------------------------------------
    // FUNCTION: CanGetRemainingTimeSendBlockOfMessages
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   Remaining time of execution in [seconds]
    //
    // Gets the remaining execution time of sending a block of messages.
    //---------------------------------------------------------------------------

public int CanGetRemainingTimeSendBlockOfMessages(Int16 DevIdx)
{
int Err = 0;

Err = HT_DeviceLib_CanGetRemainingTimeSendBlockOfMessages(DevIdx);


_LastError = Err;
return(Err);
}


    //--------------------------------------------------------------------------
    // FUNCTION: CanTraceStart
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //           BusMask    = Bit Maske which bus should be traced
    //                        BusMask Bit 0 = Bus1
    //                        BusMask Bit 1 = Bus2
    //                        BusMask Bit 2 = Bus3
    //                        BusMask Bit 3 = Bus4
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   returns HT_ERR_DEVIDX, or HTOK
	//except TCP with HT_ERR_NOT_IMPLEMENTED
    //
    // Starts the CAN-Trace Function in the module (CAN COM Library)
    //---------------------------------------------------------------------------

public int CanTraceStart(Int16 DevIdx, Int16 BusMask)
{
    int Err = 0;
    // TCP and TCPint report fixed codes without reaching the device. _LastError is set on every
    // path.
    if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
    {
        Err = (int) CHTError.HT_ERR_NOT_IMPLEMENTED;
    }
    else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
    {
        Err = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
    }
    else
    {
        Err = HT_DeviceLib_CanTraceStart(DevIdx,BusMask);
    }
    _LastError = Err;
    return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: CanTraceStop
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   returns HT_ERR_DEVIDX, or HTOK
	//except TCP with HT_ERR_NOT_IMPLEMENTED
    //Stops the CAN-Trace Function in the module (CAN COM Library)
    //---------------------------------------------------------------------------

public int CanTraceStop(Int16 DevIdx)
{
    int Err = 0;
    // Same dispatch as CanTraceStart. Only interfaces other than TCP and TCPint reach the native
    // call.
    if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
    {
        Err = (int) CHTError.HT_ERR_NOT_IMPLEMENTED;
    }
    else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
    {
        Err = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
    }
    else
    {
        Err = HT_DeviceLib_CanTraceStop(DevIdx);
    }
    _LastError = Err;
    return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: CanTraceAskSize
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   Size of Buffer adressed in Bytes, or error code
	//           HT_ERR_DEVIDX
    //
    // Gets the number of trace bytes in module
    //---------------------------------------------------------------------------

public int CanTraceAskSize(Int16 DevIdx)
{
    int Err = 0;

    // A non-negative result is a byte count, not a status, and it is stored in _LastError as well.
    if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
    {
        Err = (int) CHTError.HT_ERR_NOT_IMPLEMENTED;
    }
    else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
    {
        Err = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
    }
    else
    {
        Err = HT_DeviceLib_CanTraceAskSize(DevIdx);
    }
    _LastError = Err;
    return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: CanTraceTransferAsString
    //
    // INPUT:    DevIdx		= gives the ID of the module (COM1=1,...)
    //           OFFSET     = Offset file beginning
    //			 Number     = Length of Transfer
    //			 Format     = 0 no time stamp
    //                      = 1 time stamp
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   string or HT_ERR_COMMAND, HT_ERR_DEVIDX
    //
    // Gets trace messages from module as a string
    //---------------------------------------------------------------------------

public string CanTraceTransferAsString(Int16 DevIdx, UInt32 Offset, UInt16 Number, byte Format)
 {
 int Err = 0;
 string TraceMsg = "";
 // No length goes to the native call, so the requested trace, including time stamps when Format is
 // 1, must fit in these 50000 bytes.
 byte[] Msg = new byte[50000];

    if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
    {
        Err = (int) CHTError.HT_ERR_NOT_IMPLEMENTED;
    }
    else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
    {
        Err = (int)CHTCL_ERR.HTCL_ERR_NO_DEVICE;
    }
    else
    {
        unsafe
        {
            fixed (byte* pMsg = Msg)
            {
                Err = HT_DeviceLib_CanTraceTransfer(DevIdx, Offset, Number,
                    Format, pMsg);
            }
        }
    }

    // Only a positive result is treated as data. Zero or an error code returns the empty string,
    // with the code in _LastError.
    if (Err > 0)
 {
    // Convert from byte[] to string  Ascii:20127 Utf21:Unicode
    System.Text.Encoding Enc = System.Text.Encoding.GetEncoding(0);
    TraceMsg = Enc.GetString(Msg);

 }
_LastError = Err;
return(TraceMsg);

 }

/****************************************************************************/
/* Signal generator Commands                                                */
/****************************************************************************/

    //---------------------------------------------------------------------------
    // FUNCTION: IfDeviceSupportsSignalGenerator()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   - 
    // CHANGED:  - 
    //
    // RETURN:   1 if supported, 0 if not
	//           HT_ERR_DEVIDX
	//
    // Returns whether the unit supports the signal generator functions or not.
    //---------------------------------------------------------------------------

public int IfDeviceSupportsSignalGenerator(Int16 DevIdx)
{
int Err = 0;

Err = HT_DeviceLib_IfDeviceSupportsSignalGenerator(DevIdx);
// 0 and 1 are answers, not errors, so _LastError is written only for negative codes and otherwise
// keeps its previous value.
if (Err < 0) _LastError = Err;
return(Err);
}

    //---------------------------------------------------------------------------
    // FUNCTION: StartSignalGenerator()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //			 Mask   = gives the signal generator selection (see SET_SIGGEN_...), Bits gemäss SET_DAC
	//			 SET_AOUT_SELECT_SIGGEN1
	//			 SET_AOUT_SELECT_SIGGEN2
	//			 SET_AOUT_SELECT_SIGGEN3
	//			 SET_AOUT_SELECT_SIGGEN4
    // OUTPUT:   - 
    // CHANGED:  - 
    //
    // RETURN:   HT_ERR_DEVIDX,HT_OK
    //
    // Starts the signal generator processing internally in the unit.
    //---------------------------------------------------------------------------

public int StartSignalGenerator(Int16 DevIdx, UInt16 Mask)
{
int Err = 0;

Err = HT_DeviceLib_StartSignalGenerator(DevIdx,Mask);

_LastError = Err;
return(Err);
}

    //---------------------------------------------------------------------------
    // FUNCTION: StopSignalGenerator()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           Mask   = gives the signal generator selection (see SET_SIGGEN_...), Bits gemäss SET_DAC
	//			 SET_AOUT_SELECT_SIGGEN1
	//			 SET_AOUT_SELECT_SIGGEN2
	//			 SET_AOUT_SELECT_SIGGEN3
	//			 SET_AOUT_SELECT_SIGGEN4
    // OUTPUT:   - 
    // CHANGED:  - 
    //
    // RETURN:   HT_ERR_DEVIDX,HT_OK
	//
    // Stops the signal generator running internally in the unit
    //---------------------------------------------------------------------------

public int StopSignalGenerator(Int16 DevIdx, UInt16 Mask)
{
int Err = 0;

Err = HT_DeviceLib_StopSignalGenerator(DevIdx, Mask);

_LastError = Err;
return(Err);
}

    //---------------------------------------------------------------------------
    // FUNCTION: GetSignalGeneratorStatus()
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   - 
    // CHANGED:  - 
    //
    // RETURN:   0=inactive, 1=active,
	//           HT_ERR_COMMAND,HT_ERR_PARAMETER,HT_ERR_UNKNOWN,HT_ERR_DEVIDX
    //
    // Gets current status of the signal generator of the device
    //---------------------------------------------------------------------------

public int GetSignalGeneratorStatus(Int16 DevIdx)
{
int Err = 0;

Err = HT_DeviceLib_GetSignalGeneratorStatus(DevIdx);

_LastError = Err;
return(Err);

}

/****************************************************************************/
/* Pad Commands                                                       */
/****************************************************************************/

    //--------------------------------------------------------------------------
    // FUNCTION: PadPrepareTransfer
    //
    // INPUT:    
    //           Devidx= gives the ID of the module (COM1=1,...)
    //           Filename= File includes a path and a filename
    //
    // RETURN:   HT_ERR_DEVIDX, HT_ERR_COMMAND
    //			
    //
    // Try to start the actual progress and prepares a program transfer process (pad program)
    //-------------------------------------------------------------------------

public int PadPrepareTransfer(Int16 DevIdx, string FileName)
{
   int Err = 0;
    char[] Str2 = FileName.ToCharArray();
   unsafe
   {
      fixed (char* pFileName2=Str2)
      {
     		Err = HT_DeviceLib_PadPrepareTransfer( DevIdx,pFileName2); 
      }
   }

 return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION:PadTransfer
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...) 
    // OUTPUT:   -
    // CHANGED:  -
    //
    // RETURN:   HT_ERR_COMMAND,HT_ERR_DEVIDX,HT_ERR_FILEKIND,HT_ERR_NO_MEM
    //			HT_ERR_INIT,HT_ERR_PARAMETER,HT_ERR_CRC,HT_OK
    // 
    // If the unit is supplied with enough memory the firmware starts the transfer to the unit automatically continuing the transfer if the PC looses communication.
    //---------------------------------------------------------------------------

public int PadTransfer(Int16 DevIdx)
{
   int Err = 0;
    
   Err = HT_DeviceLib_PadTransfer( DevIdx ); 

 return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION:PadGetTransferStatus
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   State= Status of transfer
    //					 0norm	 update is not running
	//					 1upload	  *.pad file is uploading to unit (encrypting to unit)
	//					 2configuring	  Bootloader is configuring Firmware
	//					 3Error	  Error occured while configuration
	//					 4Done	  Update to Unit complete (decryption and configuration okay)
	//					 5Canceled	  Command was canceled; No action occured in the device (also no transfer for future startup)
	//					 6Upload continuing interrupted  Upload of pad-file to the device is interrupted (e.g. Watchdog has been active while programming the e2prom with burst connection, or connection interrupted by programming the HDD). Connection to device must be reset and while the pad transfer must be restarted 
	//					 7upload waiting	  Pad transfer is in state 6, trying a reopen of the device, or resume/retry will fail with HT_ERR_COMMAND.
    //			 Progreess= Progress in % (0..100)
	// CHANGED:  -
    //
    // RETURN:   HT_OK, HT_ERR_COMMAND, HT_ERR_DEVIDX
    //
    //Returns state of pad transfer process
    //--------------------------------------------------------------------------

public int PadGetTransferStatus(Int16 DevIdx, ref int State, ref Int16 Progress)
{
   int Err;

   unsafe
   {
      // State and Progress are pinned so the native call writes them directly. Callers read them
      // only after checking the returned code.
      fixed (int* pState=&State)
      fixed (Int16* pProgress=&Progress)
      {
         Err = HT_DeviceLib_PadGetTransferStatus( DevIdx, pState, pProgress);
      }
   }

 return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: PadGetMemoryConfiguration
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   TotalMemoryPadMB= Total Memory Quantity Pad
    //			 FreeMemoryPadKB= Free Memory Quantity Pad
	//			 TotalMemoryPadDataMB= Total Memory Quantity Pad Data
	//			 TotalMemoryPadDatabaseMB= Total Memory Quantity Pad Database
	// CHANGED:  -
    //
    // RETURN:   HT_OK, HT_ERR_COMMAND, HT_ERR_DEVIDX
    //
    //Returns the actual memory size of the RAM for the PAD.
    //--------------------------------------------------------------------------
public int PadGetMemoryConfiguration( Int16 DevIdx, ref Int32 TotalMemoryPadMB, ref Int32 FreeMemoryPadKB, ref Int32 TotalMemoryPadDataMB, ref Int32 TotalMemoryPadDatabaseMB )
{
   int Err;

   unsafe
   {
      // The four outputs are pinned together for one native call. The units differ (MB, KB, MB,
      // MB), so each value must be converted before it is compared with another.
      fixed (int* pTotalMemoryPadMB=&TotalMemoryPadMB)
      fixed (int* pFreeMemoryPadKB=&FreeMemoryPadKB)
	  fixed (int* pTotalMemoryPadDataMB=&TotalMemoryPadDataMB)
	  fixed (int* pPadTotalMemoryPadDatabaseMB=&TotalMemoryPadDatabaseMB)
      {
         Err = HT_DeviceLib_PadGetMemoryConfiguration( DevIdx, pTotalMemoryPadMB, pFreeMemoryPadKB, pTotalMemoryPadDataMB, pPadTotalMemoryPadDatabaseMB);
      }
   }

 return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: PadGetMemoryRequirements
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    // OUTPUT:   PadMemoryKB= Minimum memory to run the pad program inside the unit in KB
    //			 DataMemoryKB= Minumum memory to run the pad data inside the unit in KB
    //			 DatabaseMemoryB= Minimum memeory to run the (sensor DB for example) in the unit in Bytes.
	// CHANGED:  -
    //
    // RETURN:   HT_OK, HT_ERR_COMMAND, HT_ERR_DEVIDX
    //
    //Returns the actual memory requirements of the pad file for the AutoStart (PAD).
    //--------------------------------------------------------------------------
public int PadGetMemoryRequirements( Int16 DevIdx, ref Int32 PadMemoryKB, ref Int32 DataMemoryKB, ref Int32 DatabaseMemoryB )
{
   int Err;

   unsafe
   {
      // The requirements come in KB, KB and bytes, while PadGetMemoryConfiguration reports MB and
      // KB. Each value must be converted to a common unit before any fit check.
      fixed (int* pPadMemoryKB=&PadMemoryKB)
      fixed (int* pDataMemoryKB=&DataMemoryKB)
	  fixed (int* pDatabaseMemoryB=&DatabaseMemoryB)
      {
         Err = HT_DeviceLib_PadGetMemoryRequirements( DevIdx, pPadMemoryKB, pDataMemoryKB, pDatabaseMemoryB);
      }
   }

 return(Err);
}

    //--------------------------------------------------------------------------
    // FUNCTION: PadSetPictureFastMode
    //
    // INPUT:    DevIdx = gives the ID of the module (COM1=1,...)
    //           Flag = True: Use fast mode
    // OUTPUT:   - 
    // CHANGED:  - 
    //
    // RETURN:   HT_ERR_DEVIDX, HT_OK
    //
    // When picture fast mode is active, all pad variables marked as picture signals will be gathered on the PC
    // in every lap time of the RAD In addition to the measurement data a further notification to dispatch the
    // up-dated picture signals will be generated. This completely decouples the picture updates from the timeline
    // of the measurement data, which is updated with the lap time. This feature is deactivated automatically, if
    // the pad task is started and active. By default fast mode is active. When fast mode is off, the pictures
    // are updated in the same way as with natural signals. The timing is done in the PAD.
    //--------------------------------------------------------------------------
public int PadSetPictureFastMode( Int16 DevIdx, Boolean Flag )
{
   int Err;
   Err = HT_DeviceLib_PadSetPictureFastMode( DevIdx, Flag );

 return(Err);
}


} /*HT_CommLib*/
