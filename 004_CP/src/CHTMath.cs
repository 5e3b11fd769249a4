using System;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native formula engine. The constructor must run before any other call so that the
/// matching 32- or 64-bit binary is already loaded.
/// </summary>
public class CHTMath
{
    /// <summary>
    /// DllImport resolves this name. Because the constructor has already loaded the library from
    /// the runtimes path, that copy is the one used.
    /// </summary>
    const string HT_MATHLIB = "HT_MathLib.dll";
    /// <summary>
    /// The error codes sit above 0x7FFFFFFF. As the int returned by the methods, they show up as
    /// negative numbers, so compare them by casting to UInt32.
    /// </summary>
    const UInt32 HTMATH_SUCCESS = 0;
    const UInt32 HTMATH_DEFRECORD_SIZE = 0xe1000001;
    const UInt32 HTMATH_DEFRECORD_VARIABLE = 0xe1000002;
    const UInt32 HTMATH_DEFRECORD_EMPTY = 0xe1000003;
    const UInt32 HTMATH_GENERATE_FULL = 0xe1000020;
    const UInt32 HTMATH_GENERATE_INVALID_VARIABLE = 0xe1000021;
    const UInt32 HTMATH_GENERATE_UNKNOWN_VARIABLE = 0xe1000022;
    const UInt32 HTMATH_GENERATE_INVALID_FUNCTION = 0xe1000023;
    const UInt32 HTMATH_GENERATE_INVALID_OPERATOR = 0xe1000024;
    const UInt32 HTMATH_GENERATE_FORMULA_SIZE = 0xe1000025;
    const UInt32 HTMATH_GENERATE_FORMULA_EMPTY = 0xe1000026;
    const UInt32 HTMATH_GENERATE_BRACKETS = 0xe1000027;
    const UInt32 HTMATH_GENERATE_CONSTANTNUMBER = 0xe1000028;
    const UInt32 HTMATH_GENERATE_CONSTANT = 0xe1000029;
    const UInt32 HTMATH_GENERATE_INVALID_DXDT = 0xe1000030;
    const UInt32 HTMATH_CALC_INVALID_IDX = 0xe1000040;
    const UInt32 HTMATH_CALC_INVALID_FORMAT = 0xe1000041;

    [DllImport(HT_MATHLIB)]
    public static extern unsafe int HT_MathLib_DefineDataRecord(char* Variables);
    [DllImport(HT_MATHLIB)]
    public static extern unsafe int HT_MathLib_CheckFormulaSyntax(char *Formula);
    [DllImport(HT_MATHLIB)]
    public static extern unsafe int HT_MathLib_GenerateCalculation(char *Formula);
    [DllImport(HT_MATHLIB)]
    public static extern unsafe int HT_MathLib_DoCalculation(int CalcIndex, float* Values, Int16 NumberValues, float* Result);
    [DllImport(HT_MATHLIB)]
    public static extern int HT_MathLib_GetInvalidPosition();
    [DllImport(HT_MATHLIB)]
    public static extern int HT_MathLib_SetDebugMask(int mask);

// Konstruktor um die nativen Treiber zu laden
     public CHTMath()
    {     // Unterschiedliche x86 oder x64-Bibliotheken bereitstellen       
        String[] DLL_path_x64 = {"runtimes\\win-x64\\native\\HT_MathLib.dll"};
        String[] DLL_path_x86 = {"runtimes\\win-x86\\native\\HT_MathLib.dll"};
        // The bitness must match the process, because a 64-bit process cannot load a 32-bit
        // library or the other way round.
        String[] DLL_Path = System.Environment.Is64BitProcess ? DLL_path_x64 : DLL_path_x86;

        foreach (string path in DLL_Path)
        {
            IntPtr nativeLibrary = NativeLibraryTools.NativeLibraryTool.LoadLibrary(path);
            if (nativeLibrary == IntPtr.Zero)
            {
                // Failing here stops construction, so no later P/Invoke runs against a library
                // that is missing or has the wrong bitness.
                throw new FileLoadException(path);
            }
        }
    }

