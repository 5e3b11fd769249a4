/*
 * Routes online-mode, measurement, raw byte I/O, memory-recording and channel-query requests to
 * one of three back ends chosen by _InterfaceType: the cTcp object for TCP, the cTcpInt object for
 * TCPint, and device-library routines for anything else. Many methods pin caller arrays with fixed
 * so a library routine can fill them in place, then store the result code in the shared _LastError
 * field before returning it. Several read methods treat one specific return code as no error,
 * clearing _LastError but still returning the code. Some queries first run a TCP-side detection or
 * check step and reach the library only when that step returns 0.
 */
using System;
using System.Text;

public partial class CHTComLib
{
	/****************************************************************************
	*                                                                           *
	*	Online Mode																*
	*																			*
	*	Die Einstellungen werden aus den internen MerkZellen entnommen	*
	*	StartOnlineMode muss als erstes ausgef?hrt verden						*
	*	bevor der StopOnlineMode ausgef?hrt werden darf 						*
	*																			*
	****************************************************************************/
	public int StartOnlineMode(short DevIdx,UInt64 ChannelMask,UInt32 ScanRateMS,UInt32 NumberRecords)
	{
		int ret;

		// Any _InterfaceType other than TCP and TCPint falls through to the library routine. The
		// TCP results are cast to int so all three paths share one return type.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.StartOnlineMode (DevIdx, ChannelMask, ScanRateMS, NumberRecords );
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.StartOnlineMode (DevIdx, ChannelMask, ScanRateMS, NumberRecords );
		else
			ret = HT_DeviceLib_StartOnlineMode(DevIdx,ChannelMask,ScanRateMS,NumberRecords);

		// _LastError is overwritten with whatever came back, success included, so it reflects only
		// this call.
		_LastError = ret;
		return ret;
	}

	public int StopOnlineMode(short DevIdx)
	{
		int ret;

		// DevIdx is cast to UInt16 for the TCP paths, so a negative short wraps, e.g. -1 becomes
		// 65535; the library path gets the short unchanged.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.StopOnlineMode ((UInt16)DevIdx);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.StopOnlineMode ((UInt16)DevIdx);
		else
			ret = HT_DeviceLib_StopOnlineMode(DevIdx);

		_LastError = ret;
		return ret;
	}

	// bool IsNewOnlineRecord
	//
	// Routine zum Pruefen, ob ein neuer Datenpunkt im Online-Mode bereit steht.
	//
	// Parameter: Ger„teindex
	//
	// R?ckgabe:	?ber GetLastError kann ein auftretender Fehler abgefragt werden.
	//
	//				TRUE wenn ein neuer Datenpunkt vorliegt.
	//				FALSE wenn kein neuer Datenpunkt vorliegt.

	public bool IsNewOnlineRecord(short DevIdx)
	{
		// Cleared first because a bool result has no room for an error code; the library query
		// result does not update _LastError.
		_LastError = 0;

		return HT_DeviceLib_IsNewOnlineRecord();
	}



	// int GetOnlineRecord
	//
	// Routine zum auslesen eines Datenpunkt im Online-Mode.
	//
	// Parameter:	Ger„teindex
	//				Pointer auf den ersten Datenpunkt
	//
	// R?ckgabe:	?ber GetLastError kann ein auftretender Fehler abgefragt werden.
	//
	//				Anzahl der gelesenen Datenpunkte bzw. (-1) bei einem Fehler

	public unsafe int GetOnlineRecord(short DevIdx, ref float[] buf)
	{
		int ret;

		// fixed pins buf so the garbage collector cannot move it while the routine writes through
		// pData. No length is passed, so buf must be large enough for everything the routine
		// writes.
		fixed ( float* pData = buf )
		{
			ret = HT_DeviceLib_GetOnlineRecord( DevIdx, pData );
		}

		// 0xE0000023 does not fit in int, so it is held as UInt64 and cast at run time; in the
		// default unchecked context the cast keeps the low 32 bits, giving -536870877, which is
		// compared with ret.
		UInt64 Res = 0xE0000023;
		int Check = (int)Res;

		// That one code counts as no error: _LastError is cleared, but the code itself is still
		// returned, so a caller testing the return value still sees it.
		if(ret == Check)
			_LastError = 0;
		else
			_LastError = ret;

		return ret;
	}


	/// <summary>
	/// Works like GetOnlineRecord but also pins the State array; both stay pinned for the single
	/// library call, and the same special code clears _LastError.
	/// </summary>
	public unsafe int GetOnlineRecordWithState (short DevIdx, ref float[] buf, ref short[] State)
	{
		int ret;

		fixed ( float* pbuf1 = buf )
		{
			fixed ( short* pbuf2 = State )
			{
				ret = HT_DeviceLib_GetOnlineRecordWithState( DevIdx ,  pbuf1 , pbuf2 );
			}
		}

		UInt64 Res = 0xE0000023;
		int Check = (int)Res;

		if(ret == Check)
			_LastError = 0;
		else
			_LastError = ret;

		return ret;
	}


	/// <summary>
	/// For TCP and TCPint, DetectOnlineChannelKonfiguration runs first; a nonzero result is
	/// returned as is and the library calculation is skipped. For other interfaces ret stays 0, so
	/// the library computes the value directly.
	/// </summary>
	public int GetMaxOnlineRecords(short DeviceIndex,UInt64 ChannelMask,UInt32 ScanRateMS)
	{
		int ret = 0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.DetectOnlineChannelKonfiguration ((UInt16)DeviceIndex);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.DetectOnlineChannelKonfiguration ((UInt16)DeviceIndex);

		if (ret==0)
			ret = HT_DeviceLib_GetMaxOnlineRecords(DeviceIndex,ChannelMask,ScanRateMS);

		// On success _LastError holds the same value that is returned, not 0.
		_LastError = ret;
		return ret;
	}

