/*
 * Reads and writes the display and memory (recording) settings of instruments, each addressed by
 * an index into the device list, through a native device library and two TCP transports. Most
 * getters and setters check the index against _DeviceCounter, call one HT_DeviceLib function and
 * pass back its int result; callers such as the Fill methods treat a negative result as failure.
 * The Read...Parameter overloads that take a structure first load the settings from the
 * instrument, then on success call Fill...StructWithParameter, which walks the single getters and
 * copies each value into DISPLAY_PAR or MEMORY_PAR. Whole-block reads and writes choose their path
 * by _InterfaceType: TCP, TCPint, or the native library otherwise. Lists of supported values come
 * back in fixed buffers and are cut at the first zero after the first entry.
 */
using System;

 //-----------------------------------------------------------------------------
 
public partial class CHTComLib {

//
// Device Display Parameter
//

 // read display parameter - Read main structure

  public int ReadDisplayParameter(short DevIdx,  // index of channel in device list
                                  ref DISPLAY_PAR Display) // channel Display par
                                    
   { 
    // The license check comes before any device access, so without a license the structure is left
    // untouched and the error is also kept in _LastError.
    int x = 0;
    if(_LicenseFlag == false) 
     { ulong j = HTC_ERR_NO_LICENSE;
       x = (int)j; 
       _LastError = x;
       return x;
     }


    // Loads the instrument's display settings through the one-argument overload; the structure is
    // only filled afterwards from what that call loaded.
    x = ReadDisplayParameter(DevIdx);

    _LastError = x;
    // The structure is filled only when the read returned exactly 0; the result of the fill itself
    // is discarded, so the returned code reflects the read alone.
    if(x == 0) FillDisplayStructWithParameter(DevIdx, ref Display);
    return x;
  }
 
 // fill display structure with parameter
  public int FillDisplayStructWithParameter(short DevIdx,  // index of channel in device list
                                            ref DISPLAY_PAR Display) // channel Display par
                                 
   { int x = 0;
     // Receives the 64-bit channel mask; it is stored per device slot, so Display holds settings
     // for several devices side by side.
     ulong l = 0;

     x = GetDisplayChannels(DevIdx, ref l);
     if(x < 0) return x;
     Display.ChannelBitsDev[DevIdx] = l;

     // Only a result of exactly 1 sets the flag; 0 and any negative error both give false without
     // aborting the fill.
     x = IfDisplayUsesSymbols(DevIdx);
     if(x == 1) Display.kzUseSymbols = true;
              else Display.kzUseSymbols = false;

     x = IfDisplayUsesColors(DevIdx);
     if(x == 1) Display.kzUseColors = true;
              else Display.kzUseColors = false;

     // Walks 64 channel slots; the first negative symbol, color or position result returns at
     // once, leaving the slots already copied in place and later ones unchanged.
     for(short i=0;i < 64;i++)
     { float[] f = new float[2];
       // GetDisplayScaling returns a two-element array {min, max} rather than a code, so a failed
       // read stores 0 for both without stopping the loop; the array made on the line above is
       // simply replaced.
       f = GetDisplayScaling(DevIdx, i);
       Display.ScalingMinDev[DevIdx,i] = f[0];
       Display.ScalingMaxDev[DevIdx,i] = f[1];

       x = GetDisplayChannelSymbol(DevIdx, i);
       if(x < 0) return x;
       // Cast to byte keeps only the low 8 bits, so a value such as 300 would be stored as 44.
       Display.Symbols[DevIdx,i] = (byte)x;

       x = GetDisplayChannelColor(DevIdx, i);
       if(x < 0) return x;
       Display.Color[DevIdx,i] = (byte)x;

       x = GetDisplayChannelPosition(DevIdx, i);
       if(x < 0) return x;
       Display.ChannelPosition[DevIdx,i] = (byte)x;
      }

     x = GetDisplayXChannel(DevIdx);
     if(x < 0) return x;
     Display.xChannel[DevIdx] = (byte)x;

     x = GetDisplayRate(DevIdx);
     if(x < 0) return x;
     // The update rate is narrowed to short, the other scalar settings below to byte.
     Display.Rate = (short)x;

     x = GetDisplayContrast(DevIdx);
     if(x < 0) return x;
     Display.Contrast = (byte)x;

     x = GetDisplayPresentation(DevIdx);
     if(x < 0) return x;
     Display.Mode = x;

     x = GetDisplayPanelsPerPage(DevIdx);
     if(x < 0) return x;
     Display.NumberDisplays = (byte)x;

     // Unlike the other reads, a failure here is ignored: the field keeps its earlier value and
     // the method still returns 0.
     x = GetDisplayListElementsPerPage(DevIdx);
     if(x >= 0) Display.NumberListElements = (byte)x;

     return 0;
   }

 // write display parameter

  public int WriteDisplayParameter(short DevIdx)  // index of channel in device list

