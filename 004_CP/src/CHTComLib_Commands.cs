/*
 * Channel-level commands of CHTComLib. Nearly every public method checks the device and channel
 * indices with TestParameter, then hands the request to a matching HT_DeviceLib_ routine, and
 * stores that routine's result in _LastError as well as returning it. Managed arrays are pinned
 * with fixed so the routine can read or fill them in place. Strings read back arrive in fixed-size
 * byte buffers, which are decoded and cut at the first NUL; strings written go out as char arrays,
 * several with a NUL appended first. WriteChannelParameter is the one method that builds device
 * frames itself: over TCP or TCPint it sends linearisation tables, CAN, DIO and analogue-output
 * settings and finally the PKW channel block, and for any other interface it delegates to
 * HT_DeviceLib_WriteChannelParameter.
 */
using System;
using System.Diagnostics;
using System.Threading;

public partial class CHTComLib
{
    // ############################################################################ 
    // ## 
    // ## WriteChannelParameter
    // ## 
    // ############################################################################ 

    unsafe public int WriteChannelParameter(short DevIdx, short ChnIdx)  // schreibe Kanalparameter
    { 
        // Sends a channel's full configuration to the device. After the index and licence checks,
        // the TCP and TCPint branches send frames in a fixed order: tables, CAN, DIO, analogue
        // output, then PKW. A failure at each checkpoint stops the sequence before the PKW block.
        // lRetVal holds struct lengths returned by the builders at some steps and status codes at
        // others, so its meaning changes as the method runs. lRetVal1 holds what
        // SendAndWaitOnAnswer reports, which is also used as the reply length handed to
        // GetReceiveBuffer.
        int     lRetVal = 0;
        int     lLen;
        long    lRetVal1;
        
        // Only the upper bound is tested, so an index equal to _DeviceCounter is already rejected
        // with HTC_ERR_INVALID_DEVICE_NUMBER.
        if (DevIdx >= _DeviceCounter) 
        { _LastError = lRetVal = HTC_ERR_INVALID_DEVICE_NUMBER; return lRetVal; }

        // Without the licence flag nothing is sent and the result is HTC_ERR_DATA_INVALID, the
        // same code used elsewhere in this class for a null name.
        if(!_LicenseFlag)
        { _LastError = lRetVal = HTC_ERR_DATA_INVALID; return lRetVal; }
	
   	    // TCP and TCPint run near-identical sequences, one through cTcp and one through cTcpInt.
   	    // The two branches carry separate copies of every frame layout, so a layout change made in
   	    // one is not picked up by the other.
   	    if(_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            // Every frame reuses this buffer. Bytes 0 to 3 form a header: HTC_CMD_CON, the
            // command, and two parameter bytes. Most payloads start at offset 5 and the PKW
            // payload starts at offset 4, so a builder may fill at most 995 or 996 bytes.
            Byte[] SendBufferTCP = new Byte[1000];

		// Lineartabellen versenden
		    if(   (HT_DeviceLib_GetChannelType(DevIdx,ChnIdx) == HTD_AE1_ANALOG_FREQ_INPUT || HT_DeviceLib_GetChannelType(DevIdx,ChnIdx) == HTD_AE1_ANALOG_FREQ_EXT_INPUT) 
			    || HT_DeviceLib_GetChannelType(DevIdx,ChnIdx) == HTD_AE1_ANALOG_COUNT_INPUT)
		    {
				    // Tables are sent only for frequency, external-frequency and counter inputs,
				    // and only when HT_DeviceLib_AnalyzeLinTable returns 0 for the device.
				    if(HT_DeviceLib_AnalyzeLinTable(DevIdx) == 0)
				    {
					    // The table number on the wire is Tab + 1, so tables go out numbered 1 to
					    // MAX_LIN_TAB. Byte 4 is not written in this loop and carries whatever the
					    // buffer already held.
					    for(short Tab=0; Tab<MAX_LIN_TAB; Tab++)   
					    { 
						    SendBufferTCP[0] = HTC_CMD_CON;
						    SendBufferTCP[1] = HTC_CMD_LIN_WRITE;
						    SendBufferTCP[2] = (byte)ChnIdx;
						    SendBufferTCP[3] = (byte)(Tab+1);

                            // The builder writes the table straight into the send buffer from
                            // offset 5 and returns its length. A result of 0 or less sends nothing
                            // for that table, and the loop moves on.
                            fixed (byte* p = &SendBufferTCP [5]) 
						    lRetVal = HT_DeviceLib_GetLinearisationStruct(DevIdx,ChnIdx,Tab,p,true);
						    if(lRetVal>0)
						    {	            
                                lLen = lRetVal;
                                // Frame length is payload plus the 5 leading bytes, so a 40-byte
                                // table is sent as a 45-byte frame.
                                lRetVal1 = cTcp.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, lLen + 5, 5000);
                                // If no reply arrives (result 0 or less), lRetVal keeps the
                                // positive table length and the loop continues with the next
                                // table.
                                if (lRetVal1 > 0)
                                {
                                    // The receive array is one byte longer than the reported reply
                                    // length; byte 1 of the reply is treated as the status, and 0
                                    // means accepted.
                                    Byte[] ReceiveBufferTCP = new Byte[lRetVal1 + 1];
                                    cTcp.GetReceiveBuffer((ushort)DevIdx, ref ReceiveBufferTCP, (short)lRetVal1);

                                    // A bad reply on one table ends the method at once with
                                    // HTC_ERR_WRONG_DEVICE_ANSWER, stored in _LastError.
                                    if ((ReceiveBufferTCP[1]) != 0)
                                    { _LastError = lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; return lRetVal; }
                                    else
                                    { lRetVal = 0; }
                                }
						    }
					    }
				    }
			    }

		        // lRetVal holds whatever the last loop pass left in it. It is 0 when the table
		        // block was skipped or the last table was acknowledged. Otherwise it is that
		        // table's builder result, and any such nonzero value ends the method before the
		        // CAN, DIO or analogue frames.
		        if(lRetVal != 0)
                { _LastError = lRetVal; return lRetVal; }

                // Datenkommunikation einstellen
    	        if (HT_DeviceLib_IsCANChannel (DevIdx, ChnIdx) == 1) 
                {
                  // Devices of type DEV_TYP_TEMPCTRL and DEV_TYP_PORV3_SYSTEM get none of the CAN,
                  // DIO or analogue frames from this method; for them only the tables and the PKW
                  // block can be sent.
                  if((HTCL_DEV_TYP.DEV_TYP_TEMPCTRL != _Device [DevIdx].Type) && (HTCL_DEV_TYP.DEV_TYP_PORV3_SYSTEM != _Device [DevIdx].Type))          
                  {
			          SendBufferTCP[0] = HTC_CMD_CON;
			          SendBufferTCP[1] = HTC_CMD_CAN_WRITE;
			          SendBufferTCP[2] = 0;

                      // The CAN index passes through short and then byte, so only its low 8 bits
                      // reach byte 3; an index of 300 would arrive as 44.
                      short CanIndex = (short) HT_DeviceLib_GetCanIdx(DevIdx, ChnIdx);

			          SendBufferTCP[3] = (byte)CanIndex;

                      fixed (byte* p = &SendBufferTCP[5]) { 
                        lRetVal = HT_DeviceLib_GetCanChannelStruct(DevIdx, ChnIdx, p, true); }

                      // A negative builder result returns at once without updating _LastError,
                      // which keeps the value from the previous call.
                      if (lRetVal < 0)
                      { return lRetVal; }
			 
                      lLen = lRetVal;
                      lRetVal1 = cTcp.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, lLen + 5, 5000);
                      // Without a reply, lRetVal stays at the positive struct length, which passes
                      // the later lRetVal < 0 check.
                      if (lRetVal1 > 0)
                      {
                        Byte[] ReceiveBufferTCP = new Byte[lRetVal1 + 1];
                        cTcp.GetReceiveBuffer((ushort)DevIdx, ref ReceiveBufferTCP, (short)lRetVal1);

                        if ((ReceiveBufferTCP[1]) != 0)
                        { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; }
                        else
                        { lRetVal = 0; }
			          }
			          
                      // PKCI implizit allokieren
                      if (HT_DeviceLib_IfDeviceSupportsCommand_PKCI(DevIdx))
                      {
			            // Bytes 2 and 3 still hold 0 and the CAN index from the CAN frame above,
			            // so this 4-byte frame refers to the same CAN index. Its result lands in
			            // lRetVal1 but is not examined, and lRetVal keeps what the CAN step set.
			            SendBufferTCP[0] = HTC_CMD_CON;
			            SendBufferTCP[1] = HTC_CMD_CAN_ALLOCATE_ID;

                        lRetVal1 = cTcp.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, 4, 5000);				
                      }    
                  }
    	        }

		// A channel that is both a DIO output and an analogue-output channel gets both frames. The
		// CAN, DIO and analogue steps each overwrite lRetVal, so the check after them sees only
		// the last step that ran; a rejected CAN frame followed by an accepted DIO frame ends with
		// 0.
		if(HT_DeviceLib_IsDIOOutChannel (DevIdx, ChnIdx) == 1) 
        { 
          if ((HTCL_DEV_TYP.DEV_TYP_TEMPCTRL != _Device[DevIdx].Type) && (HTCL_DEV_TYP.DEV_TYP_PORV3_SYSTEM != _Device[DevIdx].Type))     
          {
			    SendBufferTCP[0] = HTC_CMD_CON;
			    SendBufferTCP[1] = HTC_CMD_DIO_WRITE;
			    SendBufferTCP[2] = 0;
			    // The DIO output index is narrowed to a byte in the same way as the CAN index.
			    SendBufferTCP[3] = (byte)HT_DeviceLib_GetDioOutIndex(DevIdx, ChnIdx);

                fixed (byte* p = &SendBufferTCP[5]) {
                  lRetVal = HT_DeviceLib_GetDioChannelStruct(DevIdx, ChnIdx, p, true); };
			 
                // The builder result is used directly as the payload length. Only whether a reply
                // came back is checked; the reply bytes are never fetched, so its status byte
                // plays no part here.
                lRetVal1 = cTcp.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, lRetVal + 5, 5000);
                if (lRetVal1 <= 0)
                { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; }
                else
                { lRetVal = 0; }
          }
        }
    
		if(HT_DeviceLib_IsAAChannel (DevIdx, ChnIdx) == 1) 
        {
          if ((HTCL_DEV_TYP.DEV_TYP_TEMPCTRL != _Device[DevIdx].Type) && (HTCL_DEV_TYP.DEV_TYP_PORV3_SYSTEM != _Device[DevIdx].Type))     
          {
                SendBufferTCP[0] = HTC_CMD_CON;
                SendBufferTCP[1] = HTC_CMD_ANA_WRITE;
                SendBufferTCP[2] = 0;
                // Same frame shape as the DIO frame, with the analogue-output index in byte 3.
                SendBufferTCP[3] = (byte)HT_DeviceLib_GetAnaOutIndex(DevIdx, ChnIdx);

                fixed (byte* p = &SendBufferTCP[5]) {
                  lRetVal = HT_DeviceLib_GetAAChannelStruct(DevIdx, ChnIdx, p, true);
                };

                lRetVal1 = cTcp.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, 5 + lRetVal, 5000);
                if (lRetVal1 <= 0)
                { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; }
                else
                {
                  Byte[] ReceiveBufferTCP = new Byte[lRetVal1 + 1];
                  cTcp.GetReceiveBuffer((ushort)DevIdx, ref ReceiveBufferTCP, (short)lRetVal1);

                  // Unlike the DIO step, the analogue reply is fetched, and its status byte 1 must
                  // be 0.
                  if((ReceiveBufferTCP[1]) != 0)
			      { 
                        lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER;
                      }
			      else
			      { 
                        lRetVal = 0;
                      }
                }
          }

		}

                // A CAN, DIO or analogue frame that failed leaves an error code (below 0) in
                // lRetVal; it ends the method here, before lRetVal is reassigned for the PKW frame.
                if(lRetVal < 0)
                { _LastError = lRetVal; return lRetVal; }

                // The PKW frame carries the channel index itself in byte 3, not a CAN, DIO or
                // analogue sub-index.
                SendBufferTCP[0] = HTC_CMD_CON;
                SendBufferTCP[1] = HTC_CMD_PKW;
                SendBufferTCP[2] = 0;
                SendBufferTCP[3] = (byte)ChnIdx;

                // This builder writes from offset 4, so the frame has no spare byte before the
                // payload and its length is payload plus 4; a 60-byte block is sent as 64 bytes.
                fixed (byte* p = &SendBufferTCP[4])
                { 
                  lRetVal = HT_DeviceLib_BuildChannelStructForInstrument(DevIdx, ChnIdx, p); }

                // A builder result of 0 sends nothing and lets the method end with 0. A negative
                // result skips the send and is returned as the error.
                if (lRetVal > 0)
                {
                    // The same count is handed to GetReceiveBuffer below as the number of reply
                    // bytes to copy.
                    lRetVal1 = cTcp.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, lRetVal + 4, 5000);
                    // Over TCP, when no PKW reply arrives, a trace message is written and
                    // HTC_ERR_WRONG_DEVICE_ANSWER is returned.
                    if (lRetVal1 <= 0)
                     { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; Trace.Write("TCP/IP no answer on Command PKW was received"); }
                    else
                    {
                        Byte[] ReceiveBufferTCP = new Byte[lRetVal1 + 1];
                        cTcp.GetReceiveBuffer((ushort)DevIdx, ref ReceiveBufferTCP, (short)lRetVal1);

                        // Status 3 in byte 1 is accepted as well as 0; any other status gives
                        // HTC_ERR_WRONG_DEVICE_ANSWER.
                        if ((ReceiveBufferTCP[1]) != 0 && (ReceiveBufferTCP[1] != 3))
                        { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; }
                        else
                        { lRetVal = 0; }
                    }
                }
            // On success the branch falls through to the common exit, which stores 0 in
            // _LastError.
            if(lRetVal != 0)
            { _LastError = lRetVal; return lRetVal; }
        } 
		else 
		if(_InterfaceType == HTCL_TYP_INTERFACE.TCPint) 
		{
            // TCPint repeats the TCP sequence over cTcpInt. It differs in the table reply check,
            // how the DIO and analogue steps are nested, and how a missing PKW reply is told
            // apart.
            Byte[] SendBufferTCP = new Byte[1000];
		// Lineartabellen versenden
		    if(   (HT_DeviceLib_GetChannelType(DevIdx,ChnIdx) == HTD_AE1_ANALOG_FREQ_INPUT || HT_DeviceLib_GetChannelType(DevIdx,ChnIdx) == HTD_AE1_ANALOG_FREQ_EXT_INPUT) 
			    || HT_DeviceLib_GetChannelType(DevIdx,ChnIdx) == HTD_AE1_ANALOG_COUNT_INPUT)
		    {
				    if(HT_DeviceLib_AnalyzeLinTable(DevIdx) == 0)
				    {
					    for(short Tab=0; Tab<MAX_LIN_TAB; Tab++)   
					    { 
						    SendBufferTCP[0] = HTC_CMD_CON;
						    SendBufferTCP[1] = HTC_CMD_LIN_WRITE;
						    SendBufferTCP[2] = (byte)ChnIdx;
						    SendBufferTCP[3] = (byte)(Tab+1);

                            fixed (byte* p = &SendBufferTCP[5]) 
						    lRetVal = HT_DeviceLib_GetLinearisationStruct(DevIdx,ChnIdx,Tab,p,true);
						    if(lRetVal>0)
						    {	            
                                lLen = lRetVal;
                                // Same length rule as over TCP: payload plus 5.
                                lRetVal1 = cTcpInt.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, lLen + 5, 5000);
                                if (lRetVal1 > 0)
                                {
                                    Byte[] ReceiveBufferTCP = new Byte[lRetVal1 + 1];
                                    cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref ReceiveBufferTCP, (short)lRetVal1);

                                    // The table status is read from byte 2 here, not byte 1 as
                                    // over TCP, and a rejected table returns without storing the
                                    // code in _LastError.
                                    if ((ReceiveBufferTCP[2]) != 0)
                                    { return HTC_ERR_WRONG_DEVICE_ANSWER; }
                                    else
                                    { lRetVal = 0; }
                                }
						    }
					    }
				    }
			    }

		        // Same rule as in the TCP branch: a nonzero lRetVal left by the table loop ends
		        // the method before the CAN step.
		        if(lRetVal != 0)
                { _LastError = lRetVal; return lRetVal; }

                // Datenkommunikation einstellen
    	        if (HT_DeviceLib_IsCANChannel (DevIdx, ChnIdx) == 1) 
                {
                  if((HTCL_DEV_TYP.DEV_TYP_TEMPCTRL != _Device[DevIdx].Type) && (HTCL_DEV_TYP.DEV_TYP_PORV3_SYSTEM != _Device[DevIdx].Type))          
                  {
			          SendBufferTCP[0] = HTC_CMD_CON;
			          SendBufferTCP[1] = HTC_CMD_CAN_WRITE;
			          SendBufferTCP[2] = 0;

                      short CanIndex = (short) HT_DeviceLib_GetCanIdx(DevIdx, ChnIdx);

			          SendBufferTCP[3] = (byte)CanIndex;

                      fixed (byte* p = &SendBufferTCP[5]) { 
                        lRetVal = HT_DeviceLib_GetCanChannelStruct(DevIdx, ChnIdx, p, true); }

                      // As over TCP, a negative CAN builder result returns with _LastError
                      // unchanged.
                      if (lRetVal < 0)
                      { return lRetVal; }
			 
                      lLen = lRetVal;
                      lRetVal1 = cTcpInt.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, lLen + 5, 5000);
                      if (lRetVal1 > 0)
                      {
                        Byte[] ReceiveBufferTCP = new Byte[lRetVal1 + 1];
                        cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref ReceiveBufferTCP, (short)lRetVal1);

                        if ((ReceiveBufferTCP[1]) != 0)
                        { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; }
                        else
                        { lRetVal = 0; }
			          }
			          
                      // PKCI implizit allokieren
                      if (HT_DeviceLib_IfDeviceSupportsCommand_PKCI(DevIdx))
                      {
			            // Bytes 2 and 3 are reused from the CAN frame, exactly as in the TCP
			            // branch.
			            SendBufferTCP[0] = HTC_CMD_CON;
			            SendBufferTCP[1] = HTC_CMD_CAN_ALLOCATE_ID;

                        lRetVal1 = cTcpInt.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, 4, 5000);				
                      }    
                  }
    	        }

		        // Here the analogue-output frame sits inside the DIO branch, which is also entered
		        // for an AA channel. The DIO frame is sent only for a DIO output channel.
		        if(HT_DeviceLib_IsDIOOutChannel (DevIdx, ChnIdx) == 1 || HT_DeviceLib_IsAAChannel(DevIdx, ChnIdx) == 1) 
                {
                  // The device-type guard is folded into this inner condition, so an analogue-only
                  // channel skips the DIO frame but still reaches the analogue check below.
                  if ((HT_DeviceLib_IsDIOOutChannel(DevIdx, ChnIdx) == 1) && (HTCL_DEV_TYP.DEV_TYP_TEMPCTRL != _Device[DevIdx].Type) && (HTCL_DEV_TYP.DEV_TYP_PORV3_SYSTEM != _Device[DevIdx].Type))     
                  {
			        SendBufferTCP[0] = HTC_CMD_CON;
			        SendBufferTCP[1] = HTC_CMD_DIO_WRITE;
			        SendBufferTCP[2] = 0;
			        SendBufferTCP[3] = (byte)HT_DeviceLib_GetDioOutIndex(DevIdx, ChnIdx);

                    fixed (byte* p = &SendBufferTCP[5]) {
                        lRetVal = HT_DeviceLib_GetDioChannelStruct(DevIdx, ChnIdx, p, true); };
			 
                    // Only the presence of a reply is checked; as over TCP, the DIO reply bytes
                    // are not fetched.
                    lRetVal1 = cTcpInt.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, lRetVal + 5, 5000);
                    if (lRetVal1 <= 0)
                    { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; }
                    else
                    { lRetVal = 0; }
                  }

                  // Entered for DIO-only channels as well; the inner IsAAChannel test then keeps
                  // the analogue frame from being sent for them.
                  if ((HTCL_DEV_TYP.DEV_TYP_TEMPCTRL != _Device[DevIdx].Type) && (HTCL_DEV_TYP.DEV_TYP_PORV3_SYSTEM != _Device[DevIdx].Type))     
                  {
                        if (HT_DeviceLib_IsAAChannel(DevIdx, ChnIdx) == 1)
                        {
                            SendBufferTCP[0] = HTC_CMD_CON;
                            SendBufferTCP[1] = HTC_CMD_ANA_WRITE;
                            SendBufferTCP[2] = 0;
                            SendBufferTCP[3] = (byte)HT_DeviceLib_GetAnaOutIndex(DevIdx, ChnIdx);

                            fixed (byte* p = &SendBufferTCP[5]) {
                                lRetVal = HT_DeviceLib_GetAAChannelStruct(DevIdx, ChnIdx, p, true);
                            };

                            // The analogue result overwrites any DIO result in lRetVal before the
                            // check below.
                            lRetVal1 = cTcpInt.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, 5 + lRetVal, 5000);
                            if (lRetVal1 <= 0)
                            { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; }
                            else
                            {
                                Byte[] ReceiveBufferTCP = new Byte[lRetVal1 + 1];
                                cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref ReceiveBufferTCP, (short)lRetVal1);

                                if ((ReceiveBufferTCP[1]) != 0)
                                { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; }
                                else
                                { lRetVal = 0; }
                            }
                        }
                    }
                }

                // A failed CAN, DIO or analogue step stops the method here, as in the TCP branch.
                if(lRetVal < 0)
                { _LastError = lRetVal; return lRetVal; }

                SendBufferTCP[0] = HTC_CMD_CON;
                SendBufferTCP[1] = HTC_CMD_PKW;
                SendBufferTCP[2] = 0;
                SendBufferTCP[3] = (byte)ChnIdx;

                fixed (byte* p = &SendBufferTCP[4])
                { 
                  // The PKW payload again starts at offset 4, so frame length is payload plus 4.
                  lRetVal = HT_DeviceLib_BuildChannelStructForInstrument(DevIdx, ChnIdx, p); }

                if (lRetVal > 0)
                {
                    // The trace message is written only for non-positive results other than
                    // -ERR_INTERFACE_RX_NO_REPLY; the explicit no-reply code yields the same error
                    // without a trace.
                    lRetVal1 = cTcpInt.SendAndWaitOnAnswer((ushort)DevIdx, ref SendBufferTCP, lRetVal + 4, 5000);
                    // Like TCP, this route turns a missing PKW reply into
                    // HTC_ERR_WRONG_DEVICE_ANSWER. That covers both the explicit no-reply code and
                    // any other non-positive result.
                    if (-ERR_INTERFACE_RX_NO_REPLY == lRetVal1)
                    { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; }
                    else
                        if (lRetVal1 > 0)
                    {
                        Byte[] ReceiveBufferTCP = new Byte[lRetVal1 + 1];
                        cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref ReceiveBufferTCP, (short)lRetVal1);

                        // Status 0 or 3 counts as accepted, matching the TCP branch.
                        if ((ReceiveBufferTCP[1]) != 0 && (ReceiveBufferTCP[1] != 3))
                        { lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; }
                        else
                        { lRetVal = 0; }
                    }
					else
					{ lRetVal = HTC_ERR_WRONG_DEVICE_ANSWER; Trace.Write("TCP/IP no answer on Command PKW was received"); }
                }
                // A zero falls through to the common exit, which stores 0 in _LastError.
                if (lRetVal != 0)
                { _LastError = lRetVal; return lRetVal; }
            } 
			else 
			{ lRetVal = HT_DeviceLib_WriteChannelParameter(DevIdx,ChnIdx); };
        
        // Common exit for a successful TCP or TCPint run and for every other interface type. For
        // those other types, lRetVal holds the result of HT_DeviceLib_WriteChannelParameter.
        _LastError = lRetVal; return lRetVal;
    } 

    // ############################################################################ 
    // ## 
    // ## GetChannelType
    // ## 
    // ############################################################################ 

    public int GetChannelType(short DevIdx, short ChnIdx)
    {
        // Unlike the other accessors, this skips TestParameter and checks only the device index,
        // leaving the channel index to HT_DeviceLib_GetChannelType. On success _LastError receives
        // the channel type code itself, not 0.
        int lRetVal = 0;

        if (DevIdx >= _DeviceCounter) { _LastError = lRetVal = HTC_ERR_INVALID_DEVICE_NUMBER; return lRetVal; }

        lRetVal = HT_DeviceLib_GetChannelType(DevIdx, ChnIdx);

        _LastError = lRetVal;

        return lRetVal;
    } // GetChannelType

    // ############################################################################ 
    // ## 
    // ## GetChannelNetworkVariable
    // ## 
    // ############################################################################ 

    unsafe public String GetChannelNetworkVariable(short DevIdx, short ChnIdx)
    {
        // When TestParameter fails, an empty string is returned and _LastError is not updated, so
        // the return value alone does not separate a failure from an empty variable.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return "";

        // Five bytes are reserved. If the routine writes no NUL, all five are decoded, so the
        // result has at most five characters.
        Byte[] Buffer = new Byte[5];

        fixed (byte* p = Buffer) {
            lRetVal = HT_DeviceLib_GetChannelNetworkVariable(DevIdx, ChnIdx, p); 
        };

        // GetEncoding(0) selects the platform default encoding. For example, bytes 'A','B',0,0,0
        // decode to "AB" followed by three NULs, and the cut below leaves "AB".
        String L1 = System.Text.Encoding.GetEncoding(0).GetString(Buffer);
        
        int strend = L1.IndexOf('\x00');
        if (strend >= 0) L1 = L1.Substring(0, strend);

        // AsciiToUnicode receives the already trimmed string and its length together with the raw
        // buffer.
        AsciiToUnicode(ref L1, ref Buffer, L1.Length);

        _LastError = lRetVal;
        return L1;
    } // GetChannelNetworkVariable

    // ############################################################################ 
    // ## 
    // ## GetChannelVariable
    // ## 
    // ############################################################################ 

    unsafe public String GetChannelVariable(short DevIdx, short ChnIdx)
    {
        // Same flow as GetChannelNetworkVariable, but it decodes with Encoding.ASCII, which turns
        // any byte above 0x7F into '?'.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return "";

        Byte[] Buffer = new Byte[5];

        fixed (byte* p = Buffer) {
            lRetVal = HT_DeviceLib_GetChannelVariable(DevIdx, ChnIdx, p); 
        };

        String L2 = System.Text.Encoding.ASCII.GetString(Buffer);
        
        int strend = L2.IndexOf('\x00');
        if (strend >= 0) L2 = L2.Substring(0, strend);

        AsciiToUnicode(ref L2, ref Buffer, L2.Length);

        _LastError = lRetVal;
        return L2;
    } // GetChannelVariable

    // ############################################################################ 
    // ## 
    // ## SetChannelVariable
    // ## 
    // ############################################################################ 

    unsafe public int SetChannelVariable(short DevIdx, short ChnIdx, String Variable, String Unit)
    {
        // When the indices fail, the TestParameter code is returned without touching _LastError.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        Char[] Buffer;

        // For an empty Variable, a two-char buffer starting with NUL is used, so fixed below still
        // yields a pointer to a NUL character. ToCharArray of an empty string is zero-length, and
        // fixed gives a null pointer for such an array. A null Variable throws at .Length.
        if (Variable.Length > 0)
            Buffer = Variable.ToCharArray ();
        else
        {
            Buffer = new char[2];
            Buffer [0] = '\x00';
        }

        // UnicodeToAscii gets Variable.Length, which is 0 for an empty Variable, not the two-char
        // buffer's length.
        UnicodeToAscii(ref Buffer, Variable.Length);
        // Unit goes to the routine as plain UTF-16 chars, with no NUL appended and no
        // UnicodeToAscii step. An empty Unit becomes a null pointer under fixed, and a null Unit
        // throws here.
        Char[] BufferU = Unit.ToCharArray ();

        fixed (char* p = Buffer, q = BufferU) {
            lRetVal = HT_DeviceLib_SetChannelVariable(DevIdx, ChnIdx, p, q); 
        };

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelVariable

    // ############################################################################ 
    // ## 
    // ## GetChannelUnit
    // ## 
    // ############################################################################ 

    unsafe public String GetChannelUnit(short DevIdx, short ChnIdx)
    {
        // The 11-byte buffer bounds the unit text before the cut at the first NUL.
        int     lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx);
        if (lRetVal != 0) return "";

        Byte[] Buffer = new Byte[11];
        fixed (byte* p = Buffer) {
            lRetVal = HT_DeviceLib_GetChannelUnit(DevIdx, ChnIdx, p); 
        };

        String L1 = "";

        // TEMPCTRL and PORV3_SYSTEM devices are decoded as UTF-8 and every other type with
        // Encoding.Default; GetChannelName uses the same split. _Device[DevIdx] is read only after
        // TestParameter has returned 0.
        if ((HTCL_DEV_TYP.DEV_TYP_TEMPCTRL == _Device[DevIdx].Type) || (HTCL_DEV_TYP.DEV_TYP_PORV3_SYSTEM == _Device[DevIdx].Type))
        {
            L1 = System.Text.Encoding.UTF8.GetString(Buffer);
        }
        else
        {
            L1 = System.Text.Encoding.Default.GetString(Buffer);
        }

        int strend = L1.IndexOf('\x00');
        if (strend >= 0) L1 = L1.Substring(0, strend);

        _LastError = lRetVal;
        return L1;
    } // GetChannelUnit

    // ############################################################################ 
    // ## 
    // ## SetChannelUnit
    // ## 
    // ############################################################################ 

    unsafe public int SetChannelUnit(short DevIdx, short ChnIdx, String Unit)
    {
        // Unit's chars are passed unchanged: no trim, no NUL terminator, no ASCII conversion. A
        // null Unit throws at ToCharArray, and an empty one becomes a null pointer under fixed.
        int lRetVal;

        lRetVal = TestParameter(DevIdx, ChnIdx); 
        if (lRetVal != 0) return lRetVal;

        Char[] Buffer = Unit.ToCharArray ();

        fixed (char* p = Buffer) {
               lRetVal = HT_DeviceLib_SetChannelUnit(DevIdx, ChnIdx, p); 
        };

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelUnit

    // ############################################################################ 
    // ## 
    // ## GetChannelName
    // ## 
    // ############################################################################ 

    unsafe public String GetChannelName(short DevIdx, short ChnIdx)
    {
        // Names come back in a 24-byte buffer, decoded with the same device-type rule as
        // GetChannelUnit and cut at the first NUL.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return "";

        Byte[] Buffer = new Byte[24];

        fixed (byte* p = Buffer) {
            lRetVal = HT_DeviceLib_GetChannelName(DevIdx, ChnIdx, p); 
        };

        String L1;
        if ((HTCL_DEV_TYP.DEV_TYP_TEMPCTRL == _Device[DevIdx].Type) || (HTCL_DEV_TYP.DEV_TYP_PORV3_SYSTEM == _Device[DevIdx].Type))
            L1 = System.Text.Encoding.UTF8.GetString(Buffer);
        else
            L1 = System.Text.Encoding.Default.GetString(Buffer);

        int strend = L1.IndexOf('\x00');
        if (strend >= 0) L1 = L1.Substring(0, strend);

        _LastError = lRetVal;
        return L1;
    } // GetChannelName

    // ############################################################################ 
    // ## 
    // ## SetChannelName
    // ## 
    // ############################################################################ 

    unsafe public int SetChannelName(short DevIdx, short ChnIdx, String Name)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // Null is rejected with HTC_ERR_DATA_INVALID stored in _LastError. An empty name is
        // allowed and is sent as a lone NUL.
        if (Name == null) { _LastError = lRetVal = HTC_ERR_DATA_INVALID; return lRetVal; }

        // Only trailing spaces are trimmed before a NUL is appended. "Temp  " becomes "Temp" plus
        // NUL, so UnicodeToAscii gets length 5, terminator included.
        Name = Name.TrimEnd(' ');

        Name += "\x00";
        
        Char[] Buffer = Name.ToCharArray ();

        UnicodeToAscii(ref Buffer, Name.Length);

        fixed (char* p = Buffer) {
            lRetVal = HT_DeviceLib_SetChannelName(DevIdx, ChnIdx, p); 
        };

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelName

    // ############################################################################ 
    // ## 
    // ## GetChannelSignal
    // ## 
    // ############################################################################ 

    public int GetChannelSignal(short DevIdx, short ChnIdx)
    {
        // The return value is either the signal setting or an error code, and _LastError receives
        // the same number.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        lRetVal = HT_DeviceLib_GetChannelSignal(DevIdx, ChnIdx);

        _LastError = lRetVal;
        return lRetVal;
    } // GetChannelSignal

    // ############################################################################ 
    // ## 
    // ## SetChannelSignal
    // ## 
    // ############################################################################ 

    public int SetChannelSignal(short DevIdx, short ChnIdx, short Signal)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // Signal is forwarded as given; any range check is left to the routine.
        lRetVal = HT_DeviceLib_SetChannelSignal(DevIdx, ChnIdx, Signal);

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelSignal

    // ############################################################################ 
    // ## 
    // ## GetChannelCalvalues
    // ## 
    // ############################################################################ 

    unsafe public float[] GetChannelCalvalues(short DevIdx, short ChnIdx)
    {
        // The result is always a two-element array. When TestParameter fails it stays zero-filled
        // and only _LastError shows the failure; on success the routine fills both floats in place
        // through the pinned pointer.
        float[] Values = new float[2];
        int     lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); 
        if (lRetVal != 0) 
        { _LastError = lRetVal; return Values; }

        fixed (float* p = Values) { 
            lRetVal = HT_DeviceLib_GetChannelCalvalues(DevIdx, ChnIdx, p); 
        };

        _LastError = lRetVal;
        return Values;
    } // GetChannelCalvalue

    // ############################################################################ 
    // ## 
    // ## SetChannelCalvalues
    // ## 
    // ############################################################################ 

    unsafe public int SetChannelCalvalues(short DevIdx, short ChnIdx, ref float[] Values)
    {
        // Values is only read through the pinned pointer and is never reassigned despite ref;
        // GetChannelCalvalues hands back two floats in this form. A failing index check is stored
        // in _LastError here.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); 
        
        if (lRetVal != 0) 
        { 
            _LastError = lRetVal; 
            return lRetVal; 
        }
        
        fixed (float* p = Values) { 
            lRetVal = HT_DeviceLib_SetChannelCalvalues(DevIdx, ChnIdx, p); 
        };

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelCalvalue

    // ############################################################################ 
    // ## 
    // ## GetChannelZeroPoint
    // ## 
    // ############################################################################ 

    unsafe public float GetChannelZeroPoint(short DevIdx, short ChnIdx)
    {
        // A one-element array gives the routine a float to write through. On a TestParameter
        // failure 0 is returned with _LastError unchanged, so a zero point of 0 and a rejected
        // index look the same to the caller.
        float[] ZeroPoint = new float[1];
        int     lRetVal = 0;

        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return ZeroPoint[0];

        fixed (float* p = ZeroPoint) { 
            lRetVal = HT_DeviceLib_GetChannelZeroPoint(DevIdx, ChnIdx, p); 
        };

        _LastError = lRetVal;
        return ZeroPoint[0];

    } // GetChannelZeroPoint

    // ############################################################################ 
    // ## 
    // ## SetChannelZeroPoint
    // ## 
    // ############################################################################ 

    public int SetChannelZeroPoint(short DevIdx, short ChnIdx, float ZeroPoint)
    {
        int lRetVal = 0;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // The float is passed by value; no range check happens here.
        lRetVal = HT_DeviceLib_SetChannelZeroPoint(DevIdx, ChnIdx, ZeroPoint);

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelZeroPoint

    // ############################################################################ 
    // ## 
    // ## GetChannelLintabName
    // ## 
    // ############################################################################ 

    unsafe public String GetChannelLintabName(short DevIdx, short ChnIdx)
    {
        // Reads the name through HT_DeviceLib_GetChannelActLintabName, not a table chosen by
        // index; the TabIdx overload below reads a given table. The buffer is MAX_FRQ_PER_DEV
        // bytes long and decoded with GetEncoding(0).
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return "";

        Byte[] Buffer = new Byte[MAX_FRQ_PER_DEV];

        fixed (byte* p = Buffer) {
            lRetVal = HT_DeviceLib_GetChannelActLintabName(DevIdx, ChnIdx, p); 
        };

        String L1 = System.Text.Encoding.GetEncoding(0).GetString(Buffer);

        _LastError = lRetVal;

        int strend = L1.IndexOf('\x00');
        if (strend >= 0) L1 = L1.Substring(0, strend);

        return L1;
    } // GetChannelLintabName

    // ############################################################################ 
    // ## 
    // ## SetChanneLintabName
    // ## 
    // ############################################################################ 

    unsafe public int SetChanneLintabName(short DevIdx, short ChnIdx, String Name)
    {
        // Uses the same trim-and-NUL preparation as SetChannelName, but the chars go to
        // HT_DeviceLib_SetChannelActLintabName without UnicodeToAscii.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); 
        if (lRetVal != 0) return lRetVal;

        if (Name == null) 
        { _LastError = lRetVal = HTC_ERR_DATA_INVALID; return lRetVal; }

        Name = Name.TrimEnd(' ');
		Name += "\x00";
		char[] Buffer = Name.ToCharArray ();

        fixed (char* p = Buffer) {
            lRetVal = HT_DeviceLib_SetChannelActLintabName(DevIdx, ChnIdx, p); 
        };

        _LastError = lRetVal;
        return lRetVal;
    } // SetChanneLintabName

    // ############################################################################ 
    // ## 
    // ## GetChannelLintabName
    // ## 
    // ############################################################################ 

    unsafe public String GetChannelLintabName(short DevIdx, short ChnIdx, short TabIdx)
    {
        // Unlike the overload without TabIdx, a TestParameter failure here is stored in _LastError
        // before the empty string is returned. TabIdx is forwarded as given.
        int lRetVal = 0;
        String L1 = "";

        lRetVal = TestParameter(DevIdx, ChnIdx);
        if (lRetVal == 0)
        {
            Byte[] Buffer = new Byte[MAX_FRQ_PER_DEV];

            fixed (byte* p = Buffer)
            {
                lRetVal = HT_DeviceLib_GetChannelLintabName(DevIdx, ChnIdx, TabIdx, p);
            };

            L1 = System.Text.Encoding.GetEncoding(0).GetString(Buffer);

            int strend = L1.IndexOf('\x00');
            if (strend >= 0) L1 = L1.Substring(0, strend);
        }
        _LastError = lRetVal;
        return L1;

    } // GetChannelLintabName

    // ############################################################################ 
    // ## 
    // ## SetChanneLintabName
    // ## 
    // ############################################################################ 

    unsafe public int SetChanneLintabName(short DevIdx, short ChnIdx, short TabIdx, String Name)
    {
        // A null name yields HTC_ERR_DATA_INVALID; otherwise this prepares the name exactly as the
        // overload without TabIdx, and TabIdx goes to the routine as given.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); 
        if (lRetVal != 0) return lRetVal;

        if (Name == null) 
        { _LastError = lRetVal = HTC_ERR_DATA_INVALID; return lRetVal; }

        Name = Name.TrimEnd(' ');
		Name += "\x00";
		char[] Buffer = Name.ToCharArray ();

        fixed (char* p = Buffer) {
            lRetVal = HT_DeviceLib_SetChannelLintabName(DevIdx, ChnIdx, TabIdx, p); 
        };

        _LastError = lRetVal;
        return lRetVal;
    } // SetChanneLintabName

    // ############################################################################ 
    // ## 
    // ## GetChannelLintabValues
    // ## 
    // ############################################################################ 

    unsafe public int GetChannelLintabValues(short DevIdx, short ChnIdx, short TabIdx, ref float[] pRefVal, ref float[] pActVal)
    {
        // Both arrays are filled in place by the routine, and their lengths are not checked here,
        // so the caller must allocate room for the whole table. A null or empty array is pinned as
        // a null pointer. _LastError is left alone when TestParameter fails.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); 
        if (lRetVal != 0) return lRetVal;

        fixed (float* p1 = pRefVal, p2 = pActVal) {
            lRetVal = HT_DeviceLib_GetChannelLintabValues(DevIdx, ChnIdx, TabIdx, p1, p2);
        };

        _LastError = lRetVal;
        return lRetVal;

    } // GetChannelLintabValues

    // ############################################################################ 
    // ## 
    // ## SetChannelLintabValues
    // ## 
    // ############################################################################ 

    unsafe public int SetChannelLintabValues(short DevIdx, short ChnIdx, ref float[] RefValues, ref float[] ActValues)
    {
        // Writes through HT_DeviceLib_SetChannelActLintabValues, while the overload with TabIdx
        // targets a given table. Both arrays are only read through their pinned pointers.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx);

        if (lRetVal != 0)
        {
            _LastError = lRetVal;
            return lRetVal;
        }

        fixed (float* p1 = RefValues, p2 = ActValues)
        {
            lRetVal = HT_DeviceLib_SetChannelActLintabValues(DevIdx, ChnIdx, p1, p2);
        };

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelLintabValues

    // ############################################################################ 
    // ## 
    // ## GetChannelLintabValues
    // ## 
    // ############################################################################ 

    unsafe public int GetChannelLintabValues(short DevIdx, short ChnIdx, ref float[] pRefVal, ref float[] pActVal)
    {
        // Reads through HT_DeviceLib_GetChannelActLintabValues, with the same sizing rule as the
        // TabIdx overload.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); 
        if (lRetVal != 0) return lRetVal;

        fixed (float* p1 = pRefVal, p2 = pActVal) {
            lRetVal = HT_DeviceLib_GetChannelActLintabValues(DevIdx, ChnIdx, p1, p2);
        };

        _LastError = lRetVal;
        return lRetVal;

    } // GetChannelLintabValues

    // ############################################################################ 
    // ## 
    // ## SetChannelLintabValues
    // ## 
    // ############################################################################ 

    unsafe public int SetChannelLintabValues(short DevIdx, short ChnIdx, short TabIdx, ref float[] RefValues, ref float[] ActValues)
    {
        // Targets table TabIdx. Unlike the getters, a TestParameter failure is stored in
        // _LastError before returning.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx);
        
        if (lRetVal != 0) 
        { 
            _LastError = lRetVal; 
            return lRetVal; 
        }
        
        fixed (float* p1 = RefValues, p2 = ActValues) {
            lRetVal = HT_DeviceLib_SetChannelLintabValues(DevIdx, ChnIdx, TabIdx, p1, p2);
        };

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelLintabValues

    // ############################################################################ 
    // ## 
    // ## GetChannelSelectedLintab
    // ## 
    // ############################################################################ 

    public int GetChannelSelectedLintab(short DevIdx, short ChnIdx)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // The return value is either the selected table index or an error code, mirrored into
        // _LastError.
        lRetVal = HT_DeviceLib_GetChannelSelectedLintab(DevIdx, ChnIdx);

        _LastError = lRetVal;
        return lRetVal;

    } // GetChannelSelectedLintab

    // ############################################################################ 
    // ## 
    // ## SetChannelSelectedLintab
    // ## 
    // ############################################################################ 

    public int SetChannelSelectedLintab(short DevIdx, short ChnIdx, short LintabIndex)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); 
        if (lRetVal != 0) return lRetVal;

        // LintabIndex is forwarded as given; the routine's return value decides success.
        lRetVal = HT_DeviceLib_SetChannelSelectedLintab(DevIdx, ChnIdx, LintabIndex);

        _LastError = lRetVal;
        return lRetVal;
    } // SetChannelSelectedLintab
    
    // ############################################################################ 
    // ## 
    // ## GetChannelCalculation
    // ## 
    // ############################################################################ 

    public int GetChannelCalculation(short DevIdx, short ChnIdx)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // The calculation method comes back as the return value, sharing that channel with error
        // codes.
        lRetVal = HT_DeviceLib_GetChannelCalculation(DevIdx, ChnIdx);

        _LastError = lRetVal;
        return lRetVal;

    } // GetChannelCalculation

    // ############################################################################ 
    // ## 
    // ## SetChannelCalculation
    // ## 
    // ############################################################################ 

    public int SetChannelCalculation(short DevIdx, short ChnIdx, short CalcMethod)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); 
        if (lRetVal != 0) return lRetVal;

        // CalcMethod is passed through as a short code without checks here.
        lRetVal = HT_DeviceLib_SetChannelCalculation(DevIdx, ChnIdx, CalcMethod);

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelCalculation
    
    // ############################################################################ 
    // ## 
    // ## GetChannelCalcLevel
    // ## 
    // ############################################################################ 

    unsafe public int GetChannelCalcLevel(short DevIdx, short ChnIdx, ref float Level)
    {
        // Level is written only after the routine has run. When TestParameter fails, Level keeps
        // the caller's value and _LastError is not updated. The one-element array pins a float for
        // the routine to write.
        float[] LevelValue = new float[1];
        LevelValue[0] = 0;
        int lRetVal = 0;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        fixed (float* p = LevelValue) {
            lRetVal = HT_DeviceLib_GetChannelCalcLevel(DevIdx, ChnIdx, p); 
        };

        _LastError = lRetVal;
        Level = LevelValue[0];
        return lRetVal;

    } // GetChannelCalcLevel

    // ############################################################################ 
    // ## 
    // ## SetChannelCalcLevel
    // ## 
    // ############################################################################ 

    public int SetChannelCalcLevel(short DevIdx, short ChnIdx, float Level)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); 
        if (lRetVal != 0) return lRetVal;

        // The level is passed by value, with no range check here.
        lRetVal = HT_DeviceLib_SetChannelCalcLevel(DevIdx, ChnIdx, Level);

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelCalcLevel

    // ############################################################################ 
    // ## 
    // ## GetChannelCalcTimeOut
    // ## 
    // ############################################################################ 

    unsafe public int GetChannelCalcTimeOut(short DevIdx, short ChnIdx, ref short Timeout)
    {
        // Same pattern as GetChannelCalcLevel for a short: on an index failure Timeout is
        // untouched and _LastError keeps its old value.
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx);

        if (lRetVal != 0) 
        { 
            return lRetVal; 
        }

        short[] TimeoutValue = new short[1];

        fixed (short* p = TimeoutValue) 
        {
            lRetVal = HT_DeviceLib_GetChannelCalcTimeOut(DevIdx, ChnIdx, p); 
        };

        _LastError = lRetVal;
        Timeout = TimeoutValue[0];
        return lRetVal;

    } // GetChannelCalcTimeOut

    // ############################################################################ 
    // ## 
    // ## SetChannelCalcTimeOut
    // ## 
    // ############################################################################ 

    public int SetChannelCalcTimeOut(short DevIdx, short ChnIdx, short TimeOut)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); 

        if (lRetVal != 0) 
        { 
            return lRetVal; 
        }

        // Reached only after TestParameter returned 0; an earlier failure returns without updating
        // _LastError.
        lRetVal = HT_DeviceLib_SetChannelCalcTimeOut(DevIdx, ChnIdx, TimeOut);

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelCalcTimeOut

    // ############################################################################ 
    // ## 
    // ## GetChannelCalcFormula
    // ## 
    // ############################################################################ 

    unsafe public String GetChannelCalcFormula(short DevIdx, short ChnIdx)
    {
        // A 50-byte buffer bounds the formula. On a TestParameter failure the empty string is
        // returned and the error is stored in _LastError.
        int lRetVal = 0;
        String L2 = "";

        lRetVal = TestParameter(DevIdx, ChnIdx);

        if (lRetVal == 0)
        {
            Byte[] Buffer = new Byte[50];

            fixed (byte* p = Buffer)
            {
                lRetVal = HT_DeviceLib_GetChannelCalcFormula(DevIdx, ChnIdx, p);
            };

            L2 = System.Text.Encoding.GetEncoding(0).GetString(Buffer);

            int strend = L2.IndexOf('\x00');
            if (strend >= 0) L2 = L2.Substring(0, strend);
        }

        _LastError = lRetVal;
        return L2;

    } // GetChannelCalcFormula

    // ############################################################################ 
    // ## 
    // ## SetChannelCalcFormula
    // ## 
    // ############################################################################ 

    unsafe public int SetChannelCalcFormula(short DevIdx, short ChnIdx, String Formula)
    {
        // Formula is touched only once TestParameter has returned 0, and a null Formula then
        // throws at TrimEnd. Trailing spaces are trimmed and a NUL appended, as in SetChannelName,
        // but without UnicodeToAscii.
        int lRetVal = 0;
        lRetVal = TestParameter(DevIdx, ChnIdx);

        if (lRetVal == 0)
        {
            Formula = Formula.TrimEnd(' ');
            Formula += "\x00";
            char[] Buffer = Formula.ToCharArray();

            fixed (char* p = Buffer)
            {
                lRetVal = HT_DeviceLib_SetChannelCalcFormula(DevIdx, ChnIdx, p);
            };
        }

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelCalcFormula

    // ############################################################################ 
    // ## 
    // ## GetChannelCalcRefChannel
    // ## 
    // ############################################################################ 

    unsafe public int GetChannelCalcRefChannel(short DevIdx, short ChnIdx, short RefIdx)
    {
        // RefIdx selects which reference entry to read. The return value is that reference or an
        // error code, and _LastError receives it in every case, including a TestParameter failure.
        int lRetVal = 0;
        lRetVal = TestParameter(DevIdx, ChnIdx); 

        if (lRetVal == 0)
            lRetVal = HT_DeviceLib_GetChannelCalcRefChannel(DevIdx, ChnIdx, RefIdx);

        _LastError = lRetVal;
        return lRetVal;

    } // GetChannelCalcRefChannel

    // ############################################################################ 
    // ## 
    // ## SetChannelCalcRefChannel
    // ## 
    // ############################################################################ 

    unsafe public int SetChannelCalcRefChannel(short DevIdx, short ChnIdx, short RefIdx, short Ref)
    {
        // Writes Ref into entry RefIdx; both shorts are forwarded as given, and _LastError is set
        // on every path.
        int lRetVal = 0;
        lRetVal = TestParameter(DevIdx, ChnIdx); 

        if (lRetVal == 0)
            lRetVal = HT_DeviceLib_SetChannelCalcRefChannel(DevIdx, ChnIdx, RefIdx, Ref);

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelCalcRefChannel

    // ############################################################################ 
    // ## 
    // ## GetChannelCanBusNumber
    // ## 
    // ############################################################################ 

    public int GetChannelCanBusNumber(short DevIdx, short ChnIdx)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // The bus number and error codes share the return value; _LastError mirrors it.
        lRetVal = HT_DeviceLib_GetChannelCanBusNumber(DevIdx, ChnIdx);

        _LastError = lRetVal;
        return lRetVal;

    } // GetChannelCanBusNumber

    // ############################################################################ 
    // ## 
    // ## SetChannelCanBusNumber
    // ## 
    // ############################################################################ 

    public int SetChannelCanBusNumber(short DevIdx, short ChnIdx, short CanBusNumber)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // The bus number is forwarded as given; no check happens here.
        lRetVal = HT_DeviceLib_SetChannelCanBusNumber(DevIdx, ChnIdx, CanBusNumber);

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelCanBusNumber

    // ############################################################################ 
    // ## 
    // ## GetChannelCanSpec
    // ## 
    // ############################################################################ 

    public int GetChannelCanSpec(short DevIdx, short ChnIdx)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // The CAN spec comes back as a plain code in the return value.
        lRetVal = HT_DeviceLib_GetChannelCanSpec(DevIdx, ChnIdx);

        _LastError = lRetVal;
        return lRetVal;

    } // GetChannelCanSpec

    // ############################################################################ 
    // ## 
    // ## SetChannelCanSpec
    // ## 
    // ############################################################################ 

    public int SetChannelCanSpec(short DevIdx, short ChnIdx, short CanSpec)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // CanSpec is passed through as a short code.
        lRetVal = HT_DeviceLib_SetChannelCanSpec(DevIdx, ChnIdx, CanSpec);

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelCanSpec

    // ############################################################################ 
    // ## 
    // ## GetChannelCanTimeout
    // ## 
    // ############################################################################ 

    public int GetChannelCanTimeout(short DevIdx, short ChnIdx)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // The timeout is returned directly, as an int that may also carry an error code.
        lRetVal = HT_DeviceLib_GetChannelCanTimeout(DevIdx, ChnIdx);

        _LastError = lRetVal;
        return lRetVal;

    } // GetChannelCanTimeout

    // ############################################################################ 
    // ## 
    // ## SetChannelCanTimeout
    // ## 
    // ############################################################################ 

    public int SetChannelCanTimeout(short DevIdx, short ChnIdx, short TimeOut)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // TimeOut is forwarded as given; an index failure returns without updating _LastError.
        lRetVal = HT_DeviceLib_SetChannelCanTimeout(DevIdx, ChnIdx, TimeOut);

        _LastError = lRetVal;
        return lRetVal;

    } // SetChannelCanTimeout

    // ############################################################################ 
    // ## 
    // ## GetChannelCanIdentifier
    // ## 
    // ############################################################################ 

    public int GetChannelCanIdentifier(short DevIdx, short ChnIdx)
    {
        int lRetVal;
        lRetVal = TestParameter(DevIdx, ChnIdx); if (lRetVal != 0) return lRetVal;

        // The identifier comes back in the return value, so callers separate it from an error code
        // by the code's value and _LastError.
        lRetVal = HT_DeviceLib_GetChannelCanIdentifier(DevIdx, ChnIdx);

        _LastError = lRetVal;
        return lRetVal;

    } // GetChannelCanIdentifier
}
