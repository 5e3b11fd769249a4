/*
 * Wraps the native per-channel parameter calls for CAN channels, digital output channels and
 * analog output channels, each behind the same guard. Almost every wrapper first calls
 * TestParameter on the device and channel index and returns its nonzero code at once; otherwise it
 * calls the matching HT_DeviceLib_ function and stores that result in _LastError before returning
 * it. Getters that deliver a scalar or pair through a pointer pin a small managed array with
 * fixed, call the native side, then copy the elements out to the caller. The two Isds wrappers at
 * the end skip TestParameter and go straight to the native call.
 */
using System;
public partial class CHTComLib
{
	/******************************************************************

	Parameter of the channel for CAN
	*/
	public int SetChannelCanIdentifier(Int16 DevIdx, Int16 ChnIdx, uint CanID)
	{
		Int32 iRetVal = 0;

		// TestParameter validates the device and channel index pair; a nonzero code is returned
		// as-is and is not written to _LastError, so after a failed check _LastError still holds
		// the result of an earlier call.
		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanIdentifier(DevIdx, ChnIdx, CanID);
		// _LastError receives the native result whether it signals success or failure, so it
		// always mirrors the most recent native call that got past the guard.
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// The native return value is passed back unchanged, so the same int carries both the format
	/// reading and any error code from the native side.
	/// </summary>
	public int GetChannelCanFormat(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelCanFormat(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanFormat(Int16 DevIdx, Int16 ChnIdx, Int16 Format)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanFormat(DevIdx, ChnIdx, (Int16)Format);
		_LastError = iRetVal;
		return iRetVal;
	}


	/// <summary>
	/// Same guard and pass-through as the other scalar getters; only the native function differs.
	/// </summary>
	public int GetChannelCanDataOffset(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelCanDataOffset(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// DataOffset is passed through unvalidated; any range limits are left to the native side.
	/// </summary>
	public int SetChannelCanDataOffset(Int16 DevIdx, Int16 ChnIdx, Int16 DataOffset)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanDataOffset(DevIdx, ChnIdx, DataOffset);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int GetChannelCanDataSize(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelCanDataSize(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanDataSize(Int16 DevIdx, Int16 ChnIdx, Int16 DataSize)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanDataSize(DevIdx, ChnIdx, DataSize);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int GetChannelCanDataOrder(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelCanDataOrder(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanDataOrder(Int16 DevIdx, Int16 ChnIdx, Int16 DataOrder)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanDataOrder(DevIdx, ChnIdx, DataOrder);
		_LastError = iRetVal;
		return iRetVal;
	}


	public int GetChannelCanFilter(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelCanFilter(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanFilter(Int16 DevIdx, Int16 ChnIdx, Int16 Filter)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanFilter(DevIdx, ChnIdx, Filter);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// The byte is delivered through a pointer, so a one-element managed array serves as the native
	/// output slot.
	/// </summary>
	public unsafe int GetChannelCanCommandByte(Int16 DevIdx, Int16 ChnIdx, ref byte Command)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		byte[] bCommand = new byte[1];
		// fixed pins the array so the garbage collector cannot move it while native code writes
		// through p; p is valid only inside this block.
		fixed (byte* p = bCommand)
		{
			iRetVal = HT_DeviceLib_GetChannelCanCommandByte(DevIdx, ChnIdx, p);
		}
		_LastError = iRetVal;
		// Command is copied after the native call whatever its result; on the early TestParameter
		// return Command keeps the caller's value.
		Command = bCommand[0];
		return iRetVal;
	}

	public int SetChannelCanCommandByte(Int16 DevIdx, Int16 ChnIdx, byte Command)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanCommandByte(DevIdx, ChnIdx, Command);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// Same one-element pinned buffer as GetChannelCanCommandByte, but for a 16-bit word.
	/// </summary>
	public unsafe int GetChannelCanIndexWord(Int16 DevIdx, Int16 ChnIdx, ref UInt16 IndexWord)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		UInt16[] usIndexword = new UInt16[1];
		fixed (UInt16* p = usIndexword)
		{
			iRetVal = HT_DeviceLib_GetChannelCanIndexWord(DevIdx, ChnIdx, p);
		}
		_LastError = iRetVal;
		// IndexWord is overwritten even when the native call reports an error; the buffer starts
		// at zero, so it reads 0 if nothing was written.
		IndexWord = usIndexword[0];
		return iRetVal;
	}

	public int SetChannelCanIndexWord(Int16 DevIdx, Int16 ChnIdx, UInt16 IndexWord)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanIndexWord(DevIdx, ChnIdx, IndexWord);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int GetChannelCanCalculation(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelCanCalculation(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanCalculation(Int16 DevIdx, Int16 ChnIdx, Int16 CanCalc)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanCalculation(DevIdx, ChnIdx, CanCalc);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// Returns a fresh two-element array instead of a status code; the caller must read _LastError
	/// to learn whether the values are valid.
	/// </summary>
	public unsafe Int32[] GetChannelCanCanvalues(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;
		Int32[] oCanValues = new Int32[2];

		iRetVal = TestParameter(DevIdx, ChnIdx);
		// On a failed parameter check the two zeros are returned and _LastError keeps its previous
		// value.
		if (iRetVal != 0) return oCanValues;

		// The native function receives a pointer to the start of the two-element array.
		fixed (Int32* p = oCanValues)
		{
			iRetVal = HT_DeviceLib_GetChannelCanCanvalues(DevIdx, ChnIdx, p);
		}
		_LastError = iRetVal;
		return oCanValues;
	}

	/// <summary>
	/// The caller's array is pinned and passed directly, with no length check here; the Get
	/// counterpart uses two elements.
	/// </summary>
	public unsafe int SetChannelCanCanvalues(Int16 DevIdx, Int16 ChnIdx, ref Int32[] CanVal)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		fixed (Int32* p = CanVal)
		{
			iRetVal = HT_DeviceLib_SetChannelCanCanvalues(DevIdx, ChnIdx, p);
		}
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// Float counterpart of GetChannelCanCanvalues with the same two-element buffer and the same
	/// behaviour on a failed check.
	/// </summary>
	public unsafe float[] GetChannelCanMeasvalues(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;
		float[] oCanValues = new float[2];

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return oCanValues;

		fixed (float* p = oCanValues)
		{
			iRetVal = HT_DeviceLib_GetChannelCanMeasvalues(DevIdx, ChnIdx, p);
		}
		_LastError = iRetVal;
		return oCanValues;
	}

	/// <summary>
	/// As with SetChannelCanCanvalues, the caller's float array is pinned in place and its length
	/// is not checked here.
	/// </summary>
	public unsafe int SetChannelCanMeasvalues(Int16 DevIdx, Int16 ChnIdx, ref float[] MeasVal)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		fixed (float* p = MeasVal)
		{
			iRetVal = HT_DeviceLib_SetChannelCanMeasvalues(DevIdx, ChnIdx, p);
		}
		_LastError = iRetVal;
		return iRetVal;
	}


	/// <summary>
	/// Delivers the offset through a ref argument and returns the status, unlike the
	/// array-returning getters above.
	/// </summary>
	public unsafe int GetChannelCanCalcOffset(Int16 DevIdx, Int16 ChnIdx, ref Int32 Offset)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		Int32[] iOffset = new Int32[1];

		fixed (Int32* p = iOffset)
		{
			iRetVal = HT_DeviceLib_GetChannelCanCalcOffset(DevIdx, ChnIdx, p);
		}
		// Offset is assigned before _LastError and even on a native error; the buffer starts at
		// zero.
		Offset = iOffset[0];
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanCalcOffset(Int16 DevIdx, Int16 ChnIdx, Int32 Offset)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanCalcOffset(DevIdx, ChnIdx, Offset);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// Float variant of GetChannelCanCalcOffset with the same copy-after-call order.
	/// </summary>
	public unsafe int GetChannelCanCalcOffsetFloat(Int16 DevIdx, Int16 ChnIdx, ref float Offset)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		float[] fOffset = new float[1];

		fixed (float* p = fOffset)
		{
			iRetVal = HT_DeviceLib_GetChannelCanCalcOffsetFloat(DevIdx, ChnIdx, p);
		}
		Offset = fOffset[0];
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanCalcOffsetFloat(Int16 DevIdx, Int16 ChnIdx, float Offset)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanCalcOffsetFloat(DevIdx, ChnIdx, Offset);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// The factor comes back through a one-element float buffer, copied into Factor after the
	/// native call.
	/// </summary>
	public unsafe int GetChannelCanCalcFactor(Int16 DevIdx, Int16 ChnIdx, ref float Factor)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		float[] fFactor = new float[1];

		fixed (float* p = fFactor)
		{
			iRetVal = HT_DeviceLib_GetChannelCanCalcFactor(DevIdx, ChnIdx, p);
		}
		Factor = fFactor[0];
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanCalcFactor(Int16 DevIdx, Int16 ChnIdx, float Factor)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanCalcFactor(DevIdx, ChnIdx, Factor);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// A local two-element buffer is filled, then both elements are copied into the caller's Range,
	/// so Range must be non-null with at least two elements.
	/// </summary>
	public unsafe int GetChannelCanCalcRange(Int16 DevIdx, Int16 ChnIdx, ref UInt32[] Range)
	{
		Int32 iRetVal = 0;
		// The buffer is allocated before the parameter check, so on an early return Range is left
		// untouched.
		UInt32[] iRange = new UInt32[2];

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		fixed (UInt32* p = iRange)
		{
			iRetVal = HT_DeviceLib_GetChannelCanCalcRange(DevIdx, ChnIdx, p);
		}
		Range[0] = iRange[0];
		Range[1] = iRange[1];
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// The Set side takes the two bounds as separate scalars rather than an array.
	/// </summary>
	public int SetChannelCanCalcRange(Int16 DevIdx, Int16 ChnIdx, UInt32 LowerRange, UInt32 UpperRange)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanCalcRange(DevIdx, ChnIdx, LowerRange, UpperRange);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// Float counterpart of GetChannelCanCalcRange; Range must likewise already hold at least two
	/// elements.
	/// </summary>
	public unsafe int GetChannelCanCalcMeasRange(Int16 DevIdx, Int16 ChnIdx, ref float[] Range)
	{
		Int32 iRetVal = 0;
		float[] fRange = new float[2];

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		fixed (float* p = fRange)
		{
			iRetVal = HT_DeviceLib_GetChannelCanCalcMeasRange(DevIdx, ChnIdx, p);
		}
		Range[0] = fRange[0];
		Range[1] = fRange[1];
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanCalcMeasRange(Int16 DevIdx, Int16 ChnIdx, float LowerRange, float UpperRange)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanCalcMeasRange(DevIdx, ChnIdx, LowerRange, UpperRange);
		_LastError = iRetVal;
		return iRetVal;
	}


	/// <summary>
	/// Pass-through getter: the native value type reading or error code is returned directly.
	/// </summary>
	public int GetChannelCanValueType(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelCanValueType(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanValueType(Int16 DevIdx, Int16 ChnIdx, Int16 Type)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanValueType(DevIdx, ChnIdx, Type);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int GetChannelCanPDODecimal(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelCanPDODecimal(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanPDODecimal(Int16 DevIdx, Int16 ChnIdx, Int16 Decimal)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanPDODecimal(DevIdx, ChnIdx, Decimal);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// The native result is returned unchanged; the wrapper applies no interpretation of its flag
	/// value.
	/// </summary>
	public int IsChannelCanIdDontCare(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_IsChannelCanIdDontCare(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// Flag is forwarded as an Int16 without mapping it to a boolean.
	/// </summary>
	public int SetChannelCanIdDontCare(Int16 DevIdx, Int16 ChnIdx, Int16 Flag)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanIdDontCare(DevIdx, ChnIdx, Flag);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// Same pass-through pattern as IsChannelCanIdDontCare.
	/// </summary>
	public int IsChannelCanOpen(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_IsChannelCanOpen(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelCanOpen(Int16 DevIdx, Int16 ChnIdx, Int16 Flag)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelCanOpen(DevIdx, ChnIdx, Flag);
		_LastError = iRetVal;
		return iRetVal;
	}


	/******************************************************************
	    Digital Output Channels */
	public int GetChannelDioOutMode(Int16 DevIdx, Int16 ChnIdx)
	{
		// Digital output getters and setters follow the same guard, native call and _LastError
		// pattern as the CAN wrappers.
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelDioOutMode(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelDioOutMode(Int16 DevIdx, Int16 ChnIdx, Int16 Mode)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelDioOutMode(DevIdx, ChnIdx, Mode);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int GetChannelDioOutChannel(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelDioOutChannel(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// Only ChnIdx goes through TestParameter; LinkChnIdx reaches the native side unchecked.
	/// </summary>
	public int SetChannelDioOutChannel(Int16 DevIdx, Int16 ChnIdx, Int16 LinkChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelDioOutChannel(DevIdx, ChnIdx, LinkChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int GetChannelDioOutCondition(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_GetChannelDioOutCondition(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelDioOutCondition(Int16 DevIdx, Int16 ChnIdx, Int16 Condition)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelDioOutCondition(DevIdx, ChnIdx, Condition);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// The condition value is a float delivered through a one-element pinned buffer and copied to
	/// Value after the call.
	/// </summary>
	public unsafe int GetChannelDioOutCondValue(Int16 DevIdx, Int16 ChnIdx, ref float Value)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		float[] iValue = new float[1];

		fixed (float* p = iValue)
		{
			iRetVal = HT_DeviceLib_GetChannelDioOutCondValue(DevIdx, ChnIdx, p);
		}
		Value = iValue[0];
		_LastError = iRetVal;
		return iRetVal;
	}

	public int SetChannelDioOutCondValue(Int16 DevIdx, Int16 ChnIdx, float Value)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		iRetVal = HT_DeviceLib_SetChannelDioOutCondValue(DevIdx, ChnIdx, Value);
		_LastError = iRetVal;
		return iRetVal;
	}


	/******************************************************************
	  Analog Out Channels
	 */

	public int GetChannelAnaOutState(Int16 DevIdx, Int16 ChnIdx)
	{
		// Analog output wrappers use the same guard; the blank line is dropped but the order of
		// steps is unchanged.
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;
		iRetVal = HT_DeviceLib_GetChannelAnaOutState(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}


	public int SetChannelAnaOutState(Int16 DevIdx, Int16 ChnIdx, Int16 State)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;
		iRetVal = HT_DeviceLib_SetChannelAnaOutState(DevIdx, ChnIdx, State);
		_LastError = iRetVal;
		return iRetVal;
	}


	public int GetChannelAnaOutSignalSource(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;
		iRetVal = HT_DeviceLib_GetChannelAnaOutSignalSource(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}


	public int SetChannelAnaOutSignalSource(Int16 DevIdx, Int16 ChnIdx, Int16 Source)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;
		iRetVal = HT_DeviceLib_SetChannelAnaOutSignalSource(DevIdx, ChnIdx, Source);
		_LastError = iRetVal;
		return iRetVal;
	}


	public int GetChannelAnaOutRefChannel(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;
		iRetVal = HT_DeviceLib_GetChannelAnaOutRefChannel(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// RefChannel is UInt16 here, while the getter returns it through the int result.
	/// </summary>
	public int SetChannelAnaOutRefChannel(Int16 DevIdx, Int16 ChnIdx, UInt16 RefChannel)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;
		iRetVal = HT_DeviceLib_SetChannelAnaOutRefChannel(DevIdx, ChnIdx, RefChannel);
		_LastError = iRetVal;
		return iRetVal;
	}


	/// <summary>
	/// Unlike the CAN array getters, the native call is nested under the check instead of returning
	/// early.
	/// </summary>
	public unsafe float[] GetChannelAnaOutRefValues(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;
		float[] oValues = new float[2];

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal == 0)
		{
			fixed (float* p = oValues)
			{
				iRetVal = HT_DeviceLib_GetChannelAnaOutRefValues(DevIdx, ChnIdx, p);
			}
		}
		// Reached on both paths, so _LastError holds the TestParameter code on a failed check and
		// the native result otherwise, while the returned array stays zeroed on failure.
		_LastError = iRetVal;
		return oValues;
	}

	public unsafe int SetChannelAnaOutRefValues(Int16 DevIdx, Int16 ChnIdx, ref float[] Values)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		fixed (float* p = Values)
		{
			iRetVal = HT_DeviceLib_SetChannelAnaOutRefValues(DevIdx, ChnIdx, p);
		}
		_LastError = iRetVal;
		return iRetVal;
	}



	/// <summary>
	/// Same structure as GetChannelAnaOutRefValues, returning two floats and always updating
	/// _LastError.
	/// </summary>
	public unsafe float[] GetChannelAnaOutStartStopValues(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;
		float[] oValues = new float[2];

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal == 0)
		{
			fixed (float* p = oValues)
			{
				iRetVal = HT_DeviceLib_GetChannelAnaOutStartStopValues(DevIdx, ChnIdx, p);
			}
		}
		_LastError = iRetVal;
		return oValues;
	}

	public unsafe int SetChannelAnaOutStartStopValues(Int16 DevIdx, Int16 ChnIdx, ref float[] Values)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		fixed (float* p = Values)
		{
			iRetVal = HT_DeviceLib_SetChannelAnaOutStartStopValues(DevIdx, ChnIdx, p);
		}
		_LastError = iRetVal;
		return iRetVal;
	}

	/// <summary>
	/// Uses a four-element Int32 buffer, the largest fixed output here; it stays all zeros if the
	/// check fails.
	/// </summary>
	public unsafe Int32[] GetChannelAnaOutTimeValues(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;
		Int32[] oValues = new Int32[4];

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal == 0)
		{
			fixed (Int32* p = oValues)
			{
				iRetVal = HT_DeviceLib_GetChannelAnaOutTimeValues(DevIdx, ChnIdx, p);
			}
		}
		_LastError = iRetVal;
		return oValues;
	}

	/// <summary>
	/// Pins the caller's array as-is; the getter works with four elements.
	/// </summary>
	public unsafe int SetChannelAnaOutTimeValues(Int16 DevIdx, Int16 ChnIdx, ref Int32[] Values)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;

		fixed (Int32* p = Values)
		{
			iRetVal = HT_DeviceLib_SetChannelAnaOutTimeValues(DevIdx, ChnIdx, p);
		}
		_LastError = iRetVal;
		return iRetVal;
	}

	public int GetChannelAnaOutNumberCycles(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;
		iRetVal = HT_DeviceLib_GetChannelAnaOutNumberCycles(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}


	/// <summary>
	/// Number is a 16-bit count passed straight to the native side.
	/// </summary>
	public int SetChannelAnaOutNumberCycles(Int16 DevIdx, Int16 ChnIdx, Int16 Number)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;
		iRetVal = HT_DeviceLib_SetChannelAnaOutNumberCycles(DevIdx, ChnIdx, Number);
		_LastError = iRetVal;
		return iRetVal;
	}

	public int GetChannelAnaOutFlags(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;
		iRetVal = HT_DeviceLib_GetChannelAnaOutFlags(DevIdx, ChnIdx);
		_LastError = iRetVal;
		return iRetVal;
	}


	public int SetChannelAnaOutFlags(Int16 DevIdx, Int16 ChnIdx, Int16 Flags)
	{
		Int32 iRetVal = 0;

		iRetVal = TestParameter(DevIdx, ChnIdx);
		if (iRetVal != 0) return iRetVal;
		iRetVal = HT_DeviceLib_SetChannelAnaOutFlags(DevIdx, ChnIdx, Flags);
		_LastError = iRetVal;
		return iRetVal;
	}



	/// <summary>
	/// Skips TestParameter, so the indices reach the native function without the usual validation.
	/// </summary>
	public int SetDeviceIsdsChannelIndividual(Int16 DevIdx, Int16 ChnIdx, Int16 IsdsFlag)
	{
		Int32 iRetVal = 0;
		unsafe
		{
			iRetVal = HT_DeviceLib_SetDeviceIsdsChannelIndividual(DevIdx, ChnIdx, IsdsFlag);
			_LastError = iRetVal;
		}
		return iRetVal;
	}

	/// <summary>
	/// Also without TestParameter; the native result is both stored in _LastError and returned.
	/// </summary>
	public int GetDeviceIsdsChannelIndividual(Int16 DevIdx, Int16 ChnIdx)
	{
		Int32 iRetVal = 0;
		unsafe
		{
			iRetVal = HT_DeviceLib_GetDeviceIsdsChannelIndividual(DevIdx, ChnIdx);
			_LastError = iRetVal;
		}
		return iRetVal;
	}
}