    public unsafe int DefineDataRecord(string Variables)
    /* Definition of the variables used in the calculations.
       Variables : string variable names e.g. "Q, T, v" or "TC1, TC2, Q;v"
       Return : HTMATH_SUCCESS, 
       0xe1000001 = HTMATH_DEFRECORD_SIZE : too many variables
       0xe1000002 = HTMATH_DEFRECORD_VARIABLE : empty variable name
       0xe1000003 = HTMATH_DEFRECORD_EMPTY : data record without variables */
    {
        int ret;
        // This 200-element buffer is replaced on the next line. The array passed on is the
        // string followed by a terminating null character.
        char[] out_array = new char[200];
        out_array = (Variables + "\0").ToCharArray();
        // HT_CHAR*: out_array
        fixed (char* out_ptr = out_array)
        {
            ret = HT_MathLib_DefineDataRecord(out_ptr);
        }
        return ret;
    }
    public unsafe int CheckFormulaSyntax(string Formula)
    /* Check a calculation formula.
       Formula : string calculation function of the variables. */
    {
        int ret;
        char[] out_array = new char[200];
        out_array = (Formula + "\0").ToCharArray();
        // HT_CHAR*: out_array
        fixed (char* out_ptr = out_array)
        {
            ret = HT_MathLib_CheckFormulaSyntax(out_ptr);
        }
        return ret;
    }
    public unsafe int GenerateCalculation(string Formula)
    /* Generate calculation.
    Formula:  string calculation formula of the variables.
    Return: calculation index used for HT_MathLib_DoCalculation, else
    0xe1000020 = HTMATH_GENERATE_FULL : max number of calculations 
    0xe1000021 = HTMATH_GENERATE_INVALID_VARIABLE : calculation without variable
    0xe1000022 = HTMATH_GENERATE_UNKNOWN_VARIABLE : unknwon variable in this calculation
    0xe1000023 = HTMATH_GENERATE_INVALID_FUNCTION : unknwon function in this calculation
    0xe1000024 = HTMATH_GENERATE_INVALID_OPERATOR : unknwon operator in this calculation
    0xe1000025 = HTMATH_GENERATE_FORMULA_SIZE : formula is too long
    0xe1000026 = HTMATH_GENERATE_FORMULA_EMPTY: formula is empty
    0xe1000027 = HTMATH_GENERATE_BRACKETS : number of brackets is not even in this calculation
    0xe1000028 = HTMATH_GENERATE_CONSTANTNUMBER : constant number is invalid in this calculation
    0xe1000029 = HTMATH_GENERATE_CONSTANT : constant value is invalid in this calculation
    0xe1000030 = HTMATH_GENERATE_INVALID_DXDT : unknwon Time variable in this calculation */
    {
        int ret;
        char[] out_array = new char[200];
        out_array = (Formula + "\0").ToCharArray();
        // HT_CHAR*: out_array
        fixed (char* out_ptr = out_array)
        {
            ret = HT_MathLib_GenerateCalculation(out_ptr);
        }
        return ret;
    }
    /// <summary>
    /// Values must follow the order and count given to DefineDataRecord. The length is narrowed to
    /// Int16, so more than 32767 values would wrap.
    /// </summary>
    public unsafe int DoCalculation(int CalcIndex, ref float[] Values, ref float Result)
    /* Calculate the value.
    CalcIndex: int 
    Values: float array; the values have to be the same order and number
    as it have been used in HT_MathLib_DefineDataRecord
    Result: calculation result
    Return: HTMATH_SUCCESS, else
    0xe1000040 = HTMATH_CALC_INVALID_IDX : invalid calculation index i.e. not existing
    0xe1000041 = HTMATH_CALC_INVALID_FORMAT : invalid calculation result e.g. div/0 */
    {   int ret;
        unsafe
        {
            // Both the array and Result are pinned, so the native side can write the result
            // straight into the caller's variable.
            fixed (float* Values1 = Values, Res1 = &Result)
            {
                // unchecked keeps the native status code as it is. Error codes above 0x7FFFFFFF
                // come back as negative ints.
                ret = unchecked ((int)HT_MathLib_DoCalculation(CalcIndex, Values1, (Int16)Values.Length, Res1));
            }
        }        
        return ret;
    }

    /// <summary>
    /// Returns the position reported by the engine after a failed syntax check or generation.
    /// </summary>
    public int GetInvalidPosition()
    {
        int pos;

        pos = (int)HT_MathLib_GetInvalidPosition();
        return pos;
    }

    public int SetDebugMask(int mask)
    {
        int ret = 0;
        ret = (int)HT_MathLib_SetDebugMask(mask);
        return ret;
    }
}