  { int x;

    // The index is checked before the license, so an out-of-range index reports the index error
    // even when no license is present.
    if(DevIdx >= _DeviceCounter)
     { ulong j = HTC_ERR_NO_VALID_INDEX;
       x = (int)j; 
       _LastError = x;
       return x;
     }

    if(_LicenseFlag == false) 
     { ulong j = HTC_ERR_NO_LICENSE;
       x = (int)j; 
       _LastError = x;
       return x;
     }

    // On the TCP path device types 12384 to 12390 are rejected with command-not-supported before
    // anything is built or sent.
    if(_InterfaceType == HTCL_TYP_INTERFACE.TCP)  
     { if (_Device[DevIdx].Type >= 12384 &&
           _Device[DevIdx].Type <= 12390)  // TELDALIX 2390 (all types)
        {
          ulong l = HTC_ERR_COMMAND_NOT_SUPPORTED;
          x = (int)l;
          _LastError = x;
          return x;
        }

        // The request frame is three ASCII header bytes followed by the display structure, which
        // the native library writes from offset 3 and whose length it returns in x.
        byte[] Send = new byte[1000];
        Send[0] = (byte)'P';    
        Send[1] = (byte)'A';    
        Send[2] = (byte)'W'; 
        // fixed pins the array so the native code can write into it through a raw pointer without
        // the garbage collector moving it.
        unsafe  
         { fixed(byte* ptr = &Send[3])       
            x = HT_DeviceLib_BuildDisplayStructForInstrument(DevIdx, ptr);
         } 
        // When the library builds no payload (x is 0 or negative) nothing is sent and that x is
        // returned as the result.
        if (x > 0)
         {
          // Sends header plus payload, x + 3 bytes, and waits for the answer with 5000 as the wait
          // limit; the answer length comes back in l.
          long l = cTcp.SendAndWaitOnAnswer((ushort)DevIdx, ref Send, x + 3, 5000);

          // A zero or negative answer length is returned as no instrument answer.
          if (l <= 0) { ulong j = HTC_ERR_NO_INSTRUMENT_ANSWER; x = (int)j; }
          if (l > 0)  // at least 2 bytes received anwser
           {
            // One spare byte is allocated beyond the reported answer length.
            byte[] Receive = new byte[l + 1];

            cTcp.GetReceiveBuffer((ushort)DevIdx, ref Receive, (short)l);

            // The second byte of the answer carries the instrument status: 0 means success,
            // anything else is reported as no instrument answer.
            if (Receive[1] != 0) { ulong j = HTC_ERR_NO_INSTRUMENT_ANSWER; x = (int)j; }
            else x = 0;
           }
         } 
     } 
    else 
    if(_InterfaceType == HTCL_TYP_INTERFACE.TCPint) // 02/03/2019 For DorneVex 
     { if (_Device[DevIdx].Type >= 12384 &&
           _Device[DevIdx].Type <= 12390)  // TELDALIX 2390 (all types)
        {
          ulong l = HTC_ERR_COMMAND_NOT_SUPPORTED;
          x = (int)l;
          _LastError = x;
          return x;
        }

        // Same frame as the TCP path, built and sent through the cTcpInt transport instead.
        byte[] Send = new byte[1000];
        Send[0] = (byte)'P';    
        Send[1] = (byte)'A';    
        Send[2] = (byte)'W'; 
        unsafe  
         { fixed(byte* ptr = &Send[3])       
            x = HT_DeviceLib_BuildDisplayStructForInstrument(DevIdx, ptr);
         } 
        if (x > 0)
         {
          long l = cTcpInt.SendAndWaitOnAnswer((ushort)DevIdx, ref Send, x + 3, 5000);

          // A zero or negative answer length falls to the else branch below and becomes the
          // no-instrument-answer error.
          if (l > 0)  // at least 2 bytes received anwser
           {
            byte[] Receive = new byte[l + 1];

            cTcpInt.GetReceiveBuffer((ushort)DevIdx, ref Receive, (short)l);

            // As on the TCP path, a nonzero second answer byte is treated as a failed write.
            if (Receive[1] != 0) { ulong j = HTC_ERR_NO_INSTRUMENT_ANSWER; x = (int)j; }
            else x = 0;
           }
          else
          { ulong j = HTC_ERR_NO_INSTRUMENT_ANSWER; x = (int)j; }
         } 
     } 
    else x = HT_DeviceLib_WriteDisplayParameter(DevIdx);

    // Every path that gets this far records its result, including the native-library path used for
    // other interface types.
    _LastError = x;
    return x;
   }

 // update device display (2390 only, RS232 only; is in WriteDisplayParameter included)

  public int RefreshDisplay(short DevIdx)  // index of channel in device list

   { int x;
     // No license check here, unlike the whole-block read and write methods.
     if(DevIdx >= _DeviceCounter) 
      { ulong j = HTC_ERR_NO_VALID_INDEX;
        x = (int)j; 
        _LastError = x;
       return x;
      }

     // The TCP and TCPint branches call the same native function as the fallback below but return
     // without updating _LastError; only the fallback records its result.
     if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)  
      {
        x = HT_DeviceLib_RefreshDisplay(DevIdx);
        return x;
      } 
     else
     if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)    // 02/03/2019 For DorneVex 
      {
        x = HT_DeviceLib_RefreshDisplay(DevIdx);
        return x;
      }
      
     x = HT_DeviceLib_RefreshDisplay(DevIdx);


     _LastError = x;
     return x;
   }

 // Channel display
   
  public int GetDisplayChannels(short DevIdx, ref ulong ChnMask) // get display channels
    { int x; 
      // A one-element array gives the native call a pinned place to write the 64-bit mask through
      // a pointer.
      ulong[] Chn = new ulong[1];

      if(DevIdx >= _DeviceCounter)
       { ulong j = HTC_ERR_NO_VALID_INDEX;
         x = (int)j; 
         _LastError = x;
         return x;
       }

     unsafe  
       { fixed(ulong* ptr = Chn)       
            x = HT_DeviceLib_GetDisplayChannels(DevIdx, ptr);
       } 
 
      // The mask is copied out whatever the native call returned, so on failure ChnMask holds
      // whatever the native call left in the buffer, which starts as 0.
      ChnMask = Chn[0];

      return x;
     }
