/*
 * Declares kernel32 imports that load a DLL by path, look up an exported function by name and
 * release the module handle.
 */
using System;
using System.Runtime.InteropServices;

namespace MWCLibrary
{
    public static class NativeLibrary
    {
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

    }
}