	/// <summary>
	/// Same detection-then-library pattern as GetMaxOnlineRecords, with ScanRateMS and Records
	/// passed through unchanged.
	/// </summary>
	public int GetMaxOnlineChannels(short DeviceIndex, UInt32 ScanRateMS, UInt32 Records)
	{
		int ret = 0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.DetectOnlineChannelKonfiguration ((UInt16)DeviceIndex);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.DetectOnlineChannelKonfiguration ((UInt16)DeviceIndex);

		if (ret==0)
			ret = HT_DeviceLib_GetMaxOnlineChannels(DeviceIndex,ScanRateMS,Records);

		_LastError = ret;
		return ret;
	}

	/// <summary>
	/// Same detection-then-library pattern, with ChannelMask and Records passed through unchanged.
	/// </summary>
	public int GetMaxOnlineRateMS(short DeviceIndex, UInt64 ChannelMask, UInt32 Records)
	{
		int ret = 0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.DetectOnlineChannelKonfiguration ((UInt16)DeviceIndex);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.DetectOnlineChannelKonfiguration ((UInt16)DeviceIndex);

		if (ret==0)
			ret = HT_DeviceLib_GetMaxOnlineRateMS(DeviceIndex,ChannelMask,Records);

		_LastError = ret;
		return ret;
	}

	/// <summary>
	/// Reads the mask from the library for every interface type; there is no TCP branch and
	/// _LastError is not touched.
	/// </summary>
	public UInt64 GetMeasuringChannelMask (short DeviceIndex)
	{
		return HT_DeviceLib_GetMeasuringChannelMask(DeviceIndex);
	}



	/****************************************************************************
	*                                                                           *
	*	Messung wird gestartet													*
	*																			*
	*	DeviceMask definiert welche Ger?te gestartet werden sollen		*
	*	Bit 0 = Ger?t 1															*
	*	Bit 1 = Ger?t 2															*
	*	Bit x = Ger?t x															*
	*																			*
	*	bisher m?gliche Parameter: 0x0001, 0x0002 oder 0x0003 f?r Ger?t 1,2	*
	*																			*
	****************************************************************************/
	public int StartMeasuring(Int16 DeviceMask)
	{
		// Bit i of DeviceMask selects device slot i for i from 0 to 5; the mask is shifted right
		// once per pass so the low bit is tested each time. Example: DeviceMask 0x0005 fetches
		// masks for slots 0 and 2 and leaves 1, 3, 4 and 5 at 0; bits above 5 are ignored.
		int ret=0;
		// One channel mask per device slot, six slots to match the six mask arguments of the
		// library start routine.
		UInt64[] ChnMask1=new UInt64[6];
		Int16 i;

		for (i=0; i<6; i++)
		{
			// A selected slot gets its current measuring channel mask from the library; an
			// unselected slot gets 0.
			if ((DeviceMask & 1)!=0)
				ChnMask1[i] = HT_DeviceLib_GetMeasuringChannelMask(i);
			else
				ChnMask1[i]=0;

			DeviceMask >>=1;
		}

		// The TCP paths start device 0 with the first mask only; masks for slots 1 to 5 reach only
		// the library path. No StartMeasuring overload updates _LastError.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.StartMeasuring ((Int16)0, ChnMask1[0]);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.StartMeasuring ((Int16)0, ChnMask1[0]);
		else
			ret = HT_DeviceLib_StartMeasuring(ChnMask1[0],ChnMask1[1],ChnMask1[2],ChnMask1[3],ChnMask1[4],ChnMask1[5]);

		return ret;

	}

	/// <summary>
	/// The library call gets ChnMask1 plus zeros for the five remaining slots; the TCP paths use
	/// ChnMask1 with device 0.
	/// </summary>
	public int StartMeasuring( UInt64 ChnMask1)
	{
		int ret=0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.StartMeasuring ((Int16)0, ChnMask1);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.StartMeasuring ((Int16)0, ChnMask1);
		else
			ret = HT_DeviceLib_StartMeasuring(ChnMask1,0,0,0,0,0);

		return ret;
	}

	/// <summary>
	/// As with every overload here, the extra masks reach only the library path, and missing
	/// trailing masks are passed as 0.
	/// </summary>
	public int StartMeasuring(UInt64 ChnMask1, UInt64 ChnMask2)
	{
		int ret=0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.StartMeasuring ((Int16)0, ChnMask1);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.StartMeasuring ((Int16)0, ChnMask1);
		else
			ret = HT_DeviceLib_StartMeasuring(ChnMask1,ChnMask2,0,0,0,0);

		return ret;
	}

	public int StartMeasuring(UInt64 ChnMask1, UInt64 ChnMask2, UInt64 ChnMask3)
	{
		int ret=0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.StartMeasuring ((Int16)0, ChnMask1);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.StartMeasuring ((Int16)0, ChnMask1);
		else
			ret = HT_DeviceLib_StartMeasuring(ChnMask1,ChnMask2,ChnMask3,0,0,0);

		return ret;
	}

	public int StartMeasuring(UInt64 ChnMask1, UInt64 ChnMask2, UInt64 ChnMask3, UInt64 ChnMask4)
	{
		int ret=0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.StartMeasuring ((Int16)0, ChnMask1);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.StartMeasuring ((Int16)0, ChnMask1);
		else
			ret = HT_DeviceLib_StartMeasuring(ChnMask1,ChnMask2,ChnMask3,ChnMask4,0,0);

		return ret;
	}