//
   
   public int SetDisplayChannels(short DevIdx, ulong ChnMask) // set display channels
     { int x;
       if(DevIdx >= _DeviceCounter) 
        { ulong j = HTC_ERR_NO_VALID_INDEX;
          x = (int)j; 
          _LastError = x;
          return x;
         }

        // The mask is passed unchanged; each set bit selects one channel, bit 0 being the first.
        x = HT_DeviceLib_SetDisplayChannels(DevIdx, ChnMask);

       return x;
      }

 // X channel

   public int GetDisplayXChannel(short DevIdx) // get x channel index
     { int x; 
       if(DevIdx >= _DeviceCounter) 
        { ulong j = HTC_ERR_NO_VALID_INDEX;
          x = (int)j; 
          _LastError = x;
          return x;
        }

        // The result doubles as the channel index and as an error code;
        // FillDisplayStructWithParameter treats negatives as errors and stores the rest as a byte.
        x = HT_DeviceLib_GetDisplayXChannel(DevIdx);

       return x;
      }
//
     public int SetDisplayXChannel(short DevIdx, short ChnIdx) // set x channel index
      { int x; 
        if(DevIdx >= _DeviceCounter) 
         { ulong j = HTC_ERR_NO_VALID_INDEX;
           x = (int)j; 
           _LastError = x;
           return x;
         }

         // ChnIdx is not checked here and is handed to the library as given.
         x = HT_DeviceLib_SetDisplayXChannel(DevIdx, ChnIdx);

        return x;
       }


   // Display Mode   

     public int GetDisplayPanelsPerPage(short DevIdx) // get display panels per page
      { int x;
        if(DevIdx >= _DeviceCounter) 
         { ulong j = HTC_ERR_NO_VALID_INDEX;
           x = (int)j; 
           _LastError = x;
           return x;
         }

         // Result is used by FillDisplayStructWithParameter as the NumberDisplays value.
         x = HT_DeviceLib_GetDisplayPanelsPerPage(DevIdx);
      
        return x;
       }
 
     public int SetDisplayPanelsPerPage(short DevIdx, short Number) // set display panels per page
       { int x;
         if(DevIdx >= _DeviceCounter) 
          { ulong j = HTC_ERR_NO_VALID_INDEX;
            x = (int)j; 
            _LastError = x;
            return x;
          }

          // Number is passed as given; no range check is made in this wrapper.
          x = HT_DeviceLib_SetDisplayPanelsPerPage(DevIdx, Number);

         return x;
        }

     public int GetDisplayListElementsPerPage(short DevIdx) // get display list elements per page
      { int x;
        if(DevIdx >= _DeviceCounter) 
         { ulong j = HTC_ERR_NO_VALID_INDEX;
           x = (int)j; 
           _LastError = x;
           return x;
         }

         // A negative result here is tolerated by FillDisplayStructWithParameter, which then keeps
         // the old list-element count.
         x = HT_DeviceLib_GetDisplayListElementsPerPage(DevIdx);

        return x;
       }
 
     public int SetDisplayListElementsPerPage(short DevIdx, short Number) // set display list elements per page
       { int x;
         if(DevIdx >= _DeviceCounter) 
          { ulong j = HTC_ERR_NO_VALID_INDEX;
            x = (int)j; 
            _LastError = x;
            return x;
          }

          // Like the other setters, the result is returned but not stored in _LastError.
          x = HT_DeviceLib_SetDisplayListElementsPerPage(DevIdx, Number);

         return x;
        }

 // Rate

     public int GetDisplayRate(short DevIdx) // get rate of update
       { int x;
         if(DevIdx >= _DeviceCounter) 
          { ulong j = HTC_ERR_NO_VALID_INDEX;
            x = (int)j; 
            _LastError = x;
            return x;
          }

          // Returned value becomes Display.Rate after a sign check in the fill method.
          x = HT_DeviceLib_GetDisplayRate(DevIdx);

         return x;
        }
//
      public int SetDisplayRate(short DevIdx, short Rate) // set rate of update
        { int x;
          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
           }

           // Rate is passed through as given; this wrapper applies no range check.
           x = HT_DeviceLib_SetDisplayRate(DevIdx, Rate);

          return x;
         }

   // Contrast 

     public int GetDisplayContrast(short DevIdx) // get display contrast
       { int x;
         if(DevIdx >= _DeviceCounter) 
          { ulong j = HTC_ERR_NO_VALID_INDEX;
            x = (int)j; 
            _LastError = x;
            return x;
          }

          // FillDisplayStructWithParameter keeps only the low byte of a non-negative result.
          x = HT_DeviceLib_GetDisplayContrast(DevIdx);

         return x;
       }
//
     public int SetDisplayContrast(short DevIdx, short Contrast) // set display contrast
       { int x;
         if(DevIdx >= _DeviceCounter) 
          { ulong j = HTC_ERR_NO_VALID_INDEX;
            x = (int)j; 
            _LastError = x;
            return x;
          }

          // Contrast is passed through as given; this wrapper applies no range check.
          x = HT_DeviceLib_SetDisplayContrast(DevIdx, Contrast);

         return x;
        }

  // presentation

      public int GetDisplayPresentation(short DevIdx) // get display presentation
        { int x;

          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
           }

           // The presentation value is stored unchanged as Display.Mode in the fill method.
           x = HT_DeviceLib_GetDisplayPresentation(DevIdx);

          return x;
       }
//
      public int SetDisplayPresentation(short DevIdx, short Mode) // set display presentation
        { int x;
          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
           }

           // Mode is forwarded as given; this wrapper makes no range check.
           x = HT_DeviceLib_SetDisplayPresentation(DevIdx, Mode);

          return x;
         }

  // Display Scaling

      public float[] GetDisplayScaling(short DevIdx, short ChnIdx) // get display scale
        { float[] Scal = new float[2];
          // The array starts as {0, 0}; because the method returns values rather than a code,
          // callers can only see a failure through _LastError.
          int x;

          // For an out-of-range index the unfilled {0, 0} array is returned.
          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return Scal;
           }


          unsafe  
           { fixed(float* ptr = Scal)       
               x = HT_DeviceLib_GetDisplayScaling(DevIdx, ChnIdx, ptr);
           } 

          // The native result is stored even on success, so _LastError is reset by a good read.
          _LastError = x;
          return Scal;
       }
