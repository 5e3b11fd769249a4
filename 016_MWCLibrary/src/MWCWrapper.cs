/*
 * Loads a native DLL that matches the process bitness and exposes its HTMWC_ exports as methods.
 * These methods open or create files by name, get and set header values (numbers, text, dates) and
 * read or add records of doubles. Each public method passes an export name to a private helper.
 * The helper looks up that export on every call, wraps it in a cdecl delegate and passes arguments
 * through pinned buffers. Failure comes back as a return value (false, a negative number or NaN)
 * with text in LastError, not as an exception. An instance must be constructed before any call,
 * because the constructor is what loads the library.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MWCLibrary
{
    public class MWCWrapper:IDisposable 
    {
        /// <summary>
        /// Static, so each constructor overwrites it and every instance calls into whichever
        /// library was loaded last; disposing any instance frees this one shared handle. It stays
        /// zero when the load fails, because the imported LoadLibrary reports failure by a zero
        /// handle rather than an exception.
        /// </summary>
        static IntPtr pMWC;
        /// <summary>
        /// Holds the export looked up by the latest helper call; each helper overwrites it before
        /// use, so nothing carries over between calls.
        /// </summary>
        IntPtr pFunction;

        /// <summary>
        /// Each delegate matches one native export shape and uses cdecl. char* parameters point at
        /// UTF-16 text, two bytes per char, and bool arguments and results use the default
        /// four-byte Win32 BOOL marshalling, where any nonzero return reads as true.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool HTMWC_SetStringDelegate(char *value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool HTMWC_SetStringDelegateByBool(char* value,bool kz);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool HTMWC_SetStringDelegateByIndex(int index, char* value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool HTMWC_SetIntDelegate(int value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private  delegate bool HTMWC_SetDoubleDelegateByIndex(int index,double value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool HTMWC_SetDoubleDelegate(double value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void HTMWC_GetVoidDelegate();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate short HTMWC_GetShortDelegate();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate long HTMWC_GetLongDelegate();


        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool HTMWC_GetStringDelegate(char* value, ushort maxlen);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool HTMWC_GetDateTimeDelegate(char* value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool HTMWC_GetStringDelegateByIndex(short index, char* value, ushort maxlen);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate double HTMWC_GetDoubleDelegateByIndex(short index);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate double HTMWC_GetDoubleDelegate();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool HTMWC_GetBoolDelegate();

        /// <summary>
        /// Receives only a pointer to the first double and no size; GetValues treats a negative
        /// result as an error.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate long HTMWC_GetValuesDelegate(double* values);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool HTMWC_SetValuesDelegate(double* values, ushort size);


        /// <summary>
        /// Looks for the DLL below this assembly's folder, for example
        /// &lt;dir&gt;\runtimes\win-x64\native\HTMWCLibraryx64.dll in a 64-bit process.
        /// </summary>
        public MWCWrapper()
        {
            try
            {
                DLLPath = Assembly.GetExecutingAssembly().Location;
                // Location is the full path of the assembly file; DirectoryName drops the file
                // name so the subfolders can be appended.
                DLLPath = new FileInfo(DLLPath).DirectoryName;

                // The choice follows the bitness of the running process.
                if (Environment.Is64BitProcess)
                {
                    DLLPath = Path.Combine(DLLPath, "runtimes\\win-x64\\native", "HTMWCLibraryx64.dll");
                }
                else
                {
                    DLLPath = Path.Combine(DLLPath, "runtimes\\win-x86\\native", "HTmwcLibrary.dll");
                }

                // A missing or unloadable DLL does not throw here; it only leaves pMWC zero.
                pMWC = NativeLibrary.LoadLibrary(DLLPath);
            }
            catch (Exception ex)
            {
                // The constructor never throws; the message and stack trace are kept, and pMWC
                // keeps the value it had before.
                LastError = ex.Message + Environment.NewLine + ex.StackTrace;
            }
        }
        /// <summary>
        /// Same as the parameterless constructor, but path replaces this assembly's folder as the
        /// base that the runtimes subfolders are appended to.
        /// </summary>
        public MWCWrapper(string path)
        {
            try
            {
                if (Environment.Is64BitProcess)
                {
                    DLLPath = Path.Combine(path, "runtimes\\win-x64\\native", "HTMWCLibraryx64.dll");
                }
                else
                {
                    DLLPath = Path.Combine(path, "runtimes\\win-x86\\native", "HTmwcLibrary.dll");
                }

                pMWC = NativeLibrary.LoadLibrary(DLLPath);
            }
            catch (Exception ex)
            {
                LastError = ex.Message + Environment.NewLine + ex.StackTrace;
            }

        }
        /// <summary>
        /// Object must have name of the .mwc/.mwcx/.mwcj file with extenstion. Returns true if successful, false otherwise. Use Lasterror
        /// to read the last error message.
        /// </summary>
        /// <param name="filename">name with extension.</param>
        /// <returns></returns>
        public bool OpenRead(string filename)
        {
            // A null filename throws at ToCharArray inside SetString and comes back as false with
            // LastError set.
            return SetString("HTMWC_OpenRead", filename);
        }
        public bool CloseRead()
        {
            // The export returns nothing, so true only means the lookup and call completed without
            // an exception.
            return GetVoid("HTMWC_CloseRead");
        }
        public short GetMethod()
        {
            // -1 comes back if the lookup or call throws, and any negative native result is also
            // written to LastError, so check for < 0 before using the value.
            return GetShort("HTMWC_GetMethod");
        }
        public short GetValueType()
        {
            return GetShort("HTMWC_GetValueType");
        }
        public short GetStandardisation()
        {
            return GetShort("HTMWC_GetStandardisation");
        }
        public bool GetNameMeasurement(ref string value)
        {
            // On success value receives the text up to the first NUL of a 255-char buffer; on
            // failure value stays as the caller passed it.
            return GetString("HTMWC_GetNameMeasurement", ref value, 255);
        }
        public bool GetInstrument(ref string value)
        {
            return GetString("HTMWC_GetInstrument", ref value, 255);
        }
        public bool GetSnrInstrument(ref string value)
        {
            return GetString("HTMWC_GetSnrInstrument", ref value, 255);
        }
        public bool GetDate(ref string value)
        {
            // If the native side writes no NUL, all 12 chars of the buffer end up in value.
            return GetDateTime("HTMWC_GetDate", ref value);
        }
        public bool GetTime(ref string value)
        {
            return GetDateTime("HTMWC_GetTime", ref value);
        }
        public short GetNumberXVariables()
        {
            return GetShort("HTMWC_GetNumberXVariables");
        }
        public short GetClassXNumber()
        {
            return GetShort("HTMWC_GetClassXNumber");
        }
        public bool GetClassXVar(short index, ref string value)
        {
            // index is passed to the native export as given; no range check happens on this side.
            return GetStringByIndex("HTMWC_GetClassXVar", index, ref value,255);
        }
        public bool GetClassXUnit(short index, ref string value)
        {
            return GetStringByIndex("HTMWC_GetClassXUnit", index, ref value, 255);

        }
        public double GetClassXStartVal(short index)
        {
            // The native double is returned unchecked; NaN means only that the lookup or call
            // threw.
            return GetDoubleByIndex("HTMWC_GetClassXStartVal", index);
        }
        public double GetClassXEndVal(short index)
        {
            return GetDoubleByIndex("HTMWC_GetClassXEndVal", index);
        }
        public short GetClassYNumber()
        {
            return GetShort("HTMWC_GetClassYNumber");
        }
        public bool GetClassYVar(ref string value)
        {
            return GetString("HTMWC_GetClassYVar", ref value,255);
        }
        public bool GetClassYUnit(ref string value)
        {
            return GetString("HTMWC_GetClassYUnit", ref value, 255);
        }
        public double GetClassYStartVal()
        {
            // Same rules as GetClassXStartVal, without an index.
            return GetDouble("HTMWC_GetClassYStartVal");
        }
        public double GetClassYEndVal()
        {
            return GetDouble("HTMWC_GetClassYEndVal");
        }
        public short GetClassZNumber()
        {
            return GetShort("HTMWC_GetClassZNumber");
        }
        public bool GetClassZVar(ref string value)
        {
            return GetString("HTMWC_GetClassZVar", ref value, 255);
        }
        public bool GetClassZUnit(ref string value)
        {
            return GetString("HTMWC_GetClassZUnit", ref value, 255);
        }
        public double GetClassZStartVal()
        {
            return GetDouble("HTMWC_GetClassZStartVal");
        }
        public double GetClassZEndVal()
        {
            return GetDouble("HTMWC_GetClassZEndVal");
        }
        /// <summary>
        /// The caller's matrix must already be sized for one record, because the native side
        /// receives a bare pointer; a negative return means failure.
        /// </summary>
        public long ReadFirstRecord(double[,] matrix)
        {
            return GetValues("HTMWC_ReadFirstRecord", matrix);
        }
        public double[,] ReadFirstRecord(int noChannels, int xNumberClass)
        {
            // Two channels and three classes give six doubles, laid out in row order
            // [0,0],[0,1],[0,2],[1,0],[1,1],[1,2].
            var matrix = new double[noChannels, xNumberClass];
            
            long nr = GetValues("HTMWC_ReadFirstRecord", matrix);
            // A result of zero or more returns the filled matrix; a negative one returns null, and
            // LastError then holds the reason.
            if (nr >= 0)
            {
                return matrix;
            }
            return null;
        }
        public long ReadNextRecord(double[,] matrix)
        {
            // Same buffer rules as ReadFirstRecord; this class keeps no record position, so which
            // record comes next is up to the native library.
            return GetValues("HTMWC_ReadNextRecord", matrix);
        }
        public double[,] ReadNextRecord(int noChannels, int xNumberClass)
        {
            var matrix = new double[noChannels, xNumberClass];
            
            long nr = GetValues("HTMWC_ReadNextRecord", matrix);
            if (nr >= 0)
            {
                return matrix;
            }
            return null;
        }
        public bool Create(string filename)
        {
            // Uses the bool overload, whose extra argument is forwarded to the native export
            // unchanged.
            return SetString("HTMWC_Create", filename,true);
        }
        public bool CloseCreate()
        {
            // The native result is returned directly; LastError is set only when the lookup or
            // call throws.
            return GetBool("HTMWC_CloseCreate");
        }
        public bool SetMethod(int value)
        {
            return SetInt("HTMWC_SetMethod", value);
        }
        public bool SetValueType(int value)
        {
            return SetInt("HTMWC_SetvalueType", value);
        }
        public bool SetStandardisation(int value)
        {
            return SetInt("HTMWC_SetStandardisation", value);
        }
        public bool SetNameMeasurement(string value)
        {
            return SetString("HTMWC_SetNameMeasurement", value);
        }
        public bool SetInstrument(string value)
        {
            return SetString("HTMWC_SetInstrument", value);
        }
        public bool SetSnrInstrument(string value)
        {
            return SetString("HTMWC_SetSnrInstrument", value);
        }
        public bool SetDate(string value)
        {
            // The text is passed on as given, with no format check on this side.
            return SetString("HTMWC_SetDate", value);
        }
        public bool SetTime(string value)
        {
            return SetString("HTMWC_SetTime", value);
        }
        public bool SetNumberXVariables(int value)
        {
            return SetInt("HTMWC_SetNumberXVariables", value);
        }
        public bool SetClassXNumber(int value)
        {
            return SetInt("HTMWC_SetClassXNumber", value);
        }
        public bool SetClassXVar(int index,string value)
        {
            // The helper takes (value, index) and hands them to the native export as (index,
            // value).
            return SetString("HTMWC_SetClassXVar", value,index);
        }
        public bool SetClassXUnit(int index, string value)
        {
            return SetString("HTMWC_SetClassXUnit", value, index);
        }
        public bool SetClassXStartVal(int index,double value)
        {
            return SetDouble("HTMWC_SetClassXStartVal",value,index);
        }
        public bool SetClassXEndVal(int index, double value)
        {
            return SetDouble("HTMWC_SetClassXEndVal", value, index);
        }
        public bool SetClassYNumber(int value)
        {
            return SetInt("HTMWC_SetClassYNumber", value);
        }
        public bool SetClassYVar(string value)
        {
            return SetString("HTMWC_SetClassYVar", value);
        }
        public bool SetClassYUnit(string value)
        {
            return SetString("HTMWC_SetClassYUnit", value);
        }
        public bool SetClassYStartVal(double value)
        {
            return SetDouble("HTMWC_SetClassYStartVal", value);
        }
        public bool SetClassYEndVal(double value)
        {
            return SetDouble("HTMWC_SetClassYEndVal", value);
        }
        public bool SetClassZNumber(int value)
        {
            return SetInt("HTMWC_SetClassZNumber", value);
        }
        public bool SetClassZVar(string value)
        {
            return SetString("HTMWC_SetClassZVar", value);
        }
        public bool SetClassZUnit(string value)
        {
            return SetString("HTMWC_SetClassZUnit", value);
        }
        public bool SetClassZStartVal(double value)
        {
            return SetDouble("HTMWC_SetClassZStartVal", value);
        }
        public bool SetClassZEndVal(double value)
        {
            return SetDouble("HTMWC_SetClassZEndVal", value);
        }
        public bool AddRecord(double[,] matrix)
        {
            // Sends every element in row order together with the total element count; see
            // SetValues for the limit on that count.
            return SetValues("HTMWC_AddRecord", matrix);
        }
        public long GetLastError()
        {
            // A negative code is also written to LastError, and -1 comes back if the lookup
            // throws.
            return GetLong("HTMWC_GetLastError");
        }

        public long ErrorCode { get; set; }
        /// <summary>
        /// Full path handed to LoadLibrary, set by either constructor.
        /// </summary>
        public string DLLPath { get; set; }
        /// <summary>
        /// Text of the latest failure; successful calls never clear it, so it may describe an
        /// earlier call.
        /// </summary>
        public string LastError { get; set; }
        public string LastFileName { get; set; }

        /// <summary>
        /// Frees the static handle that all instances share. FreeLibrary's return value is ignored
        /// and exceptions are swallowed, so Dispose never throws. The class has no finalizer, so
        /// the library stays loaded until Dispose is called.
        /// </summary>
        public void Dispose()
        {
            try
            {
                NativeLibrary.FreeLibrary(pMWC);
            }
            catch { }
        }
        /// <summary>
        /// All helpers follow the same steps: look up the export, wrap it in the matching delegate,
        /// call it and record failures in LastError. The lookup is repeated on every call instead
        /// of being cached.
        /// </summary>
        unsafe bool SetString(string entrypoint, string value)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_SetStringDelegate fnHTMWC = (HTMWC_SetStringDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_SetStringDelegate));
                var c = value.ToCharArray();
                // Resizing by one appends a default char, so "abc" becomes the four chars
                // 'a','b','c','\0'.
                Array.Resize(ref c, c.Length + 1);
                // The array ends with a NUL char, so an empty string reaches the native side as
                // an empty string.
                fixed (char* pC = c)
                {
                    // The pin lasts only for this block, so the native side must not keep the
                    // pointer after it returns.
                    bool ok = fnHTMWC(pC);
                    if (!ok)
                    {
                        // A native false gets only the entry point name as text; no native code is
                        // fetched.
                        LastError = "Error " + entrypoint;
                    }
                    return ok;
                }

            }
            catch (Exception ex)
            {
                // Lookup failures end up here: a missing export gives a zero pointer, which
                // GetDelegateForFunctionPointer rejects with an exception. A null value fails at
                // ToCharArray.
                LastError = ex.Message + " " + entrypoint;
                return false;
            }
        }
        unsafe bool SetString(string entrypoint, string value,bool kz)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_SetStringDelegateByBool fnHTMWC = (HTMWC_SetStringDelegateByBool)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_SetStringDelegateByBool));
                var c = value.ToCharArray();
                // Same terminator handling as the single-argument overload.
                Array.Resize(ref c, c.Length + 1);
                fixed (char* pC = c)
                {
                    bool ok = fnHTMWC(pC,kz);
                    if (!ok)
                    {
                        LastError = "Error " + entrypoint;
                    }
                    return ok;
                }

            }
            catch (Exception ex)
            {
                LastError = ex.Message + " " + entrypoint;
                return false;
            }
        }
        unsafe bool SetString(string entrypoint, string value,int index)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);
                
                HTMWC_SetStringDelegateByIndex fnHTMWC = (HTMWC_SetStringDelegateByIndex)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_SetStringDelegateByIndex));
                var c = value.ToCharArray();
                Array.Resize(ref c, c.Length + 1);
                // The index reaches the native side first, ahead of the pinned text pointer.
                fixed (char* pC = c)
                {
                    bool ok = fnHTMWC(index,pC);
                    if (!ok)
                    {
                        LastError = "Error " + entrypoint;
                    }
                    return ok;
                }

            }
            catch (Exception ex)
            {
                LastError = ex.Message + " " + entrypoint;
                return false;
            }
        }
        bool SetInt(string entrypoint, int value)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_SetIntDelegate fnHTMWC = (HTMWC_SetIntDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_SetIntDelegate));
                // No range check; the value goes to the native side unchanged, and a false result
                // sets LastError.
                bool ok = fnHTMWC(value);
                if (!ok)
                {
                    LastError = "Error " + entrypoint;
                }
                return ok;
            }
            catch (Exception ex)
            {
                LastError = ex.Message + " " + entrypoint;
                return false;
            }
        }
        bool SetDouble(string entrypoint, double value,int index)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_SetDoubleDelegateByIndex fnHTMWC = (HTMWC_SetDoubleDelegateByIndex)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_SetDoubleDelegateByIndex));
                // The argument order is swapped for the native call, with the index first.
                bool ok = fnHTMWC(index,value);
                if (!ok)
                {
                    LastError = "Error " + entrypoint;
                }
                return ok;
            }
            catch (Exception ex)
            {
                LastError = ex.Message + " " + entrypoint;
                return false;
            }
        }
        bool SetDouble(string entrypoint, double value)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_SetDoubleDelegate fnHTMWC = (HTMWC_SetDoubleDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_SetDoubleDelegate));
                bool ok = fnHTMWC(value);
                if (!ok)
                {
                    LastError = "Error " + entrypoint;
                }
                return ok;
            }
            catch (Exception ex)
            {
                LastError = ex.Message + " " + entrypoint;
                return false;
            }
        }
        bool GetVoid(string entrypoint)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_GetVoidDelegate fnHTMWC = (HTMWC_GetVoidDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_GetVoidDelegate));
                // The void export gives no status, so success here only means no exception
                // occurred.
                fnHTMWC();

                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }
        short GetShort(string entrypoint)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_GetShortDelegate fnHTMWC = (HTMWC_GetShortDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_GetShortDelegate));
                short ok = fnHTMWC();
                // Values below zero count as errors; for example, -3 from HTMWC_GetMethod sets
                // LastError to "Error -3 HTMWC_GetMethod", and the value is still returned.
                if (ok < 0)
                {
                    LastError = string.Format("Error {0} {1}",ok,entrypoint);
                }
                return ok;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return -1;
            }
        }
        long GetLong(string entrypoint)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_GetLongDelegate fnHTMWC = (HTMWC_GetLongDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_GetLongDelegate));
                // Same handling as GetShort, for a 64-bit result.
                long ok = fnHTMWC();
                if (ok < 0)
                {
                    LastError = string.Format("Error {0} {1}", ok, entrypoint);
                }
                return ok;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return -1;
            }
        }
        unsafe bool GetString(string entrypoint, ref string value, ushort maxlen) 
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_GetStringDelegate fnHTMWC = (HTMWC_GetStringDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_GetStringDelegate));
                bool ok;
                // The buffer holds maxlen chars and is pinned so the native side can fill it in
                // place.
                char[] c = new char[maxlen];
                fixed (char* pChar = c)
                {
                   ok = fnHTMWC(pChar,maxlen);  // read data from file
                    if (!ok)
                    {
                        // ok is false on this path, so the message reads "Error False " followed
                        // by the entry point.
                        LastError = string.Format("Error {0} {1}", ok, entrypoint);
                    }
                    else
                    {   // convert char[] to string value
                        value = GetStringFromChar(c);
                    }
                }

                return ok;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }
        unsafe bool GetDateTime(string entrypoint, ref string value)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_GetDateTimeDelegate fnHTMWC = (HTMWC_GetDateTimeDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_GetDateTimeDelegate));
                bool ok;
                // Fixed size: the native side must write at most 12 chars, since it is never told
                // the capacity.
                char[] c = new char[12];
                fixed (char* pChar = c)
                {
                    ok = fnHTMWC(pChar);  // read data from file
                    if (!ok)
                    {
                        LastError = string.Format("Error {0} {1}", ok, entrypoint);
                    }
                    else
                    {   // convert char[] to string value
                        value = GetStringFromChar(c);
                    }
                }

                return ok;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }
        unsafe bool GetStringByIndex(string entrypoint, short index, ref string value, ushort maxlen) 
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_GetStringDelegateByIndex fnHTMWC = (HTMWC_GetStringDelegateByIndex)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_GetStringDelegateByIndex));
                bool ok;
                char[] c = new char[maxlen];
                fixed (char* pChar = c)
                {
                    // The index is passed ahead of the buffer and its capacity; the rest works
                    // like GetString.
                    ok = fnHTMWC(index,pChar, maxlen);  // read data from file
                    if (!ok)
                    {
                        LastError = string.Format("Error {0} {1}", ok, entrypoint);
                    }
                    else
                    {   // convert char[] to string value
                        value = GetStringFromChar(c);
                    }
                }

                return ok;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        double GetDoubleByIndex(string entrypoint, short index)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_GetDoubleDelegateByIndex fnHTMWC = (HTMWC_GetDoubleDelegateByIndex)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_GetDoubleDelegateByIndex));
               // Returned without checking, unlike GetShort. Test the result with double.IsNaN,
               // because NaN == NaN is false.
               return fnHTMWC(index);  
                
            }
            catch (Exception ex)
            {
                LastError = ex.Message; 
                return Double.NaN;
            }
        }
        double GetDouble(string entrypoint)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_GetDoubleDelegate fnHTMWC = (HTMWC_GetDoubleDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_GetDoubleDelegate));
                // Same as GetDoubleByIndex without an index.
                return fnHTMWC();

            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return Double.NaN;
            }
        }
        bool GetBool(string entrypoint)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_GetBoolDelegate fnHTMWC = (HTMWC_GetBoolDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_GetBoolDelegate));
                // A native false does not set LastError, unlike the setters.
                return fnHTMWC();

            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Reads one record through a bare pointer to matrix[0,0]; a rectangular array is
        /// contiguous in row order. After a successful read it flips the sign of [0,0], scans the
        /// buffer and may call the same export a second time, then puts [0,0] back.
        /// </summary>
        unsafe long GetValues(string entrypoint, double[,] matrix)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_GetValuesDelegate fnHTMWC = (HTMWC_GetValuesDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_GetValuesDelegate));
                long ok;
                // The sizes are used only by the scan below; the native side is never told them.
                int dim1 = matrix.GetLength(0),dim2=matrix.GetLength(1);
                // Set once the scan meets an element equal to -10.
                bool negative10 = false;

                fixed (double* pMatrix = matrix)
                {
                    // Steps through the pinned buffer in the same row order as the matrix indices.
                    double *pLine = pMatrix;
                    ok = fnHTMWC(pMatrix);  // read data from file
                    if (ok < 0)
                    {
                        LastError = string.Format("Error {0} {1}", ok, entrypoint);
                    }
                    else
                    {
                        // Keeps the value from the first read so it can be restored after the sign
                        // flip.
                        double first = matrix[0, 0];
                        matrix[0, 0] *= -1; // to check whether values can be set/are different
                        // Checks each element for -10. A -10 found away from [0,0] breaks out of
                        // the rest of that row, though later rows are still scanned. A -10 at
                        // [0,0] sets the flag without breaking.
                        for (int line = 0; line < dim1; line++)
                        {
                            for (int inline = 0; inline < dim2; inline++,pLine++)
                            {
                                if (*pLine==-10)
                                {
                                    negative10 = true;
                                    if (line != 0 || inline != 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                     
                        // Worked cases after the flip: a first read of 5 gives -5, so with no -10
                        // elsewhere a second read happens. A read of 10 gives -10, which sets the
                        // flag, so there is no second read. Reads of -3 and 0 give 3 and -0,
                        // neither below zero, so there is no second read either.
                        if (negative10==false && matrix[0,0] < 0)   // not negative 1 but pickup of 0
                        {
                            fixed (double* pChar = matrix)  // now all set to -10, read again
                            {
                                // Calls the same entry point again into the same buffer; its
                                // result replaces ok, so the return value reflects this second
                                // call.
                                ok = fnHTMWC(pChar);  // read data from file
                                if (ok < 0)
                                {
                                    LastError = string.Format("Error {0} {1}", ok, entrypoint);
                                }
                                // The [0,0] from the second read is the value that gets restored.
                                first = matrix[0, 0];
                             }
                        }
                        // Puts back the [0,0] value last read from the file, whichever path was
                        // taken, sign included.
                        matrix[0,0] = first;   // restore without faults
                    }
                }

                // Negative means failure, with LastError set; otherwise the native value is passed
                // through.
                return ok;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// matrix.Length counts all elements, so 3 by 100 gives 300. In the default unchecked
        /// context the ushort cast wraps above 65535, so 70000 becomes 4464.
        /// </summary>
        unsafe bool SetValues(string entrypoint, double[,] matrix)
        {
            try
            {
                pFunction = NativeLibrary.GetProcAddress(pMWC, entrypoint);

                HTMWC_SetValuesDelegate fnHTMWC = (HTMWC_SetValuesDelegate)Marshal.GetDelegateForFunctionPointer(
                                               pFunction, typeof(HTMWC_SetValuesDelegate));
                bool ok;
                fixed (double* pChar = matrix)
                {
                    // The pinned buffer is valid only during this call, so the native side must
                    // copy whatever it needs to keep.
                    ok = fnHTMWC(pChar,(ushort) matrix.Length);  
                    if (!ok)
                    {
                        LastError = string.Format("Error {0} {1}", ok, entrypoint);
                    }
                }

                return ok;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Stops at the first NUL. If there is none, every char of the array is kept; an array of
        /// only NULs gives an empty string.
        /// </summary>
        static string  GetStringFromChar(char[] c)
        {
            string str = "";
            // convert char[] to string
            for (int i=0;i<c.Length;i++)
            {
                if (c[i] == 0)
                {
                    break;      // first \0 found, that's the end of the string
                }
                // A new string is built on each step, which stays cheap at the 255-char size the
                // callers use.
                str += c[i].ToString();
            }
            return str;
        }
    }
}