	public int StartMeasuring(UInt64 ChnMask1, UInt64 ChnMask2, UInt64 ChnMask3, UInt64 ChnMask4, UInt64 ChnMask5)
	{
		int ret=0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.StartMeasuring ((Int16)0, ChnMask1);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.StartMeasuring ((Int16)0, ChnMask1);
		else
			ret = HT_DeviceLib_StartMeasuring(ChnMask1,ChnMask2,ChnMask3,ChnMask4,ChnMask5,0);

		return ret;
	}

	public int StartMeasuring(UInt64 ChnMask1, UInt64 ChnMask2, UInt64 ChnMask3, UInt64 ChnMask4, UInt64 ChnMask5, UInt64 ChnMask6)
	{
		int ret=0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.StartMeasuring ((Int16)0, ChnMask1);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.StartMeasuring ((Int16)0, ChnMask1);
		else
			ret = HT_DeviceLib_StartMeasuring(ChnMask1,ChnMask2,ChnMask3,ChnMask4,ChnMask5,ChnMask6);

		return ret;
	}


	/****************************************************************************
	*                                                                           *
	*	Messung wird neu gestartet												*
	*																			*
	****************************************************************************/
	public int ResetMeasurements()
	{
		// Goes to the library for every interface type and leaves _LastError untouched.
		int ret=0;

		ret = HT_DeviceLib_ResetMeasurements();

		return(ret);
	}

	/****************************************************************************
	*                                                                           *
	*	Messdaten werden angezeigt in den internen MerkZellen					*
	*	ueber GetLastError wird ein m?glicher Command-Fehler abgefragt			*
	*																			*
	*	TimeOut gibt die Zeitueberschreitung in 0.5 s an 						*
	*																			*
	*	R?ckgabe:																*
	*																		   	*
	*	- Die Anzahl der empfangenen Werte				 					   	*
	*	- HTCL_FUNC_BUSY, falls die Funktion gerade arbeitet			   		*
	*	- HTCL_DEVICE_NOT_READY							   					   	*
	*																		   	*
	****************************************************************************/
	public unsafe int GetMeasurements(ref float[] Buffer, ref short[] Status, UInt16 TimeOut)
	{
		int ret=0;

		// For TCP and TCPint, CheckLostConnection on device 0 runs first; a nonzero result skips
		// the read and is both returned and stored as the error.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.CheckLostConnection ((Int16)0);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.CheckLostConnection ((Int16)0);

		// For other interfaces ret is still 0 here, so the read always happens.
		if (ret==0)
		{
			fixed ( float* pBuf1 = Buffer )
			{
				fixed ( short* pBuf2 = Status )
				{
					// Buffer and Status are pinned together so the routine can fill both; no
					// lengths are passed, so their sizes must cover everything it writes.
					ret = HT_DeviceLib_GetMeasurements(  pBuf1  ,  pBuf2  ,  TimeOut  );
				}
			}
		}

		// Same special code as in GetOnlineRecord clears _LastError while still being returned.
		UInt64 Res = 0xE0000023;
		int Check = (int)Res;
		if(ret == Check)
			_LastError = 0;
		else
			_LastError = ret;
		return ret;
	}

	public unsafe int GetMeasurementsAsAverageValues(ref float[] Buffer, ref short[] Status, short MaxRecords)
	{
		// Same lost-connection check as GetMeasurements; MaxRecords is passed to the routine
		// unchanged.
		int ret=0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.CheckLostConnection ((Int16)0);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.CheckLostConnection ((Int16)0);

		if (ret==0)
		{
			fixed ( float* pBuf1 = Buffer )
			{
				fixed ( short* pBuf2 = Status )
				{
					ret = HT_DeviceLib_GetMeasurementsAsAverageValues(  pBuf1  ,  pBuf2  , MaxRecords );
				}
			}
		}

		UInt64 Res = 0xE0000023;
		// Unlike the other reads, any positive result also clears _LastError, and 0 clears it
		// anyway, so _LastError keeps only negative results other than the special code.
		int Check = (int)Res;
		//Positive value in case of waiting time or state changed
		//For example : e.g. GetLastError == ALRM_IVAL_EXPIRED
		if( ret == Check || ret >0 )
			_LastError = 0;
		else
			_LastError = ret;

		return ret;
	}


	public unsafe int GetMinMaxOfMeasurements(ref float[] MinBuf, ref short[] MinStatus, ref float[] MaxBuf, ref short[] MaxStatus)
	{
		// For TCP and TCPint, GetMinMaxOfMeasurement on device 0 runs first; the library routine
		// is then called for every interface type, and its result alone is returned and stored.
		int ret;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.GetMinMaxOfMeasurement((UInt16)0);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.GetMinMaxOfMeasurement((UInt16)0);

		// Four nested fixed blocks keep all buffers pinned for the single call; the routine
		// receives min values, min status, max values and max status in that order.
		fixed ( float* pMinBuf = MinBuf )
		{
			fixed ( float* pMaxBuf = MaxBuf )
			{
				fixed ( short* pMinState = MinStatus )
				{
					fixed ( short* pMaxState = MaxStatus )
					{
						ret = HT_DeviceLib_GetMinMaxOfMeasurements( pMinBuf,pMinState,pMaxBuf,pMaxState );
					}
				}
			}
		}

		UInt64 Res = 0xE0000023;
		int Check = (int)Res;
		if(ret == Check)
			_LastError = 0;
		else
			_LastError = ret;

		return ret;
	}


