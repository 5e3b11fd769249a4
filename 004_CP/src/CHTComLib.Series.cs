/*
 * Queries measurement series, their channels and channel linearisation tables on connected
 * devices, and converts series into MWF files through the native HT_DeviceLib_ functions. Most
 * public methods first let the matching TCP object (cTcp or cTcpInt) fetch the channel
 * configuration or the parameters of series MemIdx whenever _InterfaceType is TCP or TCPint. Only
 * then do they ask the native library, which reads from that data. Text comes back in fixed-size
 * byte buffers that are pinned with fixed and cut at the first zero byte. Every public method
 * stores its result code in _LastError before returning, so the last status can be read after any
 * call.
 */
using System;
using System.Text;
using System.Net.Sockets;

public partial class CHTComLib
{
	/// <summary>
	/// For TCP links the channel configuration of DevIdx is fetched first, and a non-zero code from
	/// that step is returned without calling the native reader. pWerte must already be allocated by
	/// the caller, because the native function writes into it through the pinned pointer. pValue
	/// receives a single value the same way.
	/// </summary>
	public int ReadLinTable(short DevIdx, short ChnIdx, ref float[] pWerte, ref float pValue)
	{
		int	iRet = 0;

		// For any other interface type iRet stays 0 here, so the native call below always runs.
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			//	wieviel Kanaele
			iRet = (int)cTcp.DetectOnlineChannelKonfiguration((UInt16)DevIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			//	wieviel Kanaele
			iRet = (int)cTcpInt.DetectOnlineChannelKonfiguration((UInt16)DevIdx);
		
		if(iRet == 0)
		{
			unsafe
			{
				// The pointers are valid only inside these fixed blocks; pinning keeps the garbage
				// collector from moving pWerte and pValue while native code writes to them.
				fixed (float* pWerte1 = pWerte)
				{
					fixed (float* pValue1 = &pValue)
					{
						iRet = HT_DeviceLib_ReadOnlineChannelLinTab(DevIdx, ChnIdx, pWerte1, pValue1);

					}
				}
			}
		}
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// Uses the same gate as ReadLinTable: for TCP links the channel configuration is refreshed,
	/// and the native delete runs only if that returned 0.
	/// </summary>
	public int DeleteLinTable(short DevIdx, short ChnIdx)
	{
		int	iRet = 0;

		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			//	wieviel Kanaele
			iRet = (int)cTcp.DetectOnlineChannelKonfiguration((UInt16)DevIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			//	wieviel Kanaele
			iRet = (int)cTcpInt.DetectOnlineChannelKonfiguration((UInt16)DevIdx);

		if (iRet == 0)
		{
			iRet = HT_DeviceLib_DeleteOnlineChannelLinTab(DevIdx, ChnIdx);
		}
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// Returns one string per memory slot of the device and also reports the status through Error.
	/// When there is no device list, it returns a one-element array holding "".
	/// </summary>
	public string[] GetNamesOfSeries(short DevIdx, ref int Error)
	{
		Int32 iRet = 0;
		int iSize;
		string[] _pNamesOfSeries;
		byte[] _Names;
		UInt32 ulError;

		if (_Device == null)
		{
			// Bit 31 is set on top of SeriesFiles plus 2, so the Int32 code is negative.
			ulError = (0x80000000 | SeriesFiles) + 2;
			iRet = (Int32)ulError; Error = (Int32)ulError; _LastError = (Int32)ulError;
			_pNamesOfSeries = new string[1];
			_pNamesOfSeries[0] = "";
			return (_pNamesOfSeries);
		}

		// iSize is the width in bytes of one name entry. The parse loop below steps through _Names
		// in strides of this width, because entries lie back to back.
		iSize = HT_DeviceLib_GetSeriesNameSize(DevIdx);
		// A DevIdx beyond the device list gets one slot here and the +7 code below.
		_pNamesOfSeries = new string[_Device.Length > DevIdx ? _Device[DevIdx].MaxMem : 1];
		// The buffer is sized for TCP_MAX_SERIESFILES entries of MAX_SERIESNAMESIZE bytes. The
		// loop below reads MaxMem entries of iSize bytes from it.
		_Names = new byte[MAX_SERIESNAMESIZE * TCP_MAX_SERIESFILES];

		if (_Device.Length > DevIdx)
		{
			if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			{
				Int64 _size;
				// Sends the "M?" request and waits up to 10000 (the timeout argument) for the
				// answer. A positive result is used as the byte count of the reply.
				_size = SendAndWaitOnAnswer("M?", (short)3, 0, 10000);
				if (_size > 0)
				{
					// The reply is copied into _Names and then handed with its length to
					// HT_DeviceLib_SetSeriesNames, so the native library holds the same bytes that
					// are parsed below.
					cTcp.GetReceiveBuffer((UInt16)DevIdx, ref _Names, (short)_size);
					unsafe
					{
						fixed (byte* pNames = _Names)
						{
							HT_DeviceLib_SetSeriesNames(DevIdx, pNames, (short)_size);
						}
					}
					// A reply shorter than 5 bytes is reported as ERR_INVALID_PARAMETER instead of
					// a byte count.
					if (_size < 5)
						_size = (Int64)HTCLCodes.ERR_INVALID_PARAMETER;
				}
				// iRet now holds either the received byte count or an error code. Parsing runs
				// only when this value is not negative.
				iRet = (Int32)_size;
			}
			else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			{
				Int64 _size;
				_size = SendAndWaitOnAnswer("M?", (short)3, 0, 10000);
				if (_size > 0)
				{
					cTcpInt.GetReceiveBuffer((UInt16)DevIdx, ref _Names, (short)_size);
					unsafe
					{
						fixed (byte* pNames = _Names)
						{
							HT_DeviceLib_SetSeriesNames(DevIdx, pNames, (short)_size);
						}
					}
					if (_size < 5)
						_size = (Int64)HTCLCodes.ERR_INVALID_PARAMETER;
				}
				iRet = (Int32)_size;
			}
			else
			{
				// Non-TCP interfaces let the native library fill _Names directly. Its return value
				// is then treated like the TCP byte count.
				unsafe
				{
					fixed (byte* pNames = _Names)
					{
						iRet = HT_DeviceLib_GetSeriesNames(DevIdx, pNames);
					}
				}
			}
			if (iRet >= 0)
			{
				// GetEncoding(0) selects the platform's default code page encoding, which is used
				// to turn each entry's bytes into text.
				System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);

				string sNames;
				Int32 idx = 0;
				// With this increment, names start at offset 1 for TCP replies and at offset 0 for
				// the native path.
				if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP || _InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
					//	es ist mindestens der Fehlerstatus im Puffer zu finden
					++idx;
				
				for (int i = 0; i < _Device[DevIdx].MaxMem; i++)
				{
					// An entry counts as empty when its first byte is zero or when fewer than
					// iSize bytes remain in iRet, which drops by iSize per entry. Example: with
					// iSize 20 and iRet 45, the first slot sees 45, the second 25, and the third
					// 5. That yields two names, then "" for that slot and every later one.
					if ((_Names[idx] == 0) || (iRet < iSize))
					{
						sNames = "";
					}
					else
					{
						int len = iSize;
						// Trailing zero bytes are trimmed, but at least one byte is always kept.
						// For example, "AB" followed by 18 zeros in a 20-byte entry gives len 2.
						// An all-zero entry never gets here, because its first byte is 0.
						while(((_Names[idx+len-1] == 0) && (len > 1)))
						{
							--len;
						}
						sNames = pEncoding.GetString(_Names, idx, len);
					}
					_pNamesOfSeries.SetValue (sNames, i);
					idx += iSize;
					iRet -= iSize;
				}
				// After a completed parse the status is reset to 0, whatever byte count is left
				// over.
				iRet = 0;
			}
		}
		else
		{
			// Here the returned one-slot array keeps its single entry null, because nothing is
			// assigned to it.
			ulError = (0x80000000 | SeriesFiles) + 7;
			iRet = (Int32)ulError;
		}
		// Error and _LastError receive the same final code.
		Error = _LastError = iRet;
		return _pNamesOfSeries;
	}

	/// <summary>
	/// Either the native record count or the non-zero code of the TCP parameter fetch is returned,
	/// widened to long. The native library is asked only if the fetch returned 0.
	/// </summary>
	public long GetSeriesNumberRecords(short DevIdx, short MemIdx)
	{
		Int32 iRet = 0;

		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_GetSeriesNumberRecords(DevIdx, MemIdx);
		_LastError = iRet;
		return ((long)iRet);
	}

	/// <summary>
	/// Uses the same gate as GetSeriesNumberRecords and returns the native trigger record value or
	/// the fetch error.
	/// </summary>
	public long GetSeriesNumberTriggerRecord(short DevIdx, short MemIdx)
	{
		Int32 iRet = 0;

		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_GetSeriesNumberTriggerRecord(DevIdx, MemIdx);
		_LastError = iRet;
		return ((long)iRet);
	}

	/// <summary>
	/// Uses the same gate as GetSeriesNumberRecords and returns the native scan rate value or the
	/// fetch error.
	/// </summary>
	public long GetSeriesScanRateUsec(short DevIdx, short MemIdx)
	{
		Int32 iRet = 0;

		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_GetSeriesScanRateUsec(DevIdx, MemIdx);
		_LastError = iRet;
		return ((long)iRet);
	}

	/// <summary>
	/// Reads the file name of series MemIdx into a 50-byte buffer. The native call runs whatever
	/// the TCP fetch returned, and its code is the one reported.
	/// </summary>
	public string GetSeriesFileName(short DevIdx, short MemIdx)
	{
		Int32 iRet = 0;
		string sRet = "";
		byte[] _FileName = new byte[50];

		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);


		unsafe
		{
			fixed (byte* pFilename = _FileName)
			{
				iRet = HT_DeviceLib_GetSeriesFileName(DevIdx, MemIdx, pFilename);
			}
		}
		if (iRet == 0)
		{
			System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
			// The text ends at the first zero byte. A buffer with no zero byte yields "", because
			// IndexOf then returns -1.
			int length = Array.IndexOf<byte>(_FileName, 0);

			if (length >= 0)
			{
				sRet = pEncoding.GetString(_FileName, 0, length);
			}
			else
			{
				sRet = "";
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// Works like GetSeriesFileName but asks the native library for the formatted file name. It
	/// also uses a 50-byte buffer and cuts at the first zero byte.
	/// </summary>
	public string GetSeriesFormattedFileName(short DevIdx, short MemIdx)
	{
		Int32 iRet = 0; 
		string sRet="";
		byte[] _FileName = new byte[50];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		unsafe
		{
			fixed (byte* pFilename = _FileName)
			{
				iRet = HT_DeviceLib_GetSeriesFormattedFileName(DevIdx, MemIdx, pFilename);
			}
		}
		if (iRet == 0)
		{
			System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
			int length = Array.IndexOf<byte>(_FileName, 0);

			if (length >= 0)
			{
				sRet = pEncoding.GetString(_FileName, 0, length);
			}
			else
			{
				sRet = "";
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// This getter and the month, day, hour and minute getters below all share one gate: the native
	/// value is read only after a 0 result from the TCP parameter fetch. Otherwise the fetch code
	/// is returned.
	/// </summary>
	public int GetSeriesYear(short DevIdx, short MemIdx)
	{
		Int32 iRet = 0;

		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_GetSeriesYear(DevIdx, MemIdx);
		_LastError = iRet;
		return (iRet);
	}

	public int GetSeriesMonth(short DevIdx, short MemIdx)
	{ 
		Int32 iRet = 0; 

		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_GetSeriesMonth(DevIdx, MemIdx);
		_LastError = iRet;
		return (iRet);
	}

	public int GetSeriesDay(short DevIdx, short MemIdx)
	{ 
		Int32 iRet = 0; 
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_GetSeriesDay(DevIdx, MemIdx);
		_LastError = iRet;
		return (iRet);
	}

	public int GetSeriesHour(short DevIdx, short MemIdx)
	{ 
		Int32 iRet = 0; 
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_GetSeriesHour(DevIdx, MemIdx);
		_LastError = iRet;
		return (iRet);
	}

	public int GetSeriesMinute(short DevIdx, short MemIdx)
	{ 
		Int32 iRet = 0; 
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_GetSeriesMinute(DevIdx, MemIdx);
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// Returns the native channel count of the series, or the fetch error, widened to long.
	/// </summary>
	public Int64 GetSeriesNumberChannel(short DevIdx, short MemIdx)
	{ 
		Int32 iRet = 0; 
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_GetSeriesNumberChannel(DevIdx, MemIdx);
		_LastError = iRet;
		return ((long)iRet);
	}

	/// <summary>
	/// DevIdx is checked against _DeviceCounter before anything else. An index that is too large
	/// returns "" with ERR_INVALID_DEVINDEX and makes no device access. The trigger text is read
	/// into a 300-byte buffer.
	/// </summary>
	public string GetSeriesTriggerSettings(short DevIdx, short MemIdx)
	{ 
		Int32 iRet = 0; 
		string sRet="";
		byte[] _S = new byte[300];
		if (DevIdx >= _DeviceCounter)
		{
			UInt32 ulError = (UInt32)HTCLCodes.ERR_INVALID_DEVINDEX;
			_LastError = iRet = (Int32)ulError;
			return (sRet);
		}

		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

        unsafe
		{
			fixed (byte* pS = _S)
			{
				// Like the file name getters, this native call is not gated on the TCP fetch
				// result.
				iRet = HT_DeviceLib_GetSeriesTrigger(DevIdx, MemIdx, pS);
			}
		}
		if (iRet == 0)
		{
			System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
			int length = Array.IndexOf<byte>(_S, 0);

			if (length >= 0)
			{
				sRet = pEncoding.GetString(_S, 0, length);
			}
			else
			{
				sRet = "";
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// Reads the series information text into a 300-byte buffer and cuts it at the first zero byte.
	/// The native call runs whatever the TCP fetch returned.
	/// </summary>
	public string GetSeriesInformation(short DevIdx, short MemIdx)
	{ 
		Int32 iRet = 0;
		string sRet ="";
		byte[] _S = new byte[300];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

        unsafe
		{
			fixed (byte* pS = _S)
			{
				iRet = HT_DeviceLib_GetSeriesInformation(DevIdx, MemIdx, pS);
			}
		}
		if (iRet == 0)
		{
			System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
			int length = Array.IndexOf<byte>(_S, 0);

			if (length >= 0)
			{
				sRet = pEncoding.GetString(_S, 0, length);
			}
			else
			{
				sRet = "";
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// Reads the variable text of channel ChnIdx in series MemIdx into 50 bytes. Unlike the
	/// neighbouring getters, it decodes as UTF-8 instead of the default code page.
	/// </summary>
	public string GetSeriesChannelVariable(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		string sRet="";
		byte[] _S = new byte[50];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

        unsafe
		{
			fixed (byte* pS = _S)
			{
				iRet = HT_DeviceLib_GetSeriesChannelVariable(DevIdx, MemIdx, ChnIdx, pS);
			}
		}
		if (iRet == 0)
		{
			// The whole 50-byte buffer is decoded as UTF-8, then the text is cut at the first '\0'.
			sRet = System.Text.Encoding.UTF8.GetString(_S);
			// If the buffer has no '\0', the whole decoded 50-byte text is kept.
			int i = sRet.IndexOf('\0');
			if (i >= 0)
				sRet = sRet.Substring(0, i);
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// Decodes all 50 bytes with the default code page and then cuts the text at the first '\0'.
	/// With a single-byte code page this gives the same text as cutting at the first zero byte.
	/// </summary>
	public string GetSeriesChannelUnit(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		string sRet="";
		byte[] _S = new byte[50];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		unsafe
		{
			fixed (byte* pS = _S)
			{
				iRet = HT_DeviceLib_GetSeriesChannelUnit(DevIdx, MemIdx, ChnIdx, pS);
			}
		}
		if (iRet == 0)
		{
			System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
			sRet = pEncoding.GetString(_S);

			int i = sRet.IndexOf('\0');

			if (i >= 0)
				sRet = sRet.Substring(0, i);
		}

		_LastError = iRet;
		return (sRet);
	}

	public string GetSeriesChannelName(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		string sRet="";
		byte[] _S = new byte[50];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		unsafe
		{
			fixed (byte* pS = _S)
			{
				iRet = HT_DeviceLib_GetSeriesChannelName(DevIdx, MemIdx, ChnIdx, pS);
			}
		}
		if (iRet == 0)
		{
			System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
			int length = Array.IndexOf<byte>(_S, 0);

			if (length >= 0)
			{
				sRet = pEncoding.GetString(_S, 0, length);
			}
			else
			{
				sRet = "";
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// Unlike the unit and name getters, the native read here runs only after a 0 result from the
	/// TCP fetch. A failed fetch returns "" with that fetch code.
	/// </summary>
	public string GetSeriesChannelNumber(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		string sRet="";
		byte[] _S = new byte[50];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if(iRet == 0)
		{
			unsafe
			{
				fixed (byte* pS = _S)
				{
					iRet = HT_DeviceLib_GetSeriesChannelNumber(DevIdx, MemIdx, ChnIdx, pS);
				}
			}
			if (iRet == 0)
			{
				System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
				sRet = pEncoding.GetString(_S);

				int i = sRet.IndexOf('\0');

				if (i >= 0)
					sRet = sRet.Substring(0, i);
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// Returns the native result for channel ChnIdx unchanged as Int32, or the fetch error if the
	/// TCP step failed.
	/// </summary>
	public Int32 IsSeriesChannelISDS(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_IsSeriesChannelISDS(DevIdx, MemIdx, ChnIdx);
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// Uses the same gate as IsSeriesChannelISDS. The native result is returned unchanged.
	/// </summary>
	public Int32 IsSeriesChannelMultiChannel(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_IsSeriesChannelMultiChannel(DevIdx, MemIdx, ChnIdx);
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// Uses the same gate as IsSeriesChannelISDS and returns the native rate value or the fetch
	/// error.
	/// </summary>
	public Int32 GetSeriesChannelIndRate(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_GetSeriesChannelIndRate(DevIdx, MemIdx, ChnIdx);
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// Gated on the TCP fetch result. The signal text is read into 128 bytes, decoded with the
	/// default code page and cut at the first '\0'.
	/// </summary>
	public string GetSeriesChannelSignal(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		string sRet="";
		byte[] _S = new byte[128];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
		{
			unsafe
			{
				fixed (byte* pS = _S)
				{
					iRet = HT_DeviceLib_GetSeriesChannelSignal(DevIdx, MemIdx, ChnIdx, pS);
				}
			}
			if (iRet == 0)
			{
				System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
				sRet = pEncoding.GetString(_S);

				int i = sRet.IndexOf('\0');

				if (i >= 0)
					sRet = sRet.Substring(0, i);
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// Works like GetSeriesChannelSignal but reads through HT_DeviceLib_GetSeriesChannelCal into a
	/// 128-byte buffer.
	/// </summary>
	public string GetSeriesChannelCalPara(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		string sRet="";
		byte[] _S = new byte[128];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if(iRet == 0)
		{
			unsafe
			{
				fixed (byte* pS = _S)
				{
					iRet = HT_DeviceLib_GetSeriesChannelCal(DevIdx, MemIdx, ChnIdx, pS);
				}
			}
			if (iRet == 0)
			{
				System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
				sRet = pEncoding.GetString(_S);

				int i = sRet.IndexOf('\0');

				if (i >= 0)
					sRet = sRet.Substring(0, i);
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// Works like GetSeriesChannelSignal for the zero point text, using a 128-byte buffer.
	/// </summary>
	public string GetSeriesChannelZeroPoint(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		string sRet="";
		byte[] _S = new byte[128];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
		{
			unsafe
			{
				fixed (byte* pS = _S)
				{
					iRet = HT_DeviceLib_GetSeriesChannelZeroPoint(DevIdx, MemIdx, ChnIdx, pS);
				}
			}
			if (iRet == 0)
			{
				System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
				sRet = pEncoding.GetString(_S);

				int i = sRet.IndexOf('\0');

				if (i >= 0)
					sRet = sRet.Substring(0, i);
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// Gated on the TCP fetch result. The filter text is cut at the first zero byte and becomes ""
	/// when the 128 bytes hold no zero.
	/// </summary>
	public string GetSeriesChannelFilter(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		string sRet="";
		byte[] _S = new byte[128];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
		{
			unsafe
			{
				fixed (byte* pS = _S)
				{
					iRet = HT_DeviceLib_GetSeriesChannelFilter(DevIdx, MemIdx, ChnIdx, pS);
				}
			}
			if (iRet == 0)
			{
				System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
				int length = Array.IndexOf<byte>(_S, 0);

				if (length >= 0)
				{
					sRet = pEncoding.GetString(_S, 0, length);
				}
				else
				{
					sRet = "";
				}
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// Returns the native linearisation result for the channel unchanged, or the fetch error.
	/// </summary>
	public Int32 IsSeriesChannelLinearisation(short DevIdx, short MemIdx, short ChnIdx)
	{ 
		Int32 iRet = 0; 
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
			iRet = HT_DeviceLib_IsSeriesChannelLinearisation(DevIdx, MemIdx, ChnIdx);
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// Gated on the TCP fetch result. It reads up to 200 bytes of table text and cuts it at the
	/// first '\0'.
	/// </summary>
	public string GetSeriesChannelLinTable(short DevIdx, short MemIdx, short ChnIdx)
	{
		Int32 iRet = 0; 
		string sRet="";
		byte[] _S = new byte[200];
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.DetectSeriesParameter((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.DetectSeriesParameter((UInt16)DevIdx, MemIdx);

		if (iRet == 0)
		{
			unsafe
			{
				fixed (byte* pS = _S)
				{
					iRet = HT_DeviceLib_GetSeriesChannelLinTable(DevIdx, MemIdx, ChnIdx, pS);
				}
			}
			if (iRet == 0)
			{
				System.Text.Encoding pEncoding = System.Text.Encoding.GetEncoding(0);
				sRet = pEncoding.GetString(_S);

				int i = sRet.IndexOf('\0');

				if (i >= 0)
					sRet = sRet.Substring(0, i);
			}
		}
		_LastError = iRet;
		return (sRet);
	}

	/// <summary>
	/// A null Format returns ERR_PROGRAMMING without calling the native library. Otherwise trailing
	/// spaces are removed and a '\0' is appended, so the native side receives a zero-terminated
	/// UTF-16 string. Example: "abc  " becomes the 4 chars "abc\0".
	/// </summary>
	public Int32 SetFormatMwfDirectory(string Format)
	{
		Int32 iRet = 0; 
		char[] _Format= new char[256];
		if (Format == null)
		{
			UInt32 ulErr = (UInt32)HTCLCodes.ERR_PROGRAMMING;
			_LastError = iRet = (Int32)ulErr;
			return (iRet);
		}
		
		//Leerzeichen am Ende des Formatstrings rausfiltern
		Format = Format.TrimEnd(' ');

		Format += "\0";
		// This replaces the 256-char array above with one exactly as long as the terminated
		// format.
		_Format = Format.ToCharArray(0, Format.Length);
		unsafe
		{
			fixed (char * pFormat=_Format)
			{
				iRet = HT_DeviceLib_SetFormatMwfDirectory(pFormat);
			}
		}
		_LastError = iRet;
		return (iRet);
	}
	
	/// <summary>
	/// Uses the same null check, space trimming and zero termination as SetFormatMwfDirectory, but
	/// passes the result to the file name format setter. Only spaces are trimmed, not tabs.
	/// </summary>
	public Int32 SetFormatMwfFileName(string Format)
	{
		Int32 iRet = 0; 
		char[] _Format= new char[256];
		if (Format == null)
		{
			UInt32 ulErr = (UInt32)HTCLCodes.ERR_PROGRAMMING;
			_LastError = iRet = (Int32)ulErr;
			return (iRet);
		}
		Format = Format.TrimEnd(' ');
		Format += "\0";
		_Format = Format.ToCharArray(0, Format.Length);
		unsafe
		{
			fixed (char * pFormat=_Format)
			{
				iRet = HT_DeviceLib_SetFormatMwfFileName(pFormat);
			}
		}
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// Shared by both SeriesToMwf overloads. TCP links pass DevIdx, MemIdx and FileName to cTcp or
	/// cTcpInt, and DeleteFlag is not handed on there. Other interfaces call the native
	/// convert-and-delete function with DeleteFlag. A null device list returns
	/// ERR_DEVICE_PARA_UNKNOWN without setting _LastError; the public wrappers set it.
	/// </summary>
	private Int32 _SeriesToMwf(short DevIdx, short MemIdx, short DeleteFlag, string FileName)
	{
		Int32 iRet = 0; 
		char[] _FileName= new char[256];
		if (_Device == null)
		{
			UInt32 ulErr = (UInt32)HTCLCodes.ERR_DEVICE_PARA_UNKNOWN;
			return ((Int32)ulErr);
		}

		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)cTcp.SeriesToMwf((UInt16)DevIdx, MemIdx, FileName);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.SeriesToMwf((UInt16)DevIdx, MemIdx, FileName);
		else
		{
			// The file name is passed as a zero-terminated char array.
			_FileName = (FileName + "\0").ToCharArray();
			unsafe
			{
				fixed (char* pFilename = _FileName)
				{
					iRet = HT_DeviceLib_SeriesToMwfAndDelete(DevIdx, MemIdx, DeleteFlag, pFilename);
				}
			}
		}
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// Calls the shared routine with DeleteFlag 0.
	/// </summary>
	public Int32 SeriesToMwf(short DevIdx, short MemIdx, string FileName)
	{
		Int32 iRet = _SeriesToMwf(DevIdx, MemIdx, 0, FileName); _LastError = iRet; return (iRet);
	}

	/// <summary>
	/// DeleteFlag is passed through but only reaches the native path; TCP links ignore it.
	/// </summary>
	public Int32 SeriesToMwf(short DevIdx, short MemIdx, short DeleteFlag, string FileName)
	{
		Int32 iRet = _SeriesToMwf(DevIdx, MemIdx, DeleteFlag, FileName); _LastError = iRet; return (iRet);
	}

	/// <summary>
	/// Shared by both MultiSeriesToMwf overloads. A null device list gives (0x80000000 |
	/// SeriesFiles) + 2, the same code GetNamesOfSeries uses when its device list is null. TCP
	/// links receive the MemIdx array by reference together with FileName.
	/// </summary>
	private Int32 _MultiSeriesToMwf(short DevIdx, ref short[] MemIdx, short DeleteFlag, string FileName)
	{
		Int32 iRet = 0; 
		char[] _FileName= new char[HT_MAX_WORTLAENGE_PFAD + 1];
		if (_Device == null)
		{
			UInt32 ulErr = (0x80000000 | SeriesFiles) + 2;
			_LastError = (Int32)ulErr;
			return ((Int32)ulErr);
		}

		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet = (Int32)	cTcp.MultiSeriesToMwf(DevIdx, ref MemIdx, FileName);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.MultiSeriesToMwf(DevIdx, ref MemIdx, FileName);
		else
		{
			_FileName = (FileName + "\0").ToCharArray();
			unsafe
			{
				fixed (char* pFilename = _FileName)
				{
					// The index array and the file name are pinned together for the call. The
					// native function receives only a pointer to MemIdx, not its length.
					fixed (short* pIdx = MemIdx)
					{
						iRet = HT_DeviceLib_MultiSeriesToMwfAndDelete(DevIdx, pIdx, DeleteFlag, pFilename);
					}
				}
			}
		}
		_LastError = iRet;
		return (iRet);
	}

	public Int32 MultiSeriesToMwf(short DevIdx, ref short[] MemIdx, string FileName)
	{
		Int32 iRet = _MultiSeriesToMwf(DevIdx, ref MemIdx, 0, FileName); _LastError = iRet; return (iRet);
	}

	public Int32 MultiSeriesToMwf(short DevIdx, ref short[] MemIdx, short DeleteFlag, string FileName)
	{
		Int32 iRet = _MultiSeriesToMwf(DevIdx, ref MemIdx, DeleteFlag, FileName); _LastError = iRet; return (iRet);
	}

	/// <summary>
	/// Has no device index and no TCP branch. The two float references are pinned so the native
	/// library writes both status values straight into the caller's variables.
	/// </summary>
	public Int32 SeriesToMwfStatus(ref float FileStatus, ref float RecordStatus)
	{
		Int32 iRet = 0;
		unsafe
		{
			fixed (float* ps1 = &FileStatus)
			{
				fixed (float* ps2 = &RecordStatus)
				{
					iRet = HT_DeviceLib_GetSeriesToMwfStatus(ps1, ps2);
				}
			}
		}
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// Pins LoadStatus so the native library can write its status value directly into the caller's
	/// variable; this method also has no TCP branch.
	/// </summary>
	public Int32 SeriesSDToRamStatus(ref float LoadStatus)
	{
		Int32 iRet = 0;
		unsafe
		{
			fixed (float* ps1 = &LoadStatus)
			{
				iRet = HT_DeviceLib_GetSDToRamStatus(ps1);
			}
		}
		_LastError = iRet;
		return (iRet);
	}

	/// <summary>
	/// TCP links pass device index 0 and mode to the cancel call. Other interfaces pass only mode
	/// to the native function.
	/// </summary>
	public Int32 CancelSeriesToMwf(byte mode)
	{

		Int32 iRet = 0;
		if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCP)
			iRet =  (Int32)cTcp.CancelSeriesToMwf((UInt16) 0, mode);
		else if (_InterfaceType == CHTComLib.HTCL_TYP_INTERFACE.TCPint)
			iRet = (Int32)cTcpInt.CancelSeriesToMwf((UInt16) 0, mode);
		else
			iRet = HT_DeviceLib_CancelSeriesToMWF(mode);
		_LastError = iRet;
		return (iRet);
	}

	public Int32 StartRawOnlineMode(int DevIdx, UInt64 ChannelMask, UInt32 ScanRateMS, Int16 Ep, ref bool Flag)
	{
		Int32 iRet = 0;
		_LastError = iRet;
		return (iRet);
	}
}