//
      public int SetDisplayScaling(short DevIdx, short ChnIdx, ref float[] Scal) // set display scale
        { float[] S = new float[2];
          int x;

          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
           }

          // A range whose minimum equals its maximum has zero width, for example {5, 5}, and is
          // refused before reaching the library; reading Scal[1] also means an array shorter than
          // two elements throws here.
          if (Scal[0] == Scal[1]) 
           { ulong j = HTC_ERR_WRONG_SCALE_RANGE;
             x = (int)j; 
             _LastError = x;
             return x;
           }

          // The caller's array is pinned and handed to the library directly; no copy is made, and
          // the local array S is not used.
          unsafe  
           { fixed(float* ptr = Scal)       
               x = HT_DeviceLib_SetDisplayScaling(DevIdx, ChnIdx, ptr);
           } 
          _LastError = x;
          return x;
         }

   // Display Format

      public int IfDisplayUsesSymbols(short DevIdx) // flag if symbols used
         { int x;
           if(DevIdx >= _DeviceCounter) 
            { ulong j = HTC_ERR_NO_VALID_INDEX;
              x = (int)j; 
              _LastError = x;
              return x;
            }

           // A result of 1 means symbols are in use; FillDisplayStructWithParameter maps every
           // other value to false.
           x = HT_DeviceLib_IfDisplayUsesSymbols(DevIdx);

          return x;
          }
//
      public int SetDisplayUseSymbols(short DevIdx, short Flag) // flag if symbols used
        { int x;
          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
            }

          // Flag is handed to the library as given, without conversion to 0 or 1.
          x = HT_DeviceLib_SetDisplayUseSymbols(DevIdx, Flag);

         return x;
          }
 
      public int IfDisplayUsesColors(short DevIdx) // flag if colors used
        { int x;
          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
            }

           // As with symbols, only 1 counts as colors in use when the fill method reads this.
           x = HT_DeviceLib_IfDisplayUsesColors(DevIdx);

         return x;
         }
//
      public int SetDisplayUseColors(short DevIdx, short Flag) // flag if colors used
        { int x;
          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
            }

           // Flag is handed to the library as given, without conversion.
           x = HT_DeviceLib_SetDisplayUseColors(DevIdx, Flag);

         return x;
         }


      public int GetDisplayChannelSymbol(short DevIdx, short ChnIdx) // channel symbol
         { int x;

           if(DevIdx >= _DeviceCounter) 
            { ulong j = HTC_ERR_NO_VALID_INDEX;
              x = (int)j; 
              _LastError = x;
              return x;
            }

          // FillDisplayStructWithParameter stores the low byte of a non-negative result per device
          // and channel.
          x = HT_DeviceLib_GetDisplayChannelSymbol(DevIdx, ChnIdx);

         return x;
         }
//
      public int SetDisplayChannelSymbol(short DevIdx, short ChnIdx, short Symbol) // channel symbol
         { int x;

           if(DevIdx >= _DeviceCounter) 
            { ulong j = HTC_ERR_NO_VALID_INDEX;
              x = (int)j; 
              _LastError = x;
              return x;
            }

          // Symbol is passed as given; ChnIdx is not checked against the 64 channel slots.
          x = HT_DeviceLib_SetDisplayChannelSymbol(DevIdx, ChnIdx, Symbol);

         return x;
         }

      public int GetDisplayChannelColor(short DevIdx, short ChnIdx) // get channel color
         { int x;
           if(DevIdx >= _DeviceCounter) 
            { ulong j = HTC_ERR_NO_VALID_INDEX;
              x = (int)j; 
              _LastError = x;
              return x;
            }

          // A negative result aborts FillDisplayStructWithParameter at this channel.
          x = HT_DeviceLib_GetDisplayChannelColor(DevIdx, ChnIdx);

         return x;
         }

      public int SetDisplayChannelColor(short DevIdx, short ChnIdx, short Color) // set channel color
         { int x;
           if(DevIdx >= _DeviceCounter) 
            { ulong j = HTC_ERR_NO_VALID_INDEX;
              x = (int)j; 
              _LastError = x;
              return x;
            }

           // Color is forwarded as given; ChnIdx is not checked.
           x = HT_DeviceLib_SetDisplayChannelColor(DevIdx, ChnIdx, Color);

         return x;
         }

     public int GetDisplayPositionMode(short DevIdx) // get PositionMode
        { int x;
          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
           }

            // Unlike channel positions, the position mode is not copied into DISPLAY_PAR by the
            // fill method.
            x = HT_DeviceLib_GetDisplayPositionMode(DevIdx);

         return x;
         }
//
     public int SetDisplayPositionMode(short DevIdx, short Mode) // set PositionMode
       { int x;
         if(DevIdx >= _DeviceCounter) 
          { ulong j = HTC_ERR_NO_VALID_INDEX;
            x = (int)j; 
            _LastError = x;
            return x;
          }

         // Mode is handed to the library as given.
         x = HT_DeviceLib_SetDisplayPositionMode(DevIdx, Mode);

         return x;
         }

    public int GetDisplayChannelPosition(short DevIdx, short ChnIdx) // channel position
        { int x;

          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
           }

         // Stored by the fill method as a byte in ChannelPosition after the sign check.
         x = HT_DeviceLib_GetDisplayChannelPosition(DevIdx, ChnIdx);

        return x;
        }
