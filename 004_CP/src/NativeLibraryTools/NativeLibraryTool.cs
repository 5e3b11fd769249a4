/*
 * Exposes the Windows loader functions from kernel32 through P/Invoke, so native libraries can be
 * loaded by path, searched for exports and released, and builds platform-specific relative paths;
 * the CHTMath constructor uses LoadLibrary before its math-library calls.
 */
using System;
using System.Runtime.InteropServices;

namespace NativeLibraryTools
{
    public static class NativeLibraryTool
    {
        /// <summary>
        /// Returns IntPtr.Zero when loading fails, which CHTMath turns into a FileLoadException.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

        public static string GetLibraryPathname(string filename) {
           /*  **************************************************************
            *   Input: filename
            *   Output: any directory prefixes based on .NET's Platform target
            *************************************************************** */
            bool is64 = System.Environment.Is64BitProcess;
            // For "HT_MathLib.dll" a 64-bit process gets "x64\HT_MathLib.dll", any other gets
            // "Win32\HT_MathLib.dll".
            String platformSubdir = "Win32";
            if (is64)
            {
                platformSubdir = "x64";
            }
            String pathname = platformSubdir + "\\" + filename;
            return pathname;
        }
    }
}