	public int ResetMinMaxOfMeasurements()
	{
		int ret;

		// For TCP and TCPint, ResetMinMaxOfMeasurement on device 0 runs first; the library reset
		// then runs for every interface, and its result is what is stored and returned.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.ResetMinMaxOfMeasurement((UInt16)0);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.ResetMinMaxOfMeasurement((UInt16)0);

		ret = HT_DeviceLib_ResetMinMaxOfMeasurements();
		_LastError = ret;
		return ret;
	}


	/****************************************************************************
	*                                                                           *
	*	Messung wird angehalten													*
	*																			*
	*	R?ckgabe:																*
	*																			*
	*	- HTCL_DEVICE_NOT_READY														*
	*																			*
	****************************************************************************/
	public int SuspendMeasuring()
	{
		// The TCP paths address device 0 only; Suspend, Resume and Stop leave _LastError
		// untouched.
		int ret=0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.SuspendMeasuring((UInt16)0);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.SuspendMeasuring((UInt16)0);
		else
			ret = HT_DeviceLib_SuspendMeasuring();

		return(ret);
	}

	/****************************************************************************
	*                                                                           *
	*	Messung wird wieder fortgesetzt											*
	*																			*
	*	R?ckgabe:																*
	*																			*
	*	- HTCL_DEVICE_NOT_READY													*
	*																			*
	****************************************************************************/
	public int ResumeMeasuring(bool kz)
	{
		// kz is forwarded unchanged on every path, with device 0 for the TCP paths.
		int ret=0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.ResumeMeasuring ((UInt16)0, kz);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.ResumeMeasuring ((UInt16)0, kz);
		else
			ret = HT_DeviceLib_ResumeMeasuring(kz);

		return(ret);
	}

	/****************************************************************************
	*                                                                           *
	*	Messung wird angehalten													*
	*																			*
	*	R?ckgabe:																*
	*																			*
	*	- HTCL_DEVICE_NOT_READY													*
	*																			*
	****************************************************************************/
	public int StopMeasuring()
	{
		int ret=0;

		// StopMeasuring is passed device 0 on both TCP paths.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.StopMeasuring(0);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.StopMeasuring(0);
		else
			ret = HT_DeviceLib_StopMeasuring();

		return(ret);
	}



	/****************************************************************************
	*                                                                           *
	*	Messwerte werden von anderen Funktionen gelesen							*
	*																			*
	*  Ausgabeparameter														   	*
	*																		   	*
	*	- Buffer:   enthaelt die Messwerte				 					   	*
	*	- Status:	enthaelt den Kanalstatus.				 				   	*
	*	- Command:	letztes Kommandobyte (max.2400 Bd.).						*
	*																		   	*
	*	R?ckgabe:																*
	*																		   	*
	*	- HTCL_FUNC_BUSY, falls die Funktion gerade arbeitet			   			*
	*	- HTCL_READ_ERROR, falls beim Lesen ein Fehler aufgetreten ist	   		*
	*	- HTCL_DEVICE_NOT_READY							   	*
	*																		   	*
	****************************************************************************/
	public unsafe int GetSingleValues (ref float[] Buffer, ref short[] Status, UInt64 ChnMask1, UInt64 ChnMask2, UInt64 ChnMask3, UInt64 ChnMask4, UInt64 ChnMask5, UInt64 ChnMask6)
	{
		// Goes to the library for every interface type; the six masks are passed through
		// unchanged, in order, and the special code clears _LastError.
		int ret;

		fixed ( float* pBuf1 = Buffer )
		{
			fixed ( short* pBuf2 = Status )
			{
				ret = HT_DeviceLib_GetSingleValues( pBuf1 , pBuf2  , ChnMask1 , ChnMask2 , ChnMask3 , ChnMask4 , ChnMask5 , ChnMask6 );
			}
		}

		UInt64 Res = 0xE0000023;
		int Check = (int)Res;
		if(ret == Check)
			_LastError = 0;
		else
			_LastError = ret;
		return ret;
	}



	public unsafe int[] GetTransferErrorList (short DevIdx, ref int Error)
	{
		int ret=0;
		// TempList is sized from MaxMem of the device entry; the routine gets only the pointer, so
		// it relies on TempList holding as many entries as it writes.
		int[] TempList = new int[_Device[(int)DevIdx].MaxMem];
		int[] List;

		// With MaxMem 0 the returned List still has one element left at 0, so callers always
		// receive a non-empty array.
		if (_Device [(int)DevIdx].MaxMem == 0)
			List = new int[1];
		else
			List = new int[_Device [(int)DevIdx].MaxMem];

		fixed ( int* pBuffer = TempList )
		{
			ret = HT_DeviceLib_GetTransferErrorList(pBuffer);
		}

		// Entries are copied only on a nonnegative result; on failure List stays all zeros, and
		// the error is readable only through _LastError.
		if (ret >= 0)
		{
			for (int i=0; i<(_Device [(int)DevIdx].MaxMem); i++)
			{
				List[i]=TempList[i];
			}
		}

		_LastError = ret;
		return List;
	}




	/****************************************************************************
	*                                                                           *
	* Schreibfunktion zur Uebertragung beliebiger Daten (max. 32 kB)	   		*
	*																		   	*
	*	Ausgabeparameter														*
	*																		   	*
	*                                                                           *
	*	R?ckgabe:																*
	* 	- Anzahl uebertragener Bytes											*
	*   - HTCL_DEVICE_NOT_READY											*
    *   - HTCL_FUNC_BUSY	                                					*
	*	- HTCL_WRITE_ERROR													*
	*																			*
	****************************************************************************/