//
      public int SetDisplayChannelPosition(short DevIdx, short ChnIdx, short Position) // channel position
        { int x;

          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
           }

         // Position is passed as given; ChnIdx is not range checked.
         x = HT_DeviceLib_SetDisplayChannelPosition(DevIdx, ChnIdx, Position);

        return x;
        }

   // Screen orientation
     public int GetDisplayRotation(short DevIdx) // flag if display has to rotate
         { int x;
           if(DevIdx >= _DeviceCounter) 
            { ulong j = HTC_ERR_NO_VALID_INDEX;
              x = (int)j; 
              _LastError = x;
              return x;
            }

           // Rotation is read on demand only and is not part of the fill method's copy.
           x = HT_DeviceLib_GetDisplayRotation(DevIdx);

         return x;
         }

      public int SetDisplayRotation(short DevIdx, short Flag) // flag if display has to rotate
        { int x;
          if(DevIdx >= _DeviceCounter) 
           { ulong j = HTC_ERR_NO_VALID_INDEX;
             x = (int)j; 
             _LastError = x;
             return x;
           }

          // Flag is forwarded to the library as given.
          x = HT_DeviceLib_SetDisplayRotation(DevIdx, Flag);

         return x;
         }

//
//
// Memory
//

// channel functions

 // Check if supports individual sampling rates
   public int IfMemorySupportIndRaten(short DevIdx) // Check if supports individual measurement rates
    { int x;
      if(DevIdx >= _DeviceCounter) 
       { ulong j = HTC_ERR_NO_VALID_INDEX;
         x = (int)j; 
         _LastError = x;
         return x;
       }

       // The result is returned but not stored in _LastError.
       x = HT_DeviceLib_IfMemorySupportIndRaten(DevIdx);

      return x;
     }

   public int GetMemorySupportedNumberIndRaten(short DevIdx) // read supported number of individual sample rates
     { int x;
       if(DevIdx >= _DeviceCounter) 
        { ulong j = HTC_ERR_NO_VALID_INDEX;
          x = (int)j; 
          _LastError = x;
          return x;
        }

        // The count is returned directly; a negative value is an error.
        x = HT_DeviceLib_GetMemorySupportedNumberIndRaten(DevIdx);

       return x;
      }

 // Pretrigger
      public short[] GetMemorySupportedPretrigger(short DevIdx) // get supported pretrigger setting
        { int x;

          // The library fills a 20-entry buffer; the list ends at the first zero after entry 0,
          // and the empty array below is what callers get on error.
          short[] Pre = new short[20];
          short[] PreS = new short[0];

         unsafe  
           { fixed(short* ptr = Pre)       
               x = HT_DeviceLib_GetMemorySupportedPretrigger(DevIdx, ptr);
           } 

         // Counting starts at 1 so entry 0 is always kept even when it is zero: a buffer {0, 5,
         // 10, 0, ...} yields {0, 5, 10}.
         if(x >= 0)
          { int n = 1;
            while(Pre[n] != 0) n++;

            PreS = new short[n];
            for(int i=0;i < n;i++) PreS[i] = Pre[i];
           }

        // The native result is recorded whether or not the list was built.
        _LastError = x;
 
       return PreS;
      }

   // number of triggers
      public int GetMemorySupportedNumberTrigger(short DevIdx) // read supported number of sequential triggers
        { int x;
         if(DevIdx >= _DeviceCounter) 
          { ulong j = HTC_ERR_NO_VALID_INDEX;
            x = (int)j; 
            _LastError = x;
            return x;
          }

         // The count is returned directly; negative values are errors.
         x = HT_DeviceLib_GetMemorySupportedNumberTrigger(DevIdx);

       return x;
       }

  // trigger mode
      public short[] GetMemorySupportedTriggerMode(short DevIdx) // read supported trigger modes
       { int x;

         // Same 20-entry buffer and zero-terminated trimming as the pretrigger list.
         short[] trm = new short[20];
         short[] trmS = new short[0];

          unsafe  
           { fixed(short* ptr = trm)       
               x = HT_DeviceLib_GetMemorySupportedTriggerMode(DevIdx, ptr);
           } 

         // Entry 0 is kept unconditionally; scanning for the terminating zero starts at entry 1.
         if(x >= 0)
          { int n = 1;
            while(trm[n] != 0) n++;

            trmS = new short[n];
            for(int i=0;i < n;i++) trmS[i] = trm[i];
           }

        _LastError = x;

       return trmS;
      }

   // Trigger condition
      public short[] GetMemorySupportedTriggerCondition(short DevIdx) // read supported Trigger conditions
        { int x;

          // Supported trigger conditions use the same buffer and trimming scheme.
          short[] Tr = new short[20];
          short[] TrS = new short[0];

         unsafe  
           { fixed(short* ptr = Tr)       
               x = HT_DeviceLib_GetMemorySupportedTriggerCondition(DevIdx,  ptr);
           } 

         // Entries 0 up to, but not including, the first zero from entry 1 on are copied out.
         if(x >= 0)
          { int n = 1;
            while(Tr[n] != 0) n++;

            TrS = new short[n];
            for(int i=0;i < n;i++) TrS[i] = Tr[i];
           }

        _LastError = x;
        return TrS;
      }

   // Trigger Link
      public short[] GetMemorySupportedTriggerLink(short DevIdx) // read supported TriggerLink
       { int x;

          // Supported trigger links use the same buffer and trimming scheme.
          short[] Tr = new short[20];
          short[] TrS = new short[0];

         unsafe  
           { fixed(short* ptr = Tr)       
               x = HT_DeviceLib_GetMemorySupportedTriggerLink(DevIdx,  ptr);
           } 

         // On a negative library result the empty array is returned and the error is kept in
         // _LastError.
         if(x >= 0)
          { int n = 1;
            while(Tr[n] != 0) n++;

            TrS = new short[n];
            for(int i=0;i < n;i++) TrS[i] = Tr[i];
           }

        _LastError = x;
        return TrS;
      }

 // Scan rate

      public int GetMemoryScanrateMinimum(short DevIdx) // read minimum scanrate
        { int x;
         if(DevIdx >= _DeviceCounter) 
          { ulong j = HTC_ERR_NO_VALID_INDEX;
            x = (int)j; 
            _LastError = x;
            return x;
          }

         // The minimum scan rate is returned as an int; a negative value is an error.
         x = HT_DeviceLib_GetMemoryScanrateMinimum(DevIdx);

       return x;
       }

 // Memory modes
       public short[] GetMemorySupportedMode(short DevIdx) // read supported memory modes
        { int x;

          // Supported memory modes use the same 20-entry, zero-terminated scheme.
          short[] Md = new short[20];
          short[] MdS = new short[0];

         unsafe  
           { fixed(short* ptr = Md)       
               x = HT_DeviceLib_GetMemorySupportedMode(DevIdx,  ptr);
           } 

         // For example {2, 0, ...} trims to the single entry {2}.
         if(x >= 0)
          { int n = 1;
            while(Md[n] != 0) n++;

            MdS = new short[n];
            for(int i=0;i < n;i++) MdS[i] = Md[i];
           }

        _LastError = x;
        return MdS;
      }

 // Check if supports memory cycle delay
    public int IfMemorySupportCycleDelay(short DevIdx) // Check if supports memory cycle delay
      { int x;
        if(DevIdx >= _DeviceCounter) 
         { ulong j = HTC_ERR_NO_VALID_INDEX;
           x = (int)j; 
           _LastError = x;
           return x;
         }

        // Unlike the display flag getters, this result is also stored in _LastError even when it
        // is a positive answer.
        x = HT_DeviceLib_IfMemorySupportCycleDelay(DevIdx);

       _LastError = x;
       return x;
      }

