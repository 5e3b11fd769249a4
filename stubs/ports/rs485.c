/*
 * Stand-in for HT_RS485Lib.dll, the maker's RS485 bus library behind CHTComLib (OpenInterface with
 * interface RS485, always at 9600 baud). The simulated instrument of the HT_DeviceLib stand-in is
 * the one station on the bus when it is attached (environment variable HTSIM_INSTRUMENT, see
 * stubs/README.md).
 */
#include "devicelib.h"

static short cur_port;
static int cur_baud;
static short max_adr = 5;

int HT_RS485Lib_GetVersion(unsigned short *version, unsigned short maxlen) { return put_version(version, maxlen, "RS485 stand-in 1.0"); }

int HT_RS485Lib_SetMaxAdr(short adr)
{
    if (adr < 1) return (int)0xE0000008;
    max_adr = adr;
    return 0;
}

/* Number of stations found on bus addresses 1..max: the instrument has address 1. */
int HT_RS485Lib_OpenInterface(short port, int baud)
{
    int n = port_open(PORT_RS485, port, baud);
    if (n < 0) return (int)0xE0000006;
    cur_port = port ? port : (n ? 1 : 0);
    cur_baud = n ? baud : 0;
    return max_adr >= 1 ? n : 0;
}

int HT_RS485Lib_CloseInterface(void) { cur_port = 0; cur_baud = 0; return port_close(PORT_RS485) < 0 ? (int)0xE0000004 : 0; }

short HT_RS485Lib_GetPortNr(void) { return cur_port; }

int HT_RS485Lib_GetBaudRate(void) { return cur_baud; }
