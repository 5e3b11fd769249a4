/*
 * Stand-in for HT_RS232Lib.dll, the maker's serial port library behind CHTComLib (OpenInterface
 * with interface RS232). The simulated instrument of the HT_DeviceLib stand-in answers on COM1 at
 * 38400 baud when it is attached (environment variable HTSIM_INSTRUMENT, see stubs/README.md);
 * port 0 and baud rate 0 search for it, and GetPortNr / GetBaudRate then tell where it was found.
 */
#include "devicelib.h"
#include "../instrument/sim.h"

static short cur_port;
static int cur_baud;

int HT_RS232Lib_GetVersion(unsigned short *version, unsigned short maxlen) { return put_version(version, maxlen, "RS232 stand-in 1.0"); }

int HT_RS232Lib_OpenInterfaceExt(short port, int baud, short kz)
{
    (void)kz;                                    /* Bluetooth serial ports behave the same here */
    int n = port_open(PORT_RS232, port, baud);
    if (n < 0) return (int)0xE0000006;          /* COM init error */
    cur_port = port ? port : (n ? SIM_RS232_PORT : 0);
    cur_baud = baud ? baud : (n ? SIM_RS232_BAUD : 0);
    return n;
}

int HT_RS232Lib_OpenInterface(short port, int baud) { return HT_RS232Lib_OpenInterfaceExt(port, baud, 0); }

int HT_RS232Lib_CloseInterface(void) { cur_port = 0; cur_baud = 0; return port_close(PORT_RS232) < 0 ? (int)0xE0000004 : 0; }

short HT_RS232Lib_GetPortNr(void) { return cur_port; }

int HT_RS232Lib_GetBaudRate(void) { return cur_baud; }