//
// List of possible scan rates
//
    public int IfMemorySupportScanRateList(short DevIdx)  // Check if has list of supported scan rate
      { int x;
        if(DevIdx >= _DeviceCounter) 
         { ulong j = HTC_ERR_NO_VALID_INDEX;
           x = (int)j; 
           _LastError = x;
           return x;
         }

        // The answer is stored in _LastError whether it is a flag or an error.
        x = HT_DeviceLib_IfMemorySupportScanRateList(DevIdx);

       _LastError = x;
       return x;
      }

   public uint[] GetMemorySupportedScanRates(short DevIdx)   // get list of supported scan rates
    {  int x;
       // Scan rates are unsigned and come back in a 30-entry buffer; the empty array below is
       // returned on error.
       uint[] Tmp = new uint[30];
       uint[] MTp = new uint[00];

       unsafe  
        { fixed(uint* ptr = Tmp)       
            x = HT_DeviceLib_GetMemorySupportedScanRates(DevIdx, ptr);
        } 
    
       // Trimming stops at the first zero from entry 1: {100, 10, 1, 0, ...} becomes {100, 10, 1}.
       if(x >= 0)
       { int i=1;
         while(Tmp[i] > 0) i++;
         MTp = new uint[i];
         for(int j=0;j < i;j++) MTp[j] = Tmp[j];

         }
  
        _LastError = x;
       return MTp;
    }

//
// List of possible times
//
    public int IfMemorySupportTimeList(short DevIdx)  // Check if has list of supported memory time
      { int x;
        if(DevIdx >= _DeviceCounter) 
         { ulong j = HTC_ERR_NO_VALID_INDEX;
           x = (int)j; 
           _LastError = x;
           return x;
         }

        // The answer is stored in _LastError whether it is a flag or an error.
        x = HT_DeviceLib_IfMemorySupportTimeList(DevIdx);

       _LastError = x;
       return x;
      }

   public uint[] GetMemorySupportedTimes(short DevIdx)   // get list of supported time settings
    {  int x;
       // Memory times use the same 30-entry, zero-terminated unsigned buffer as the scan rates.
       uint[] Tmp = new uint[30];
       uint[] MTp = new uint[00];

       unsafe  
        { fixed(uint* ptr = Tmp)       
            x = HT_DeviceLib_GetMemorySupportedTimes(DevIdx, ptr);
        } 
    
       // Entry 0 is kept even if zero; later entries are copied up to the first zero.
       if(x >= 0)
       { int i=1;
         while(Tmp[i] > 0) i++;
         MTp = new uint[i];
         for(int j=0;j < i;j++) MTp[j] = Tmp[j];
       }

       _LastError = x;
       return MTp;
    }

//
// List of possible rate factors
//
    public int IfMemorySupportIndRateFactorList(short DevIdx)  // Check if has list of supported rate factor
      { int x;
        if(DevIdx >= _DeviceCounter) 
         { ulong j = HTC_ERR_NO_VALID_INDEX;
           x = (int)j; 
           _LastError = x;
           return x;
         }

        // The answer is stored in _LastError whether it is a flag or an error.
        x = HT_DeviceLib_IfMemorySupportIndRateFactorList(DevIdx);

       _LastError = x;
       return x;
      }

   public uint[] GetMemorySupportedIndRateFactors(short DevIdx)   // get list of supported rate factors
    {  int x;
       // Rate factors use the same 30-entry, zero-terminated unsigned buffer.
       uint[] Tmp = new uint[30];
       uint[] MTp = new uint[00];

       unsafe  
        { fixed(uint* ptr = Tmp)       
            x = HT_DeviceLib_GetMemorySupportedIndRateFactors(DevIdx, ptr);
        } 
    
       // Only on a non-negative result is the list built; otherwise the empty array is returned.
       if(x >= 0)
       { int i=1;
         while(Tmp[i] > 0) i++;
         MTp = new uint[i];
         for(int j=0;j < i;j++) MTp[j] = Tmp[j];
         }
  
       _LastError = x;
       return MTp;
    }

