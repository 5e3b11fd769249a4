/*
 * Decodes numeric device codes into fixed English labels, as one part of the partial class
 * CHTComLib. Each private static method takes one integer and returns its label from a fixed
 * table. Most use a switch, and one walks a bit mask and joins several names. The methods share no
 * state, call nothing else, and can be used in any order. Every method returns an empty string for
 * a value it does not map.
 */
using System;
using ElroVio;

///////////////////////////////////////////////////////////////////////////////////////////////////
//
// CHTComLib.TextsEN.cs
//
// Rev. 1.0.9.0
//
// Tasks   : Provides method for function string generation
//
///////////////////////////////////////////////////////////////////////////////////////////////////

public partial class CHTComLib
{
  ///////////////////////////////////////////////////////////////////////////////////////////////////
	// language specific enum decoding

	private static string FunctionBlockMaskToStringEN(UInt32 BlockMask)
  {
    // Array position i names bit i of the mask, so bit 0 is Channel and bit 4 is Project. With six
    // entries, only the low six bits are ever examined; higher bits are ignored. The sixth entry
    // is an empty string.
    string[] BlockNames = new string[] {"Channel", "Display", "Memory", "Device", "Project", ""};

    int Index = 0;
    string Response = "";
    
    // Each pass tests the lowest bit and then shifts the mask right, so bit i is tested on pass i.
    // Example: 0x0B (binary 1011) gives "Channel,Display,Device", and a mask of 0 gives "".
    for (Index = 0; Index < BlockNames.Length; Index++)
    {
      if ((BlockMask & 0x00000001) == 0x00000001)
      {
        // A comma is added only when a name is already present, so the result never starts with a
        // comma.
        if (Response.Length > 0) Response += ",";
        Response += BlockNames[Index];
      }
      // BlockMask is a value parameter, so shifting it here leaves the caller's value unchanged.
      BlockMask = BlockMask >> 1;
    }
    return Response;
  }
  
  //*************************************************************************************************
  
