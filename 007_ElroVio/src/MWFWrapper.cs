/*
 * Exposes the native .MWF file library as C# methods that return long codes. The constructor
 * chooses the DLL by process bitness and loads it once into the static pMWF. Each public method
 * passes its entry point name to a small helper such as GetInt, SetString, GetStringByIndex or
 * Record. The helper binds the delegate through Function, calls it with pinned buffers, and routes
 * the result through Checked, Opened or Failed, which fill ErrorCode and LastError. The wrapper
 * itself checks no call order: Create, Open* and Close* are passed on like any other call, and the
 * native side decides what each call means at that point.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using MWCLibrary;

namespace ElroVio
{
    /// <summary>
    /// Wraps the native measurement-file library HTMWFLibrary (.MWF files), in the same way as
    /// MWCLibrary.MWCWrapper wraps the .MWC library: every public call looks up its entry point by
    /// name and calls it through a Cdecl delegate. Return codes are 0 for OK and negative for an
    /// error (0x42: the file cannot be opened); the last error is kept in ErrorCode and LastError.
    /// Never throws.
    /// </summary>
    public class MWFWrapper
    {
        /// <summary>
        /// One module handle and one delegate per entry point for all instances; the library
        /// itself holds one file for reading and one for writing at a time.
        /// </summary>
        static IntPtr pMWF;
        /// <summary>
        /// Filled lazily by Function under a lock on this dictionary and never cleared. A delegate
        /// bound once therefore serves every later call from every instance.
        /// </summary>
        static readonly Dictionary<string, Delegate> functions = new Dictionary<string, Delegate>();

        /// <summary>
        /// Strings are passed as pointers to UTF-16 .NET chars, zero-terminated; a bool is a
        /// 4-byte Win32 BOOL.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int HTMWF_GetIntDelegate();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int HTMWF_SetIntDelegate(int value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_SetStringDelegate(char* value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_SetTwoStringsDelegate(char* oldValue, char* newValue);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_CreateDelegate(char* filename, bool overwrite, bool isOriginal);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_CreateExDelegate(char* filename, bool overwrite, bool isOriginal, bool statistics, int language);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_GetStringDelegate(char* value, ushort maxlen);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_GetErrorStringDelegate(int code, char* value, ushort maxlen);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_SetStringDelegateByIndex(short index, char* value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int HTMWF_SetIntDelegateByIndex(short index, int value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_GetStringDelegateByIndex(short index, char* value, ushort maxlen);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int HTMWF_GetIntDelegateByIndex(short index);
        /// <summary>
        /// The value comes back through the int pointer and the return is only a status;
        /// GetChannelNumber uses this shape.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_GetIntRefDelegateByIndex(short index, int* value);
        /// <summary>
        /// The double is the value itself with no status, so results of this shape are never passed
        /// to Checked.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate double HTMWF_GetDoubleDelegateByIndex(short index);
        /// <summary>
        /// One record: one float per channel; size is the number of floats in the buffer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_RecordDelegate(float* values, ushort size);
        /// <summary>
        /// Records from firstLogIndex (1-based) into a row-major block of width floats a row;
        /// returns the number of records read.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int HTMWF_ReadRecordsDelegate(int firstLogIndex, int count, float* rows, int width);

        /// <summary>
        /// Both the length of each receive buffer and the maxlen sent with it; a buffer of 1024
        /// chars is 2048 bytes.
        /// </summary>
        const ushort MaxString = 1024;

        /// <summary>
        /// Loads the native library from the runtimes folder next to this assembly.
        /// </summary>
        public MWFWrapper()
        {
            // A failure here goes only to LastError and leaves pMWF unchanged. Later calls still
            // go through Function with that handle, and any exception there returns -1 via Failed.
            try
            {
                // Starts from the folder of the running assembly, so the DLL is found next to the
                // install and not in the current directory.
                DLLPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
                // A process can load only a native DLL of its own bitness, hence the win-x64 or
                // win-x86 folder.
                if (Environment.Is64BitProcess)
                    DLLPath = Path.Combine(DLLPath, "runtimes\\win-x64\\native", "HTMWFLibrary.dll");
                else
                    DLLPath = Path.Combine(DLLPath, "runtimes\\win-x86\\native", "HTMWFLibrary.dll");

                // A second instance finds pMWF already set and reuses the module, though it still
                // recomputes DLLPath.
                if (pMWF == IntPtr.Zero)
                    pMWF = NativeLibrary.LoadLibrary(DLLPath);
            }
            catch (Exception ex)
            {
                // ErrorCode is left unchanged on this path.
                LastError = ex.Message + Environment.NewLine + ex.StackTrace;
            }
        }

        /// <summary>
        /// Set to the native result by SetError or to -1 by Failed. No call resets it on success,
        /// so it can describe an earlier call.
        /// </summary>
        public long ErrorCode { get; set; }
        public string DLLPath { get; set; }
        /// <summary>
        /// Takes the form "Error &lt;hex&gt; &lt;entry point&gt;: &lt;native text&gt;" or
        /// "&lt;exception message&gt; &lt;entry point&gt;".
        /// </summary>
        public string LastError { get; set; }

        /// <summary>
        /// The long is narrowed to int for the native call. If the lookup throws, the exception
        /// message comes back in place of the text.
        /// </summary>
        public string GetErrorString(long code)
        {
            return GetErrorStringNative(code);
        }
        public long SetDebugMask(int mask)
        {
            return SetInt("HTMWF_SetDebugMask", mask);
        }
        /// <summary>
        /// Version of the file open for reading: major in the upper nibble, minor in the lower
        /// (0x41 = 4.1).
        /// </summary>
        public long GetVersion()
        {
            // GetInt passes the raw value on. 0x41 is 65, so 65 >> 4 gives 4 and 65 & 0xF gives 1.
            return GetInt("HTMWF_GetVersion");
        }

        #region create
        public long Create(string filename, bool overwrite, bool isOriginal)
        {
            return CreateNative(filename, overwrite, isOriginal);
        }
        /// <summary>
        /// MWF4 file; language 0 = de, 1 = en, 2 = fr, 3 = it.
        /// </summary>
        public long CreateEx(string filename, bool overwrite, bool isOriginal, bool statistics, int language)
        {
            // The language number reaches the native call unchecked.
            return CreateExNative(filename, overwrite, isOriginal, statistics, language);
        }
        public long CloseCreate()
        {
            // Like the other parameterless calls, any negative return is recorded as an error, and
            // zero or positive passes through as is.
            return GetInt("HTMWF_CloseCreate");
        }
        public long SetCompany(string value)
        {
            return SetString("HTMWF_SetCompany", value);
        }
        public long SetInstrument(string value)
        {
            return SetString("HTMWF_SetInstrument", value);
        }
        public long SetSnrInstrument(string value)
        {
            return SetString("HTMWF_SetSnrInstrument", value);
        }
        public long SetNameMeasurement(string value)
        {
            return SetString("HTMWF_SetNameMeasurement", value);
        }
        /// <summary>
        /// Date as dd.MM.yyyy and time as HH:mm:ss, the form the program reads back.
        /// </summary>
        public long SetDateTime(DateTime value)
        {
            // InvariantCulture keeps '.', ':' and Western digits whatever the thread culture is;
            // HH is the 24-hour clock.
            long res = SetString("HTMWF_SetDate", value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));
            // The time is written only if the date was accepted; a failed date returns its code
            // and leaves the time unset.
            if (res != 0)
                return res;
            return SetString("HTMWF_SetTime", value.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Interval between records in microseconds.
        /// </summary>
        public long SetScanRate(long value)
        {
            // The unchecked cast to int wraps anything above 2147483647 µs, about 35.8 minutes.
            return SetInt("HTMWF_SetScanRate", (int)value);
        }
        public long SetNoTriggerRecord(int value)
        {
            return SetInt("HTMWF_SetNoTriggerRecord", value);
        }
        public long SetTriggerSetting(string value)
        {
            return SetString("HTMWF_SetTriggerSetting", value);
        }
        public long SetComment(string value)
        {
            return SetString("HTMWF_SetComment", value);
        }
        /// <summary>
        /// Returns the index of the new channel, or a negative error code.
        /// </summary>
        public long AddChannel(string variable)
        {
            // Checked passes positive values unrecorded, so the channel index reaches the caller
            // unchanged.
            return SetString("HTMWF_AddChannel", variable);
        }
        public long SetMultiChannel(short index, int numberBits)
        {
            return SetIntByIndex("HTMWF_SetMultiChannel", index, numberBits);
        }
        public long SetChannelUnit(short index, string value)
        {
            return SetStringByIndex("HTMWF_SetChannelUnit", index, value);
        }
        public long SetChannelName(short index, string value)
        {
            return SetStringByIndex("HTMWF_SetChannelName", index, value);
        }
        public long SetChannelNumber(short index, int value)
        {
            return SetIntByIndex("HTMWF_SetChannelNumber", index, value);
        }
        public long SetChannelSignalType(short index, string value)
        {
            return SetStringByIndex("HTMWF_SetChannelSignalType", index, value);
        }
        public long SetChannelZeroPoint(short index, string value)
        {
            return SetStringByIndex("HTMWF_SetChannelZeroPoint", index, value);
        }
        public long SetChannelCalParameter(short index, string value)
        {
            return SetStringByIndex("HTMWF_SetChannelCalParameter", index, value);
        }
        public long SetChannelFilter(short index, string value)
        {
            return SetStringByIndex("HTMWF_SetChannelFilter", index, value);
        }
        public long SetChannelIndRate(short index, int value)
        {
            return SetIntByIndex("HTMWF_SetChannelIndRate", index, value);
        }
        public long SetChannelISDS(short index, bool value)
        {
            // The bool is sent as the int 1 or 0.
            return SetIntByIndex("HTMWF_SetChannelISDS", index, value ? 1 : 0);
        }
        public long SetChannelLinearisation(short index, bool value)
        {
            return SetIntByIndex("HTMWF_SetChannelLinearisation", index, value ? 1 : 0);
        }
        public long SetChannelLintab(short index, string value)
        {
            return SetStringByIndex("HTMWF_SetChannelLintab", index, value);
        }
        /// <summary>
        /// Appends one record (one value per channel) to the file being created or modified.
        /// </summary>
        public long AddRecord(float[] values)
        {
            // The whole array is one record, and its length tells the library how many floats to
            // take.
            return Record("HTMWF_AddRecord", values);
        }
        #endregion

        #region modify
        public long OpenModify(string filename)
        {
            // SetString's Checked records a negative result and Opened records a positive one, so
            // only 0 counts as opened and any other result lands in ErrorCode.
            return Opened(SetString("HTMWF_OpenModify", filename), "HTMWF_OpenModify");
        }
        public long ModifyComment(string oldValue, string newValue)
        {
            // Both strings are pinned for the one call, and either may be null.
            return SetTwoStrings("HTMWF_ModifyComment", oldValue, newValue);
        }
        public long ModifyNameMeasurement(string oldValue, string newValue)
        {
            return SetTwoStrings("HTMWF_ModifyNameMeasurement", oldValue, newValue);
        }
        public long CloseModify()
        {
            return GetInt("HTMWF_CloseModify");
        }
        #endregion

        #region read
        public long OpenRead(string filename)
        {
            // Uses the same two-step check as OpenModify, so a positive result such as 0x42 is
            // also stored as an error.
            return Opened(SetString("HTMWF_OpenRead", filename), "HTMWF_OpenRead");
        }
        public long CloseRead()
        {
            return GetInt("HTMWF_CloseRead");
        }
        public long GetCompany(ref string value)
        {
            return GetString("HTMWF_GetCompany", ref value);
        }
        public long GetInstrument(ref string value)
        {
            return GetString("HTMWF_GetInstrument", ref value);
        }
        public long GetSnrInstrument(ref string value)
        {
            return GetString("HTMWF_GetSnrInstrument", ref value);
        }
        public long GetNameMeasurement(ref string value)
        {
            return GetString("HTMWF_GetNameMeasurement", ref value);
        }
        public long GetTriggerSetting(ref string value)
        {
            return GetString("HTMWF_GetTriggerSetting", ref value);
        }
        public long GetDate(ref string value)
        {
            return GetString("HTMWF_GetDate", ref value);
        }
        public long GetTime(ref string value)
        {
            return GetString("HTMWF_GetTime", ref value);
        }
        public long GetComment(ref string value)
        {
            return GetString("HTMWF_GetComment", ref value);
        }
        public long IsOriginal(ref bool value)
        {
            // A negative result is returned as is. Otherwise value becomes true for any nonzero
            // result and the method returns 0.
            long res = GetInt("HTMWF_IsOriginal");
            if (res < 0)
                return res;
            value = res != 0;
            return 0;
        }
        public long GetScanRate()
        {
            return GetInt("HTMWF_GetScanRate");
        }
        public long GetNoRecords()
        {
            return GetInt("HTMWF_GetNoRecords");
        }
        public long GetNoChannels()
        {
            return GetInt("HTMWF_GetNoChannels");
        }
        public long GetNoTriggerRecord()
        {
            return GetInt("HTMWF_GetNoTriggerRecord");
        }
        /// <summary>
        /// Nonzero when the file carries the minimum and maximum of every channel.
        /// </summary>
        public long GetFlagStatistics()
        {
            return GetInt("HTMWF_GetFlagStatistics");
        }
        public bool IsAnyMultiChannelinMWF()
        {
            // A negative error code also gives false, so false does not tell "none" from a failed
            // call; only ErrorCode shows a failure.
            return GetInt("HTMWF_IsAnyMultiChannelinMWF") > 0;
        }
        public long GetChannelVariable(ref string value, short index)
        {
            // The argument order is (value, index), the reverse of the SetChannel* methods.
            return GetStringByIndex("HTMWF_GetChannelVariable", index, ref value);
        }
        public long GetChannelUnit(ref string value, short index)
        {
            return GetStringByIndex("HTMWF_GetChannelUnit", index, ref value);
        }
        public long GetChannelName(ref string value, short index)
        {
            return GetStringByIndex("HTMWF_GetChannelName", index, ref value);
        }
        public long GetChannelSignalType(ref string value, short index)
        {
            return GetStringByIndex("HTMWF_GetChannelSignalType", index, ref value);
        }
        public long GetChannelCalParameter(ref string value, short index)
        {
            return GetStringByIndex("HTMWF_GetChannelCalParameter", index, ref value);
        }
        public long GetChannelZeroPoint(ref string value, short index)
        {
            return GetStringByIndex("HTMWF_GetChannelZeroPoint", index, ref value);
        }
        public long GetChannelFilter(ref string value, short index)
        {
            return GetStringByIndex("HTMWF_GetChannelFilter", index, ref value);
        }
        public long GetChannelLintab(ref string value, short index)
        {
            return GetStringByIndex("HTMWF_GetChannelLintab", index, ref value);
        }
        public unsafe long GetChannelNumber(ref int value, short index)
        {
            try
            {
                int n = 0;
                // n is a stack local, so its address stays fixed for the call without pinning.
                long res = Function<HTMWF_GetIntRefDelegateByIndex>("HTMWF_GetChannelNumber")(index, &n);
                // value changes only when the native call returned 0.
                if (res == 0)
                    value = n;
                return Checked(res, "HTMWF_GetChannelNumber");
            }
            catch (Exception ex)
            {
                return Failed(ex, "HTMWF_GetChannelNumber");
            }
        }
        public long GetChannelIndRate(short index)
        {
            return GetIntByIndex("HTMWF_GetChannelIndRate", index);
        }
        public bool IsChannelISDS(short index)
        {
            // As with IsAnyMultiChannelinMWF, an error code also reads as false.
            return GetIntByIndex("HTMWF_IsChannelISDS", index) > 0;
        }
        public bool IsChannelLinearisation(short index)
        {
            return GetIntByIndex("HTMWF_IsChannelLinearisation", index) > 0;
        }
        public bool IsChannelMultiChannel(short index)
        {
            return GetIntByIndex("HTMWF_IsChannelMultiChannel", index) > 0;
        }
        public long GetNumberMultiChannelBits(short index)
        {
            // A negative result is the error code; otherwise it is the bit count.
            return GetIntByIndex("HTMWF_GetNumberMultiChannelBits", index);
        }
        public double GetChannelMinValue(short index)
        {
            return GetDoubleByIndex("HTMWF_GetChannelMinValue", index);
        }
        public double GetChannelMaxValue(short index)
        {
            return GetDoubleByIndex("HTMWF_GetChannelMaxValue", index);
        }
        /// <summary>
        /// Reads the first record into values (one float per channel of the file; a longer
        /// array keeps its extra entries).
        /// </summary>
        public long ReadFirstRecord(ref float[] values)
        {
            // Record fills the array in place; the reference itself is never replaced.
            return Record("HTMWF_ReadFirstRecord", values);
        }
        public long ReadNextRecord(ref float[] values)
        {
            return Record("HTMWF_ReadNextRecord", values);
        }
        /// <summary>
        /// Reads up to rows.GetLength(0) and at most count records from firstLogIndex (1-based)
        /// into rows[record, channel]. Returns the number of records read.
        /// </summary>
        public unsafe long ReadRecords(long firstLogIndex, int count, ref float[,] rows)
        {
            try
            {
                // Caps count at the number of rows, so the library is never asked to write past
                // the array; count 500 into a float[100, 8] asks for 100.
                count = Math.Min(count, rows.GetLength(0));
                long res;
                // Pinning a 2-D array gives a pointer to element [0,0]. .NET stores rows one after
                // another, so row r starts at p + r * width.
                fixed (float* p = rows)
                {
                    // firstLogIndex is narrowed to int, and the row length sent is the array's
                    // second dimension rather than the file's channel count.
                    res = Function<HTMWF_ReadRecordsDelegate>("HTMWF_ReadRecords")((int)firstLogIndex, count, p, rows.GetLength(1));
                }
                return Checked(res, "HTMWF_ReadRecords");
            }
            catch (Exception ex)
            {
                return Failed(ex, "HTMWF_ReadRecords");
            }
        }
        /// <summary>
        /// A multichannel value holds its bits as the whole number the float carries
        /// (bit 0 = first binary signal).
        /// </summary>
        public long ConvertMultiCHannelValue(float value)
        {
            // The cast truncates toward zero: 5.0f gives 5, binary 101, so the first and third
            // signals are set. Whole numbers above 2^24 are not all exact in a float.
            return (long)value;
        }
        #endregion

        #region calls
        /// <summary>
        /// The delegate for an entry point, bound once; throws if the library or the entry point
        /// is missing.
        /// </summary>
        T Function<T>(string entrypoint) where T : Delegate
        {
            // The lock makes look-up and insert one step when several threads bind at once; the
            // delegate call itself runs outside the lock.
            lock (functions)
            {
                Delegate d;
                if (!functions.TryGetValue(entrypoint, out d))
                {
                    // If the address is zero, GetDelegateForFunctionPointer throws before anything
                    // is cached, so the next call tries the lookup again.
                    IntPtr pFunction = NativeLibrary.GetProcAddress(pMWF, entrypoint);
                    d = Marshal.GetDelegateForFunctionPointer(pFunction, typeof(T));
                    functions[entrypoint] = d;
                }
                // The cast throws if the same name was bound earlier with another delegate type.
                return (T)d;
            }
        }
        /// <summary>
        /// Negative results are errors; they are kept in ErrorCode and LastError.
        /// </summary>
        long Checked(long res, string entrypoint)
        {
            // Zero and positive results pass unrecorded, because some calls return counts or
            // indexes.
            if (res < 0)
                SetError(res, entrypoint);
            return res;
        }
        /// <summary>
        /// For the open calls every nonzero result is an error.
        /// </summary>
        long Opened(long res, string entrypoint)
        {
            // Only positive codes are handled here; negative ones were already recorded by Checked
            // inside SetString.
            if (res > 0)
                SetError(res, entrypoint);
            return res;
        }
        void SetError(long res, string entrypoint)
        {
            ErrorCode = res;
            // {0:X} of a negative long prints 16 hex digits; -1 gives FFFFFFFFFFFFFFFF. The text
            // lookup is another native call, and if it throws, its message stands in the text.
            LastError = string.Format("Error {0:X} {1}: {2}", res, entrypoint, GetErrorStringNative(res));
        }
        long Failed(Exception ex, string entrypoint)
        {
            // -1 marks a managed failure, such as a missing library or entry point or a null
            // array, rather than a native code.
            ErrorCode = -1;
            LastError = ex.Message + " " + entrypoint;
            return -1;
        }
        unsafe string GetErrorStringNative(long code)
        {
            try
            {
                // A new zeroed buffer each time means unwritten chars are NUL, so
                // GetStringFromChar stops where the native text ends.
                char[] c = new char[MaxString];
                fixed (char* p = c)
                {
                    // (int)code drops the upper 32 bits of the long, and the status this call
                    // returns is ignored.
                    Function<HTMWF_GetErrorStringDelegate>("HTMWF_GetErrorString")((int)code, p, MaxString);
                }
                return GetStringFromChar(c);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        unsafe long CreateNative(string filename, bool overwrite, bool isOriginal)
        {
            try
            {
                fixed (char* p = filename)
                {
                    // The return sits inside fixed so the pin lasts through the native call.
                    return Checked(Function<HTMWF_CreateDelegate>("HTMWF_Create")(p, overwrite, isOriginal), "HTMWF_Create");
                }
            }
            catch (Exception ex)
            {
                return Failed(ex, "HTMWF_Create");
            }
        }
        unsafe long CreateExNative(string filename, bool overwrite, bool isOriginal, bool statistics, int language)
        {
            try
            {
                fixed (char* p = filename)
                {
                    return Checked(Function<HTMWF_CreateExDelegate>("HTMWF_CreateEx")(p, overwrite, isOriginal, statistics, language), "HTMWF_CreateEx");
                }
            }
            catch (Exception ex)
            {
                return Failed(ex, "HTMWF_CreateEx");
            }
        }
        long GetInt(string entrypoint)
        {
            try
            {
                // The int result widens to long, so a native -1 stays -1.
                return Checked(Function<HTMWF_GetIntDelegate>(entrypoint)(), entrypoint);
            }
            catch (Exception ex)
            {
                return Failed(ex, entrypoint);
            }
        }
        long SetInt(string entrypoint, int value)
        {
            try
            {
                return Checked(Function<HTMWF_SetIntDelegate>(entrypoint)(value), entrypoint);
            }
            catch (Exception ex)
            {
                return Failed(ex, entrypoint);
            }
        }
        /// <summary>
        /// The string is pinned for the call only; it reaches the native side zero-terminated
        /// (null as a null pointer).
        /// </summary>
        unsafe long SetString(string entrypoint, string value)
        {
            try
            {
                fixed (char* p = value)
                {
                    return Checked(Function<HTMWF_SetStringDelegate>(entrypoint)(p), entrypoint);
                }
            }
            catch (Exception ex)
            {
                return Failed(ex, entrypoint);
            }
        }
        unsafe long SetTwoStrings(string entrypoint, string oldValue, string newValue)
        {
            try
            {
                // One fixed statement pins both strings, and either can be null on its own.
                fixed (char* pOld = oldValue, pNew = newValue)
                {
                    return Checked(Function<HTMWF_SetTwoStringsDelegate>(entrypoint)(pOld, pNew), entrypoint);
                }
            }
            catch (Exception ex)
            {
                return Failed(ex, entrypoint);
            }
        }
        /// <summary>
        /// value is only changed on success.
        /// </summary>
        unsafe long GetString(string entrypoint, ref string value)
        {
            try
            {
                char[] c = new char[MaxString];
                long res;
                fixed (char* p = c)
                {
                    // If the library fills all 1024 chars without a NUL, GetStringFromChar takes
                    // the whole buffer.
                    res = Function<HTMWF_GetStringDelegate>(entrypoint)(p, MaxString);
                }
                if (res == 0)
                    value = GetStringFromChar(c);
                return Checked(res, entrypoint);
            }
            catch (Exception ex)
            {
                return Failed(ex, entrypoint);
            }
        }
        unsafe long SetStringByIndex(string entrypoint, short index, string value)
        {
            try
            {
                fixed (char* p = value)
                {
                    return Checked(Function<HTMWF_SetStringDelegateByIndex>(entrypoint)(index, p), entrypoint);
                }
            }
            catch (Exception ex)
            {
                return Failed(ex, entrypoint);
            }
        }
        long SetIntByIndex(string entrypoint, short index, int value)
        {
            try
            {
                return Checked(Function<HTMWF_SetIntDelegateByIndex>(entrypoint)(index, value), entrypoint);
            }
            catch (Exception ex)
            {
                return Failed(ex, entrypoint);
            }
        }
        unsafe long GetStringByIndex(string entrypoint, short index, ref string value)
        {
            try
            {
                char[] c = new char[MaxString];
                long res;
                fixed (char* p = c)
                {
                    res = Function<HTMWF_GetStringDelegateByIndex>(entrypoint)(index, p, MaxString);
                }
                if (res == 0)
                    value = GetStringFromChar(c);
                return Checked(res, entrypoint);
            }
            catch (Exception ex)
            {
                return Failed(ex, entrypoint);
            }
        }
        long GetIntByIndex(string entrypoint, short index)
        {
            try
            {
                return Checked(Function<HTMWF_GetIntDelegateByIndex>(entrypoint)(index), entrypoint);
            }
            catch (Exception ex)
            {
                return Failed(ex, entrypoint);
            }
        }
        /// <summary>
        /// NaN only when the call itself fails.
        /// </summary>
        double GetDoubleByIndex(string entrypoint, short index)
        {
            try
            {
                // Not passed to Checked, so ErrorCode changes only if the call throws.
                return Function<HTMWF_GetDoubleDelegateByIndex>(entrypoint)(index);
            }
            catch (Exception ex)
            {
                Failed(ex, entrypoint);
                return double.NaN;
            }
        }
        unsafe long Record(string entrypoint, float[] values)
        {
            try
            {
                long res;
                // fixed on a null or empty array gives a null pointer. values.Length then throws
                // for null, which the catch turns into -1, while an empty array sends size 0.
                fixed (float* p = values)
                {
                    // The ushort cast wraps past 65535: 65536 floats send 0, and 65537 send 1.
                    res = Function<HTMWF_RecordDelegate>(entrypoint)(p, (ushort)values.Length);
                }
                return Checked(res, entrypoint);
            }
            catch (Exception ex)
            {
                return Failed(ex, entrypoint);
            }
        }
        /// <summary>
        /// Stops at the first NUL char.
        /// </summary>
        static string GetStringFromChar(char[] c)
        {
            int n = Array.IndexOf(c, '\0');
            // With no NUL, all MaxString chars are taken.
            return n < 0 ? new string(c) : new string(c, 0, n);
        }
        #endregion
    }
}
