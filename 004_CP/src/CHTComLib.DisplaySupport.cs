/*
 * Queries a device's supported display options from the native library and resets or reads the
 * display parameter set. Each GetDisplaySupported getter fills a fixed-size short buffer through a
 * pinned pointer, then trims it at the first zero after index 0 into a right-sized array. The
 * IfDisplaySupport methods forward a single native query with no checks and without touching
 * _LastError. ResetDisplayStruct fills one device's row of a caller-held DISPLAY_PAR with default
 * values without any device traffic. ReadDisplayParameter sends a PAR command over TCP or internal
 * TCP and hands the received bytes to the native parser, or lets the native library read the
 * parameters itself for any other interface.
 */
using System;
public partial class CHTComLib
{
	/******************************************************************
	   Get the informations of the device which are stored in the DLL
	 */
	public unsafe short[] GetDisplaySupportedRaten(short DevIdx)
	{
		// The native call writes into a ten-element buffer; a negative result is treated as
		// failure.
		Int32 iRetVal = 0;
		short[] iValues = new short[10];
		short[] oValues = new short[0];

		unsafe
		{
			fixed (short* p = iValues)
			{
				iRetVal = HT_DeviceLib_GetDisplaySupportedRaten(DevIdx, p);
			}

			// Only a non-negative result triggers trimming; otherwise the empty array from above
			// is returned.
			if (iRetVal >= 0)
			{
				// Scanning starts at index 1, so element 0 is always kept even if it is zero; for
				// a buffer of 1000, 500, 0 the loop stops at 2 and returns 1000, 500.
				Int32 iIdx = 1;
				while (iValues[iIdx] != 0) iIdx++;
				oValues = new short[iIdx];
				for (Int32 I = 0; I < iIdx; I++) oValues[I] = iValues[I];
			}
			_LastError = iRetVal;
		}
		return oValues;
	}

	public unsafe short[] GetDisplaySupportedPresentations(short DevIdx)
	{
		Int32 iRetVal = 0;
		// This getter uses an eight-element buffer, the smallest here; the trimming rule is the
		// same.
		short[] iValues = new short[8];
		short[] oValues = new short[0];

		unsafe
		{
			fixed (short* p = iValues)
			{
				iRetVal = HT_DeviceLib_GetDisplaySupportedPresentations(DevIdx, p);
			}

			if (iRetVal >= 0)
			{
				Int32 iIdx = 1;
				while (iValues[iIdx] != 0) iIdx++;
				oValues = new short[iIdx];
				for (Int32 I = 0; I < iIdx; I++) oValues[I] = iValues[I];
			};
			_LastError = iRetVal;
		}
		return oValues;
	}

	public unsafe short[] GetDisplaySupportedContrasts(short DevIdx)
	{
		Int32 iRetVal = 0;
		// The remaining getters use twenty-element buffers with identical trimming.
		short[] iValues = new short[20];
		short[] oValues = new short[0];

		unsafe
		{
			fixed (short* p = iValues)
			{
				iRetVal = HT_DeviceLib_GetDisplaySupportedContrasts(DevIdx, p);
			}

			if (iRetVal >= 0)
			{
				Int32 iIdx = 1;
				while (iValues[iIdx] != 0) iIdx++;
				oValues = new short[iIdx];
				for (Int32 I = 0; I < iIdx; I++) oValues[I] = iValues[I];
			};
			_LastError = iRetVal;
		}
		return oValues;

	}

	public unsafe short[] GetDisplaySupportedSymbols(short DevIdx)
	{
		Int32 iRetVal = 0;
		short[] iValues = new short[20];
		short[] oValues = new short[0];

		unsafe
		{
			fixed (short* p = iValues)
			{
				iRetVal = HT_DeviceLib_GetDisplaySupportedSymbols(DevIdx, p);
			}
			if (iRetVal >= 0)
			{
				Int32 iIdx = 1;
				while (iValues[iIdx] != 0) iIdx++;
				oValues = new short[iIdx];
				for (Int32 I = 0; I < iIdx; I++) oValues[I] = iValues[I];
			};
			_LastError = iRetVal;
		}
		return oValues;

	}