//
// Reset Memory Parameter structure
//    

   public int ResetMemoryStruct(short DevIdx, ref MEMORY_PAR Mem) // reset parameter structure
     { int x = 0;
       // This check accepts indexes 0 to 5 regardless of how many devices are connected, and
       // nothing is read from the instrument; only the structure is set.
       if(DevIdx >= 6) 
        { ulong j = HTC_ERR_NO_VALID_INDEX;
          x = (int)j; 
          _LastError = x;
          return x;
        }


       // Bit 0 and bit 1 of the mask select the first two channels.
       Mem.ChannelBits[DevIdx] = 0x0003; // first and second channels are active
       Mem.ChannelBitsSlowRate[DevIdx]= 0x0000; // first and second channels are not slow rate
       // Every one of the 64 channel slots for this device gets factor 1.
       for(int i=0; i < 64; i++) Mem.ChannelFactorRate2[DevIdx,i] = 1;
       Mem.FactorRate2[DevIdx] = 10;  // one 2 sec. value for 20 fast values

       Mem.MemoryTimeSec = 10;   // 10 sec memory time
       Mem.Mode = 0;            // Step aleays on
       Mem.Pretrigger = 0;      // No pretrigger
       // The scan rate is counted in steps of 100 µs, so 100 steps give the 10 ms noted.
       Mem.ScanRate100µs = 100;  // 10 ms
       Mem.TriggerLink = 0;     // or - combination

       // Resets six trigger slots; slot i is tied to channel index i.
       for(int i=0; i < 6; i++)  // clear trigger settings
       { Mem.TriggerMode[i] = 0;  // controlled by trigger time
         Mem.TriggerChannel[i] = (short)i; // channel 1
         Mem.TriggerCondition[i] = 0; // lower than
         // The current time is formatted as dd.MM.yyyy HH:mm, the same form that
         // FillMemoryStructWithParameter builds, so both strings suit TimeToSecCounter.
         DateTime dv = DateTime.Now;
         string s = dv.Day.ToString("00") + "." +
                    dv.Month.ToString("00") + "."+
                    dv.Year.ToString();
         s += " " + dv.Hour.ToString("00") + ":" + dv.Minute.ToString("00");  
         Mem.TriggerTime[i] = TimeToSecCounter(s);  // immediately trigger
         // Trigger thresholds become 100, 200, ... up to 600 for slots 0 to 5.
         Mem.TriggerValue[i] = 100 + i*100;
        }
       return x;
     }

//
// read memory parameter
//

   public int ReadMemoryParameter(short DevIdx) // overloaded read parameter from instrument
     { int x;

      // Index is checked before the license, in the same order as the write methods.
      if(DevIdx >= _DeviceCounter) 
       { ulong j = HTC_ERR_NO_VALID_INDEX;
         x = (int)j; 
         _LastError = x;
         return x;
       }

      if(_LicenseFlag == false) 
       { ulong j = HTC_ERR_NO_LICENSE;
         x = (int)j; 
         _LastError = x;
         return x;
       }


       // The transport result is narrowed to int so all three paths return the same error
       // convention.
       if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
         x = (int)cTcp.ReadMemoryParameter(DevIdx);
       else
       if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)  // 02/03/2019 for DorneVex 
         x = (int)cTcpInt.ReadMemoryParameter(DevIdx); 
       else
        x = HT_DeviceLib_ReadMemoryParameter(DevIdx);

      _LastError = x;
      return x;
     }

   /// <summary>
   /// This overload makes no index check of its own; the inner overload reports an out-of-range
   /// index.
   /// </summary>
   public int ReadMemoryParameter(short DevIdx, ref MEMORY_PAR Mem) // read parameter from instrument and return structure
     { int x;

      if(_LicenseFlag == false) 
       { ulong j = HTC_ERR_NO_LICENSE;
         x = (int)j; 
         _LastError = x;
         return x;
       }

      // Only a result of exactly 0 leads to copying into the structure; the copy's own result is
      // dropped.
      x = ReadMemoryParameter(DevIdx);
      if(x == 0) FillMemoryStructWithParameter(DevIdx, ref Mem);

      return x;
     }

    public int FillMemoryStructWithParameter(short DevIdx, ref MEMORY_PAR Mem) // reset parameter structure
             
      { int x; 
        string s;

       
        // Reads each channel's rate-2 factor for all 64 slots, stored as ushort; the first
        // negative result stops the fill.
        for(short i=0; i < 64; i++) // read rate 2 factors ss special scan rates useful for temperature if V*I line supply used  
             { x = GetMemoryChannelIndRateFactor(DevIdx, i);
               if(x < 0) return x;
               Mem.ChannelFactorRate2[DevIdx,i] = (ushort)x;
             }

       // These two results are not checked; the masks are written straight into the structure's
       // array elements through ref.
       GetMemoryChannels(DevIdx, ref Mem.ChannelBits[DevIdx]);
       GetMemoryChannelsRate2(DevIdx, ref Mem.ChannelBitsSlowRate[DevIdx]);

        // The scalar settings that follow each abort the fill on a negative result, leaving fields
        // already copied in place.
        x = GetMemoryScanRate2Factor(DevIdx);
       if(x < 0) return x;
       Mem.FactorRate2[DevIdx] = (ushort)x;

       x = GetMemoryScanRate(DevIdx);
       if(x < 0) return x;
       Mem.ScanRate100µs = (uint)x;

       x = GetMemoryTime(DevIdx);
       if(x < 0) return x;
       Mem.MemoryTimeSec = (uint)x;

       x = GetMemoryPretrigger(DevIdx);
       if(x < 0) return x;
       Mem.Pretrigger = (ushort)x;

       x = GetMemoryTriggerLink(DevIdx);
       if(x < 0) return x;
       Mem.TriggerLink = (short)x;

       // Only trigger slots 0 to 3 are read here; slots 4 and 5 keep whatever the structure held.
       for(short i=0; i < 4; i++)
        { x = GetMemoryTriggerMode(DevIdx, i);
          if(x < 0) return x;
          Mem.TriggerMode[i] = (byte)x;

          x = GetMemoryTriggerCondition(DevIdx, i);
          if(x < 0) return x;
          Mem.TriggerCondition[i] = (byte)x;

          x = GetMemoryTriggerChannel(DevIdx, i);
          if(x < 0) return x;
          Mem.TriggerChannel[i] = (short)x;

          // The trigger value has no error check and is stored as returned.
          Mem.TriggerValue[i] = GetMemoryTriggerValue(DevIdx, i);

          // The date parts are joined as dd.MM.yyyy HH:mm, the same form ResetMemoryStruct builds,
          // so TimeToSecCounter gets a consistent string; a day of 5 becomes "05".
          ushort Day = 0, Mon = 0, Year = 0, Hour = 0, Min = 0;
          x = GetMemoryTriggerTime(DevIdx, i, ref Day, ref Mon, ref Year, ref Hour, ref Min);
          if(x < 0) return x;
          s = Day.ToString("00") + "." +
              Mon.ToString("00") + "."+
              Year.ToString();
          s += " " + Hour.ToString("00") + ":" + Min.ToString("00");  
          Mem.TriggerTime[i] = TimeToSecCounter(s);

        }

       // Returns the last trigger-time result, which is non-negative here but not necessarily 0.
       return x;
    }