	public unsafe int Write(short DeviceIndex,ref byte[] buf,short Anzahl)
	{
		int ret;

		// Only the library path uses pbuf; the TCP paths get the array itself by ref together with
		// Anzahl.
		fixed ( byte* pbuf = buf )
		{
			if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			{
				ret = (int)cTcp.Send( (UInt16)DeviceIndex, ref buf, Anzahl );
			}
			else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			{
				ret = (int) cTcpInt.Send( (UInt16)DeviceIndex, ref buf, Anzahl );
			}
			else
			{
				ret = HT_DeviceLib_Write( DeviceIndex, pbuf,Anzahl);
			}
		}

		// On success _LastError holds the same nonnegative result, not 0.
		_LastError = ret;

		return ret;
	}

	/// <summary>
	/// This overload has no TCP branch; every interface uses the library routine with the extra
	/// CommandByte placed before the data.
	/// </summary>
	public unsafe int Write(short DeviceIndex,byte CommandByte, ref byte[] buf, short Anzahl)
	{
		int ret;
		fixed ( byte* pbuf = buf )
		{
			ret = HT_DeviceLib_WriteEx(DeviceIndex, CommandByte, pbuf, Anzahl);
		}
		_LastError = ret;
		return ret;
	}

	/****************************************************************************
	*                                                                           *
	*  Leseprozedur fuer Command-Modus						   	*
	*																		   *
	*  Die einzelnen Kommandobytes werden aus der Empfangsqueue eingelesen ?ber	*
	*	MAXMEM abruf ulong																*
	*  pBuffer enthaelt die Kommandobytes											*
	*																           	*
	*	R?ckgabe:																*
	*                                                                         	*
	*	- Anzahl der empfangenen Zeichen                                        *
	*	- HTCL_DEVICE_NOT_READY                                                 	*
	*	- HTCL_FUNC_BUSY                                                      	*
	*                                                                          	*
	****************************************************************************/
	public unsafe int Read (short DeviceIndex, ref byte[] buf, ref short ReceivedBytes, short MaxBytes)
	{
		int ret;
		fixed ( byte* pbuf = buf )
		{
			// Over TCP the received byte count is written back through ReceivedBytes and used as
			// the copy length.
			fixed ( short* pReceivedBytes = &ReceivedBytes )
			{
				if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
				{
					ret = (int)cTcp.Receive ((UInt16)DeviceIndex);
					// A negative Receive result skips the copy, leaves ReceivedBytes unchanged and
					// becomes the return value and _LastError.
					if (ret>=0)
					{
						//	Kommando ?bergeben
						*pReceivedBytes = (short)ret;
						cTcp.GetReceiveBuffer ((UInt16)DeviceIndex, ref buf, *pReceivedBytes);
					}
				}
				else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
				{
					ret = (int)cTcpInt.Receive ((UInt16)DeviceIndex);
					if (ret>=0)
					{
						//	Kommando ?bergeben
						*pReceivedBytes = (short)ret;
						cTcpInt.GetReceiveBuffer ((UInt16)DeviceIndex, ref buf, *pReceivedBytes);
					}
				}
				else
				{
					// The library routine writes the count through pReceivedBytes itself and also
					// receives MaxBytes; the TCP paths do not use MaxBytes.
					ret = HT_DeviceLib_Read( DeviceIndex, pbuf, pReceivedBytes, MaxBytes);
				}
			}
		}
		_LastError = ret;
		return ret;
	}

	/// <summary>
	/// Copies Anzahl bytes through the library routine; nothing here checks lengths, so both arrays
	/// must hold at least Anzahl bytes.
	/// </summary>
	public unsafe void MemCopy(ref byte[] Destination, ref byte[] Source, short Anzahl)
	{
		fixed ( byte* pDestination = Destination )
		{
			fixed ( byte* pSource = Source )
			{
				HT_DeviceLib_MemCopy(pDestination, pSource, Anzahl);
			}
		}
	}

	/// <summary>
	/// The library result is returned straight back; _LastError is not updated.
	/// </summary>
	public int GetDeviceCodePage(short DevIdx)
	{
		// Ergebnis 	- 	Codepage wenn ok
		// 			sonst HTCL_ERROR

		int ret = HT_DeviceLib_GetDeviceCodePage( DevIdx );

		return ret;
	}

	/// <summary>
	/// Same as GetDeviceCodePage but for one memory index; _LastError is not updated.
	/// </summary>
	public int GetSeriesCodePage(short DevIdx, short MemIdx)
	{
		// Ergebnis 	- 	Codepage wenn ok
		// 			sonst HTCL_ERROR

		int ret = HT_DeviceLib_GetSeriesCodePage( DevIdx, MemIdx);

		return ret;
	}

	public unsafe string GetSeriesName(short DevIdx, short MemIdx)
	{
		int ret = 0;
		string SeriesName = "";
		// Fixed 50-byte buffer for the name; the text is taken only up to the first zero byte.
		byte[] Buff = new byte[50];

		// For TCP and TCPint, DetectSeriesParameter runs first; ret is then replaced by the
		// library result on every path.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			ret = (int)cTcp.DetectSeriesParameter ((UInt16)DevIdx, MemIdx);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			ret = (int)cTcpInt.DetectSeriesParameter ((UInt16)DevIdx, MemIdx);

		fixed ( byte* pNames = Buff )
		{
			ret = HT_DeviceLib_GetSeriesName( DevIdx, MemIdx , pNames );
		}

		if (ret==0)
		{
			// Encoding.GetEncoding(0) selects the default encoding for decoding the name bytes.
			Encoding enc = System.Text.Encoding.GetEncoding(0);
			// Example: bytes 'A','B',0 give the name "AB". With no zero byte in all 50 bytes the
			// name stays empty, as it does on any nonzero ret.
			int i = Array.IndexOf(Buff, (byte)(0));

			if (i>=0)
			{
				SeriesName = enc.GetString(Buff, 0, i);
			}
			else
			{
				SeriesName = "";
			}
		}

		this._LastError = ret;
		return SeriesName;
	}

