/*
 * Stand-in for HT_USBLib.dll, the maker's USB port library behind CHTComLib (OpenInterface with
 * interface USB). Opening the "USB port" finds the simulated instrument of the HT_DeviceLib
 * stand-in when it is attached (environment variable HTSIM_INSTRUMENT, see stubs/README.md).
 */
#include "devicelib.h"

/* Number of USB instruments found: 1 or 0. */
int HT_USBLib_OpenInterface(void)
{
    int n = port_open(PORT_USB, 0, 0);
    return n < 0 ? (int)0xE0000005 : n;         /* without HT_DeviceLib: USB init error */
}

int HT_USBLib_CloseInterface(void) { return port_close(PORT_USB) < 0 ? (int)0xE0000004 : 0; }