//
// write memory parameter into instrument
//
   public int WriteMemoryParameter(short DevIdx) // write Memory parameter to instrument

     { int x;

       // Index is checked before the license, matching ReadMemoryParameter.
       if(DevIdx >= _DeviceCounter) 
        { ulong j = HTC_ERR_NO_VALID_INDEX;
          x = (int)j; 
          _LastError = x;
          return x;
        }

      if(_LicenseFlag == false) 
       { ulong j = HTC_ERR_NO_LICENSE;
         x = (int)j; 
         _LastError = x;
         return x;
       }


     // The transport chosen must match the one used to read, since each keeps its own state per
     // device index.
     if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
         x = (int)cTcp.WriteMemoryParameter(DevIdx);
     else
     if(_InterfaceType == HTCL_TYP_INTERFACE.TCPint)  // 02/03/2019 for DorneVex 
         x = (int)cTcpInt.WriteMemoryParameter(DevIdx); 
     else
       x = HT_DeviceLib_WriteMemoryParameter(DevIdx);

      // Every path records its result in _LastError.
      _LastError = x;
      return x;
     }


   public int GetMemoryMaxChannels(short DevIdx)
     { int x;
       ulong d;
       // An index at or beyond _DeviceCounter is reported as an invalid index.
       if(DevIdx >= _DeviceCounter) {
                                  d = HTC_ERR_NO_VALID_INDEX;
                                  x = (int)d;
                                 }
        else if(_Device.Length > DevIdx)
         { if(_Device[DevIdx].kzValid == 1)
            { x  = HT_DeviceLib_GetMaxChannels(DevIdx);

              // More than 24 channels is cut to 24 unless the device is type 20592 with version at
              // least 34, except that version 34 with letter 0 is still cut; for example type
              // 20592, version 35 reporting 32 keeps 32, while version 34 letter 0 gets 24.
              if ((x > 24) && (!((_Device[DevIdx].Type == 20592) && (_Device[DevIdx].VersionsNo >= 34)) || 
                  ((34 == _Device[DevIdx].VersionsNo) && (_Device[DevIdx].VersionsLetter == 0)))) x = 24;
             }
            else 
              { d = 0xE0000017;
                // A device slot not flagged valid gets the raw code 0xE0000017, which is negative
                // once cast to int.
                x = (int)d;
              }
          } 
       else
        { d = 0xE0000017;
          // The same code is used when the index lies beyond the _Device array.
          x = (int)d;
         } 

       // Unlike most getters here, the channel count is always stored in _LastError, whether valid
       // or an error.
       _LastError = x;
       return x;
      }

   public int GetMemoryChannels(short DevIdx, ref ulong ChnMask) // read channel selection
     { int x; 
       // A one-element array gives the native call a pinned place to write the 64-bit memory
       // channel mask.
       ulong[] Chn = new ulong[1];
       if(DevIdx >= _DeviceCounter) 
        { ulong j = HTC_ERR_NO_VALID_INDEX;
          x = (int)j; 
          _LastError = x;
          return x;
        }

      unsafe  
        { fixed(ulong* ptr = Chn)       
            x = HT_DeviceLib_GetMemoryChannels(DevIdx, ptr);
        } 
 
       // The mask is copied out whatever the native call returned; FillMemoryStructWithParameter
       // relies on this without checking the code.
       ChnMask = Chn[0];

       return x;
      }

   public int SetMemoryChannels(short DevIdx, ulong ChnMask) // set channel selection
     { int x;
       if(DevIdx >= _DeviceCounter) 
        { ulong j = HTC_ERR_NO_VALID_INDEX;
          x = (int)j; 
          _LastError = x;
          return x;
          }

        // Each set bit of ChnMask selects one channel for recording, bit 0 being the first; the
        // result is returned but not stored in _LastError.
        x = HT_DeviceLib_SetMemoryChannels(DevIdx, ChnMask);
 
       return x;
 
    }





 //-----------------------------------------------------------------------------
}