	public unsafe short[] GetDisplaySupportedMaxListElementsPerPage(short DevIdx)
	{
		Int32 iRetVal = 0;
		short[] iValues = new short[20];
		short[] oValues = new short[0];

		unsafe
		{
			fixed (short* p = iValues)
			{
				iRetVal = HT_DeviceLib_GetDisplaySupportedMaxListElementsPerPage(DevIdx, p);
			}
			if (iRetVal >= 0)
			{
				Int32 iIdx = 1;
				while (iValues[iIdx] != 0) iIdx++;
				oValues = new short[iIdx];
				for (Int32 I = 0; I < iIdx; I++) oValues[I] = iValues[I];
			};
			_LastError = iRetVal;
		}
		return oValues;
	}

	public unsafe short[] GetDisplaySupportedColors(short DevIdx)
	{
		Int32 iRetVal = 0;
		short[] iValues = new short[20];
		short[] oValues = new short[0];
		unsafe
		{
			fixed (short* p = iValues)
			{
				iRetVal = HT_DeviceLib_GetDisplaySupportedColors(DevIdx, p);
			}
			if (iRetVal >= 0)
			{
				Int32 iIdx = 1;
				while (iValues[iIdx] != 0) iIdx++;
				oValues = new short[iIdx];
				for (Int32 I = 0; I < iIdx; I++)
				{
					oValues[I] = iValues[I];
				}
			};
			_LastError = iRetVal;
		}
		return oValues;
	}

	public unsafe short[] GetDisplaySupportedPanels(short DevIdx)
	{
		Int32 iRetVal = 0;
		short[] iValues = new short[20];
		short[] oValues = new short[0];
		unsafe
		{
			fixed (short* p = iValues)
			{
				iRetVal = HT_DeviceLib_GetDisplaySupportedPanels(DevIdx, p);
			}
			if (iRetVal >= 0)
			{
				Int32 iIdx = 1;
				while (iValues[iIdx] != 0) iIdx++;
				oValues = new short[iIdx];
				for (Int32 I = 0; I < iIdx; I++)
				{
					oValues[I] = iValues[I];
				}
			};
			_LastError = iRetVal;
		}
		return oValues;
	}

	public int IfDisplaySupportPanels(short DevIdx)
	{
		// No index check, no license check and no _LastError update; the native result is returned
		// directly.
		Int32 iRetVal = HT_DeviceLib_IfDisplaySupportPanels(DevIdx);
		return iRetVal;
	}

	public int IfDisplaySupportMaxListElementsPerPage(short DevIdx)
	{
		Int32 iRetVal = HT_DeviceLib_IfDisplaySupportMaxListElementsPerPage(DevIdx);
		return iRetVal;
	}

	public int IfDisplaySupportSetPosition(short DevIdx)
	{
		Int32 iRetVal = HT_DeviceLib_IfDisplaySupportSetPosition(DevIdx);
		return iRetVal;
	}

	public int IfDisplaySupportRotation(short DevIdx)
	{
		Int32 iRetVal = HT_DeviceLib_IfDisplaySupportRotation(DevIdx);
		return iRetVal;
	}

	/******************************************************************
	   Reset the structure DISPLAY_PAR
	 */
	public int ResetDisplayStruct(Int16 DevIdx, ref DISPLAY_PAR Display)
	{
		Int32 iRetVal;

		// Only the row for DevIdx is written, so the arrays inside Display must already be
		// allocated with room for that device and 64 channels.
		Display.ChannelBitsDev[DevIdx] = 0x03;
		Display.Contrast = 50;
		Display.kzRotation = true;
		Display.kzUseColors = true;
		Display.kzUseSymbols = false;
		Display.kzRotation = false;
		Display.Mode = 0;
		Display.NumberDisplays = 12;
		Display.PositionMode = 0;
		Display.Rate = 1000;
		// Defaults cycle per channel: position 1 to 30, color 0 to 6, symbol 0 to 9; channel 31
		// gets position 2, color 3 and symbol 1.
		for (int i = 0; i < 64; i++)
		{
			Display.ChannelPosition[DevIdx, i] = (byte)(1 + (i % 30));
			Display.Color[DevIdx, i] = (byte)(0 + (i % 7));
			Display.Symbols[DevIdx, i] = (byte)(0 + (i % 10));
			Display.ScalingMinDev[DevIdx, i] = 0;
			Display.ScalingMaxDev[DevIdx, i] = 100;
		}
		Display.xChannel[DevIdx] = 1;

		// The result is always 0, since nothing here can fail except by exception.
		iRetVal = 0;
		return iRetVal;
	}