  private static string TriggerModeToStringEN (Int32 Source)
  {
    // The cases are not in numeric order: code 2 is MEMORY and code 5 is TIMER. Any code outside 0
    // to 5 falls through to the empty string below.
    switch (Source)
    {
      case 0 : return "NO";
      case 1 : return "CHANNEL";
      case 3 : return "KEY";
      case 4 : return "MANUAL";
      case 2 : return "MEMORY";
      case 5 : return "TIMER";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string ExternalPowerStateToStringEN(int State)
  {
    switch (State)
    {
      // These four levels return full sentences rather than the short upper-case tokens the other
      // decoders use.
      case 0 : return "No external power supply is connected";
      case 1 : return "External power supply with minimum power for instrument operation";
      case 2 : return "External power supply with minimum power for sensor power supply";
      case 3 : return "External power supply with maximum power for providing battery charging";
    }
    return "";
  }
  
  //*************************************************************************************************
  
  private static string CalcMethodToStringEN (Int32 Method)
  {
    switch (Method)
    {
      // Codes 0 to 30 are contiguous. Negative values or values of 31 and above return "".
      case 0  : return "UNDEFINED";
      case 1  : return "CALIB";
      case 2  : return "LINEARISATION";
      case 3  : return "Ch1-Ch2";
      case 4  : return "Ch3-Ch4";
      case 5  : return "Ch5-Ch6";
      case 6  : return "Ch7-Ch8";
      case 7  : return "AD1/dt";
      case 8  : return "FRQ1/dt";
      case 9  : return "POWER";
      case 10 : return "FORMULA";
      case 11 : return "CAN";
      case 12 : return "MULTIMETER";
      case 13 : return "CALC1/dt";
      case 14 : return "VISCOSITY";
      case 15 : return "FRQ1-FRQ2";
      case 16 : return "ADD";
      case 17 : return "SUB";
      case 18 : return "MUL";
      case 19 : return "DIV";
      case 20 : return "DIFF";
      case 21 : return "Ch1+Ch2";
      case 22 : return "Ch5+Ch6";
      case 23 : return "POWER dp";
      case 24 : return "Ch1-Ch3";
      case 25 : return "Ch1-Ch4";
      case 26 : return "Ch2-Ch3";
      case 27 : return "Ch4-Ch5";
      case 28 : return "FRQ2/dt";
      case 29 : return "Ch2+Ch3";
      case 30 : return "MULTIXTEND";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string CanFormatToStringEN (Int32 Format)
  {
    switch (Format)
    {
      // There is no case for 0, so format 0 decodes to an empty string, the same as an unknown
      // value.
      case 1 : return "TEXT";          
      case 2 : return "BINARY (BYTE)"; 
      case 3 : return "BINARY (BIT)";  
      case 4 : return "PDO";           
      case 5 : return "FLOAT";         
      case 6 : return "ORIGINAL";
      case 7 : return "CanOpen";           
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string CanFilterToStringEN (Int32 Type)
  {
    switch (Type)
    {
      // Code 0 means no filter. Code 3 combines the CMD and IDX filters of codes 1 and 2.
      case 0 : return "NO";
      case 1 : return "CMD";
      case 2 : return "IDX";
      case 3 : return "CMD+IDX";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string CanCalculationToStringEN (Int32 Type)
  {
    switch (Type)
    {
      // Only codes 0 to 2 are mapped; code 0 is the reference-list calculation.
      case 0 : return "REF.-LIST";
      case 1 : return "OFS./FACTOR";
      case 2 : return "RANGE";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string DioOutModeToStringEN (int Mode)
  {
    // The labels resemble those of the trigger-mode decoder, but here 0 reads INACTIVE, 2 reads
    // MEM-TRIG, and there is no code 5.
    switch (Mode)
    {
      case 0 : return "INACTIVE";
      case 1 : return "CHANNEL";
      case 2 : return "MEM-TRIG";
      case 3 : return "KEY";
      case 4 : return "MANUAL";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string TriggerConditionToStringEN (int Condition)
  {
    switch (Condition)
    {
      // GREATER and LOWER (0 and 1) are listed before the edge conditions RISING and FALLING (2
      // and 3).
      case 0 : return "GREATER";
      case 1 : return "LOWER";
      case 2 : return "RISING";
      case 3 : return "FALLING";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string AnalogOutStateToStringEN (int State)
  {
    switch (State)
    {
      // Only 0 and 1 are mapped; any other state returns "".
      case 0 : return "INACTIVE";
      case 1 : return "ACTIVE"; 
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string AnalogOutSourceToStringEN (int Source)
  {
    switch (Source)
    {
      // Code 0 selects a channel as source and code 1 the generator.
      case 0 : return "CHANNEL";
      case 1 : return "GENERATOR";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string AD_HW_FilterToStringEN (int Type)
  {
    switch (Type)
    {
      // NONE is code 99, not 0. Codes 0 to 3 select the filter types, so a hardware setting of 0
      // reads INDIVIDUAL.
      case 99 : return "NONE";
      case 0  : return "INDIVIDUAL";
      case 1  : return "DYNAMIC";
      case 2  : return "STANDARD";
      case 3  : return "DAMPED";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string AD_SW_FilterToStringEN (int Type)
  {
    switch (Type)
    {
      // Software filter codes begin at 1000, a separate range from the hardware codes. A hardware
      // code passed here returns "", and a software code passed to the hardware decoder also
      // returns "".
      case 1000 : return "DYNAMIC (50kHz)";
      case 1001 : return "STANDARD (5kHz)";
      case 1002 : return "DAMPED (50Hz)";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string PrinterControlToStringEN (int Type)
  {
    switch (Type)
    {
      // Codes 1 to 6 are mapped; there is no entry for 0.
      case 1 : return "9pin";
      case 2 : return "24pin";
      case 3 : return "EPSON color";
      case 4 : return "HP mono";
      case 5 : return "HP color";
      case 6 : return "CANON";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string PrinterTypeToStringEN (int Type)
  {
    switch (Type)
    {
      // The cases are ordered by label, not by number. Together they cover every code from 1 to
      // 10.
      case 1  : return "other printer";
      case 10 : return "Canon S450";
      case 4  : return "DPU_414";
      case 3  : return "EPSON LQ500";
      case 7  : return "HP 350C";
      case 8  : return "HP 890c";
      case 9  : return "HP 990Cxi";
      case 6  : return "HP LJ1100";
      case 2  : return "NEC P2x";
      case 5  : return "Stylus C880";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string PresentationToStringEN (int Type)
  {
    switch (Type)
    {
      // Codes 0 to 4 are mapped. The two graphic modes differ only in plotting against time or
      // against x.
      case 0 : return "TEXT";
      case 1 : return "GRAPHIC y=f(t)";
      case 2 : return "GRAPHIC y=f(x)";
      case 3 : return "PANELS";
      case 4 : return "LIST";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string ColorToStringEN (int Color)
  {
    switch (Color)
    {
      // Nine colors, codes 0 to 8. Code 9 and above return "".
      case 0 : return "BLACK";
      case 1 : return "BLUE";
      case 2 : return "GREEN";
      case 3 : return "CYAN";
      case 4 : return "RED";
      case 5 : return "MAGENTA";
      case 6 : return "BROWN";
      case 7 : return "GRAY";
      case 8 : return "YELLOW";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string SymbolToStringEN (int Symbol)
  {
    switch (Symbol)
    {
      // Code 0 means no symbol. The filled shapes 7 to 9 follow the outline shapes 1 to 6.
      case 0 : return "NO";
      case 1 : return "CROSS";
      case 2 : return "CIRCLE";
      case 3 : return "RECTANGLE";
      case 4 : return "RHOMBUS";
      case 5 : return "STAR";
      case 6 : return "TRIANGLE";
      case 7 : return "CIRCLE_FILLED";
      case 8 : return "RECTANGLE_FILLED";
      case 9 : return "RHOMBUS_FILLED";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string PositionModeToStringEN (int Mode)
  {
    switch (Mode)
    {
      // Only 0 (AUTO) and 1 (MANUAL) are mapped.
      case 0 : return "AUTO";
      case 1 : return "MANUAL";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string TriggerLinkToStringEN (int Link)
  {
    switch (Link)
    {
      // Code 0 means no link. Code 3 pairs a start trigger with a stop trigger, unlike the logical
      // AND and OR of codes 1 and 2.
      case 0 : return "NO";
      case 1 : return "AND";
      case 2 : return "OR";
      case 3 : return "START/STOP";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string MemoryModeToStringEN (int Mode)
  {
    switch (Mode)
    {
      // Codes 0 to 2 are mapped; the last one is the single-value mode.
      case 0 : return "STANDARD";
      case 1 : return "CYCLIC"; 
      case 2 : return "SINGLE VALUE";
    }
    return "";
  }

  //*************************************************************************************************
  
  private static string UpdateStateToStringEN (int State)
  {
    switch (State)
    {
      // States 0 to 15 are all mapped, but not in sequence order: 8 (verify) and 9 to 14 (further
      // transfers and waits) sit after 4 (finished) and 5 (reset).
      case 0  : return "INACTIVE";
      case 1  : return "TRANSFER FIRMWARE-FILE";
      case 2  : return "DELETE FLASH";
      case 3  : return "PROGRAM FLASH";
      case 4  : return "FINISHED";
      case 5  : return "RESET";
      case 6  : return "CANCELED BY USER";
      case 7  : return "CANCELED BY ERROR";
      case 8  : return "VERIFY FLASH";
      case 9  : return "TRANSFER PRELOAD-FILE";
      case 10 : return "TRANSFER MONITOR-FILE";
      case 11 : return "WAIT ON AUTORESET DEVICE";
      case 12 : return "TRANSFER ARM-CODE";
      // Code 13 has no statement of its own and falls through to 15, so both return the same
      // label. Code 14 is listed after them.
      case 13 :
      case 15 : return "WAIT_ON_DEVICE";
      case 14 : return "TRANSFER BOOTLOADER-FILE";
    }
    return "";
  }

  //*************************************************************************************************

  private static string PadTransferStateToStringEN (int State)
  {
    switch (State)
    {
      // Codes 0 to 8 are mapped. States 2 to 6 cover the test-procedure transfers, and state 7
      // covers the picture transfer before FINISHED.
      case 0 : return "INACTIVE";        
      case 1 : return "TRANSFER IS PREPARED";       
      case 2 : return "TRANSFER TESTPROCEDURE (PAD+PAM)";       
      case 3 : return "TRANSFER TESTPROCEDURE (IRQ1)";       
      case 4 : return "TRANSFER TESTPROCEDURE (IRQ2)";       
      case 5 : return "TRANSFER TESTPROCEDURE (IRQ3)";       
      case 6 : return "TRANSFER TESTPROCEDURE (IRQ4)";       
      case 7 : return "TRANSFER PICTURES (BMP)";       
      case 8 : return "FINISHED";       
    }
    return "";
  }
}