	public unsafe int GetPatrickSeriesMask ( short DevIdx , ref UInt32[] Buffer )
	{
		int ret = 0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
		{
			this._LastError = ret;
			// Number of 32-bit mask words: MaxMem/32 + 1. Example: MaxMem 100 gives 100/32 = 3,
			// plus 1, so 4 words; Buffer must hold at least that many.
			int Res = (_Device[DevIdx].MaxMem/32) + 1;
			// Words are zeroed first, so the early returns below leave a cleared mask with result
			// 0.
			for(int i=0;i<Res;i++)
				Buffer[i]=0;
			if(_Device[DevIdx].Type != 0x5060)
				return ret;
			if(_Device[DevIdx].VersionsNo < 83)
				return ret;
			// A reply length of 0 or less yields the code built from 0xE0000044, which the
			// unchecked cast turns into -536870844; it is stored and returned.
			Int64 Res1 =SendAndWaitOnAnswer("MP?",4,0,5000);
			if(Res1<=0)
			{
				UInt64 Rx = 0xE0000044;
				this._LastError = ret=(int)Rx;
				return ret;
			}
			Byte[] buf= new Byte[4000];
			// The reply is copied into a fresh 4000-byte array of zeros, using Res1 as the length.
			cTcp.GetReceiveBuffer((UInt16)DevIdx,ref buf,(Int16)Res1);

			if(Res1>0)
			{
				// Each word takes four bytes, most significant byte first, starting after the
				// first reply byte; byte j of word i sits at 1 + i*4 + j, so the words are
				// stored one after another in the reply.
				for(int i=0;i<Res;i++)
				{
					// Example: reply bytes 1 to 4 of 0x80, 0x00, 0x00, 0x01 build Buffer[0] =
					// 0x80000001.
					UInt32 Dummy=0;
					for(int j=0;j<4;j++)
					{
						Dummy <<= 8;
						Dummy +=buf[1+i*4+j];
					}
					Buffer[i]=Dummy;
				}
			}
		}
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
		{
			this._LastError = ret;
			// Same sequence as the TCP branch, with the receive buffer taken from cTcpInt.
			int Res = (_Device[DevIdx].MaxMem/32) + 1;
			for(int i=0;i<Res;i++)
				Buffer[i]=0;
			if(_Device[DevIdx].Type != 0x5060)
				return ret;
			if(_Device[DevIdx].VersionsNo < 83)
				return ret;
			Int64 Res1 =SendAndWaitOnAnswer("MP?",4,0,5000);
			if(Res1<=0)
			{
				UInt64 Rx = 0xE0000044;
				this._LastError = ret=(int)Rx;
				return ret;
			}
			Byte[] buf= new Byte[4000];
			cTcpInt.GetReceiveBuffer((UInt16)DevIdx,ref buf,(Int16)Res1);

			if(Res1>0)
			{
				for(int i=0;i<Res;i++)
				{
					UInt32 Dummy=0;
					for(int j=0;j<4;j++)
					{
						Dummy <<= 8;
						Dummy +=buf[1+i*4+j];
					}
					Buffer[i]=Dummy;
				}
			}
		}
		else
		{
			// Library path: the routine fills Buffer directly, with no zeroing or word count
			// computed beforehand.
			fixed ( UInt32* pBuf = Buffer )
			{
				ret = HT_DeviceLib_GetPatrickSeriesMask(DevIdx,pBuf);
			}
		}

		this._LastError = ret;
		return ret;
	}
	public int TransferPatrickSeries(short DevIdx, short MemIdx, UInt32 StartRecord, UInt16 NumberRecords)
	{
		int ret = 0;

		// Goes to the library for every interface type; StartRecord and NumberRecords are passed
		// unchanged, and the result goes to _LastError.
		ret = HT_DeviceLib_TransferPatrickSeries(DevIdx, MemIdx, StartRecord, NumberRecords);

		this._LastError = ret;
		return ret;
	}
	public unsafe int GetPatrickRecord( ref PATRICK_HISTORY_DATA pBuffer )
	{
		int ret = 0;

		// pBuffer is a ref struct, so it is pinned before its address goes to the routine that
		// fills it.
		fixed ( PATRICK_HISTORY_DATA* pBuf = &pBuffer )
		{
			ret = HT_DeviceLib_GetPatrickRecord( pBuf );
		}

		this._LastError = ret;
		return ret;
	}

	public int PatrickParticleToClass(UInt32 NumberParticle , UInt16 ParticleSize, HTCL_PARTICLE_CLASS ClassType )
	{
		int ret = 0;

		// The ISO conversion uses only NumberParticle; any other ClassType also passes
		// ParticleSize. _LastError is not updated.
		if (ClassType == HTCL_PARTICLE_CLASS.ISO)
			ret = HT_DeviceLib_ParticleCount2ISO ( NumberParticle );
		else
			ret = HT_DeviceLib_ParticleCount2SAE ( NumberParticle, ParticleSize );

		return ret;
	}