	/******************************************************************
	   Read the display parameter from a HARTLampe
	   INPUT / OUTPUT:
	   iDevIdx: Index of the device
	 */
	public unsafe int ReadDisplayParameter(Int16 DevIdx)
	{
		// The device index is checked against the connected count, then the license flag, before
		// any interface work.
		Int32 iRetVal = 0;

		if (DevIdx >= _DeviceCounter)
		{
			iRetVal = HTCL_ERR_DEV_NOT_CONNECTED;
			_LastError = iRetVal;
			return iRetVal;
		}
		if (!_LicenseFlag)
		{
			iRetVal = HTCL_ERR_NO_LICENCE;
			_LastError = iRetVal;
			return iRetVal;
		}

		// The TCP and TCPint branches differ only in which connection object supplies the receive
		// buffer.
		if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
		{
			// Device types from DISPLAY_DRIVERBOARD_INDIRA through DISPLAY_DRIVERBOARD_TANGA1 by
			// enum order cannot answer PAR and are rejected.
			if ((_Device[DevIdx].Type >= DEVICE_TYPE.DISPLAY_DRIVERBOARD_INDIRA) &&
				(_Device[DevIdx].Type <= DEVICE_TYPE.DISPLAY_DRIVERBOARD_TANGA1))
			{
					iRetVal = HTCL_ERR_CMD_NOT_SUPPORTED;
				_LastError = iRetVal;
				return iRetVal;
			}

			Int64 lRetVal;
			lRetVal = this.SendAndWaitOnAnswer("PAR", 3, 0x00, HTCL_MAX_WAIT_TIME);
			// A positive result is the received byte count, which is cast to Int16 for the buffer
			// copy. A zero or negative result is returned as no instrument answer, without parsing.
			if (lRetVal > 0)
			{
				// A fixed 4000-byte buffer receives the answer; the received byte count is passed
				// as its length.
				byte[] bData = new byte[4000];
				cTcp.GetReceiveBuffer((UInt16)DevIdx, ref bData, (Int16)lRetVal);

				// The buffer is pinned so HT_DeviceLib_AnalyzeAnswerOnCommand_PAR can parse the
				// raw answer and store the device's parameters.
				fixed (byte* p = bData)
				{
					iRetVal = HT_DeviceLib_AnalyzeAnswerOnCommand_PAR(DevIdx, p);
				}
			}
			else { ulong j = HTC_ERR_NO_INSTRUMENT_ANSWER; iRetVal = (int)j; }
		}

		else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
		{
			if ((_Device[DevIdx].Type >= DEVICE_TYPE.DISPLAY_DRIVERBOARD_INDIRA) &&
				(_Device[DevIdx].Type <= DEVICE_TYPE.DISPLAY_DRIVERBOARD_TANGA1))
			{
				iRetVal = HTCL_ERR_CMD_NOT_SUPPORTED;
				_LastError = iRetVal;
				return iRetVal;
			}

			Int64 lRetVal;
			// Same send, wait and count handling as the TCP branch, using cTcpInt for the received
			// bytes.
			lRetVal = this.SendAndWaitOnAnswer("PAR", 3, 0x00, HTCL_MAX_WAIT_TIME);
			if (lRetVal > 0)
			{
				byte[] bData = new byte[4000];
				cTcpInt.GetReceiveBuffer((UInt16)DevIdx, ref bData, (Int16) lRetVal);

				fixed (byte* p = bData)
				{
					iRetVal = HT_DeviceLib_AnalyzeAnswerOnCommand_PAR(DevIdx, p);
				}
			}
			else { ulong j = HTC_ERR_NO_INSTRUMENT_ANSWER; iRetVal = (int)j; }
		}

		else iRetVal = HT_DeviceLib_ReadDisplayParameter(DevIdx);

		// Every path that reaches here, including the no-answer case, stores its result in
		// _LastError.
		_LastError = iRetVal;
		return iRetVal;
	}
}