	public int StopTransferPatrickSeries()
	{
		int ret = 0;

		// Library only, for every interface type; the result goes to _LastError.
		ret = HT_DeviceLib_StopTransferPatrickRecord();

		this._LastError = ret;
		return ret;
	}
	public unsafe int GetPatrickSerialNumber(short DevIdx, short MemIdx, ref UInt32 SerialNumber)
	{
		int ret = 0;

		// SerialNumber is pinned so the routine can write the number directly into the caller's
		// variable.
		fixed ( UInt32* pBuf = &SerialNumber )
		{
			ret = HT_DeviceLib_GetPatrickSerialNumber(DevIdx, MemIdx, pBuf);
		}

		this._LastError = ret;
		return ret;
	}

	public bool IsProcessActive()
	{
		//	Die Funktion ist eine Ja/Nein-Abfrage und prueft, ob der aufrufende Preozess 
		//	gestartet ist und noch aktiv ist

		int Res = HT_DeviceLib_Is_Function_Active();
		// Any nonzero library result, negative ones included, counts as active.
		if(Res!=0) return true;
		else return false;
	}

	// Routinen fuer die Merker
	// Die einzelnen Geraete arbeiten mit ihren eigenen Flags, bzw Funktionen
	public int PrepareStartMemory(short DevIdx ,short Flag)
	{
		int ret = 0 ;
		// Library only, every interface type; _LastError is not updated.
		ret=HT_DeviceLib_PrepareStartMemory( DevIdx ,  Flag );
		return ret;

	}

	public int StartMemory (Int16 DevIdx)
	{
		Int32 res=0 ;
		// The library start runs first for every interface type.
		res = HT_DeviceLib_StartMemory(DevIdx);

		// Start online aus anderer DLL ausloesen
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
		{
			// On TCP the cTcp start runs only when the library start returned 0, so a library
			// failure ends the sequence and is returned.
			if (res == 0)
				res = (int)cTcp.StartMemory (DevIdx);
		}
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
		{
			if (res == 0)
				res = (int)cTcpInt.StartMemory (DevIdx);
		}

		return res;
	}


	public int StartMemory()
	{
		int Res;

		// Both TCP paths start device 0 through the single-device overload, which also runs the
		// library start; other interfaces start all devices in one library call.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			Res = StartMemory ((Int16)0);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			Res = StartMemory ((Int16)0);
		else
			Res=HT_DeviceLib_StartMemoryAllDevices();

		return Res;
	}

	public int StopMemory (short DevIdx)
	{
		//	Stop online Auswertung
		int res=0;

		// Each stop, trigger and delete overload picks exactly one back end; none of them updates
		// _LastError.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			res = (int)cTcp.StopMemory(DevIdx);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			res = (int)cTcpInt.StopMemory(DevIdx);
		else
			res=HT_DeviceLib_StopMemory(DevIdx);

		return res;
	}


	public int StopMemory()
	{
 		int res = 0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			res = (int)cTcp.StopMemoryAllDevices();
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			res = (int)cTcpInt.StopMemoryAllDevices();
		else
			res=HT_DeviceLib_StopMemoryAllDevices();

		return res;
	}

	public int TriggerMemory (Int16 DevIdx)
	{
		int res = 0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			res = (int)cTcp.TriggerMemory(DevIdx);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			res = (int)cTcpInt.TriggerMemory(DevIdx);
		else
			res=HT_DeviceLib_TriggerMemory(DevIdx);

		return res;
	}

	public int TriggerMemory ()
	{
		int res = 0;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			res = (int)cTcp.TriggerMemoryAllDevices();
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			res = (int)cTcpInt.TriggerMemoryAllDevices();
		else
			res=HT_DeviceLib_TriggerMemoryAllDevices();

		return res;
	}


	public unsafe int GetMemoryStatus(short DevIdx, ref short State, ref short Progress)
	{
		int res;

		// The TCP paths fill State and Progress by ref; the library path pins both because ref
		// arguments may refer into heap objects.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			res = (int)cTcp.GetMemoryStatus (DevIdx, ref State, ref Progress);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			res = (int)cTcpInt.GetMemoryStatus (DevIdx, ref State, ref Progress);
		else
		{

			fixed ( short* pbuf1 = &State)
			{
				fixed ( short* pbuf2 = &Progress)
				{
					res = HT_DeviceLib_GetMemoryStatus(DevIdx,pbuf1,pbuf2);
				}
			}
		}

		return res;
	}

	public unsafe int GetMemoryStatus(ref short[] State, ref short[] Progress)
	{
		int res;

		// The TCP paths query device 0 only and write into element 0 of each array.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
		{
			Int16 St=0;
			Int16 Pr=0;

			res = GetMemoryStatus((Int16)0,ref St, ref Pr);
			State[0] = St;
			Progress[0] = Pr;
		}
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
		{
			Int16 St=0;
			Int16 Pr=0;

			res = GetMemoryStatus((Int16)0,ref St, ref Pr);
			State[0] = St;
			Progress[0] = Pr;
		}
		else
		{
			// The library path pins the first elements, so both arrays must be non-empty and large
			// enough for everything the routine writes.
			fixed ( short* pbuf1 = &State[0])
			{
				fixed ( short* pbuf2 = &Progress[0])
				{
					res = HT_DeviceLib_GetMemoryStatusAllDevices(pbuf1,pbuf2);
				}
			}
		}

		return res;
	}

	public unsafe int TransferMemory(String FileName)
	{
		int res;
		char[] c = new char[256];

		// tcp Memorytransfer zum Laufen bringen
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
		{
			// Index des online gestarteten Memory holen
			res = HT_DeviceLib_GetMemoryStartedIndex((Int16)0);
			// Only a positive index leads to SeriesToMwf; 0 or a negative result is returned and
			// stored as is, and nothing is written to FileName.
			if (res>0)
				res = (int)cTcp.SeriesToMwf ((UInt16)0,(Int16)res, FileName);
		}
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
		{
			// Index des online gestarteten Memory holen
			res = HT_DeviceLib_GetMemoryStartedIndex((Int16)0);
			if (res>0)
				res = (int)cTcpInt.SeriesToMwf ((UInt16)0,(Int16)res, FileName);
		}
		else
		{
			// The file name is passed as UTF-16 chars with an added zero terminator.
			c = (FileName + '\0').ToCharArray();

			fixed ( char* pbuf = c )
			{
				res = HT_DeviceLib_TransferMemory(pbuf);
			}
		}

		_LastError = res;
		return res;
	}

	public int CancelTransferMemory()
	{
		int res;

 		// Library only, for every interface type; _LastError is not updated.
 		res=HT_DeviceLib_CancelTransferMemory();

		return res;
	}

	public int DeleteMemory (Int16 DevIdx, Int16 Mode, UInt16 MemIdx)
	{
		int res;

		// DevIdx, Mode and MemIdx are forwarded unchanged to whichever back end is selected.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			res = (int)cTcp.DeleteMemory (DevIdx,Mode,MemIdx);
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			res = (int)cTcpInt.DeleteMemory (DevIdx,Mode,MemIdx);
		else
			res=HT_DeviceLib_DeleteMemory(DevIdx,Mode,MemIdx);

		return res;
	}


	public int DeleteMemory ()
	{
		int res;

		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
			res = (int)cTcp.DeleteMemoryAllDevices ();
		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
			res = (int)cTcpInt.DeleteMemoryAllDevices ();
		else
			res=HT_DeviceLib_DeleteMemoryAllDevices();

		return res;
	}


	public int GetMaxValuesPerRecording( Int16 DevIdx)
	{
		// Library only, for every interface type; the result is returned without touching
		// _LastError.
		return HT_DeviceLib_GetMaxValuesPerRecording(DevIdx);
	}

	public unsafe string[] GetChannelSupportedVariable (short DevIdx, short ChnIdx)
	{
		int ret=0;
		// The routine fills a 1000-byte buffer with zero-terminated names, one after another,
		// ended by an empty name.
		byte[] Names = new byte[1000];
		string[] supportedVars;

		fixed ( byte* pNames = Names ) {
			ret = HT_DeviceLib_GetChannelSupportedVariable(DevIdx,ChnIdx,pNames);
		}

		if(ret==0) {
			// Array mit Buchstabenwerten durchgehen und die verschiedenen Bezeichnungen stringenweise abspeichern
			Encoding enc = System.Text.Encoding.GetEncoding(0);
			int puffer=0;
			int counter=0;
			// Scratch holding one name: a name longer than 9 bytes or more than 60 names exceed
			// these arrays and throw IndexOutOfRangeException.
			byte[] str = new byte[10];
			var supportedVarsTmp = new string[60];

			// Example: bytes "AB",0,"C",0,0 give the names "AB" and "C"; the outer loop stops at
			// the zero that follows a terminator.
			while(Names[puffer]!=0) {
				int puffer1=0;
				while(Names[puffer]!=0)
				{
					str[puffer1++]=Names[puffer++];
				}
				str[puffer1]=0;
				supportedVarsTmp[counter++] = enc.GetString(str, 0, puffer1);
				// Skips the terminating zero so the next pass starts at the next name.
				puffer++;
			}

			// Copies only the filled entries, so the result length equals the number of names
			// found.
			supportedVars = new string[counter];
			puffer=0;
			for (; puffer<counter; puffer++)
				supportedVars[puffer]=supportedVarsTmp[puffer];
		} else {
			// On a nonzero result an empty array is returned, and the code is available from
			// _LastError.
			supportedVars = new string[0];
		}

		this._LastError = ret;
		return supportedVars;
	}

	public unsafe short[] GetChannelSupportedSignal (short DevIdx, short ChnIdx)
	{
		int ret=0;
		short[] SupportedSignals = new short[20];
		short[] OutSignalsSet = new short[0];

		fixed ( short* pSupportedSignals = SupportedSignals ) {
			ret = HT_DeviceLib_GetChannelSupportedSignal(DevIdx,ChnIdx,pSupportedSignals);
		}

		// A negative result returns the empty OutSignalsSet created above.
		if(ret >=0) {
			// Array mit Signalwerten durchgehen und die verschiedenen Bezeichnungen per Arrays abspeichern
			int k=1;
			while(SupportedSignals[k]!=0)
				k++;
			OutSignalsSet = new short[k];
			for(int i=0;i<k;i++)
				OutSignalsSet[i]=SupportedSignals[i];
		}

		this._LastError = ret;
		return OutSignalsSet;
	}

	/// <summary>
	/// Same copy rule as the two-argument overload; Calc is forwarded unchanged to the library
	/// routine.
	/// </summary>
	public unsafe short[] GetChannelSupportedSignal (short DevIdx, short ChnIdx, short Calc)
	{
		int ret=0;
		short[] SupportedSignals = new short[20];
		short[] OutSignalsSet = new short[0];

		fixed ( short* pSupportedSignals = SupportedSignals ) {
			ret = HT_DeviceLib_GetChannelSupportedSignalBySelectedCalculation(DevIdx,ChnIdx,Calc,pSupportedSignals);
		}

		if(ret >=0) {
			// Array mit Signalwerten durchgehen und die verschiedenen Bezeichnungen per Arrays abspeichern
			int k=1;
			while(SupportedSignals[k]!=0)
				k++;
			OutSignalsSet = new short[k];
			for(int i=0;i<k;i++)
				OutSignalsSet[i]=SupportedSignals[i];
		}

		this._LastError = ret;
		return OutSignalsSet;
	}

};
