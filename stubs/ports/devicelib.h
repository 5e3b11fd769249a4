/*
 * For the port library stand-ins (HT_USBLib, HT_RS232Lib, HT_RS485Lib): the simulated instrument
 * lives in the HT_DeviceLib stand-in beside them (stubs/instrument). A port library opens and
 * closes its port there, through HTSIM_PortOpen / HTSIM_PortClose of the HT_DeviceLib.dll in its
 * own folder; that is the very library CHTComLib has loaded, so both share one state.
 */
#ifndef PORTS_DEVICELIB_H
#define PORTS_DEVICELIB_H

#define _GNU_SOURCE
#include <dlfcn.h>
#include <limits.h>
#include <stdio.h>
#include <string.h>

enum { PORT_RS232 = 0, PORT_RS485 = 1, PORT_USB = 2 };

static inline void *devicelib_fn(const char *name)
{
    static void *h;
    if (!h) {
        Dl_info info;
        char path[PATH_MAX];
        if (!dladdr((void *)devicelib_fn, &info) || !info.dli_fname) return NULL;
        const char *slash = strrchr(info.dli_fname, '/');
        if (slash) snprintf(path, sizeof path, "%.*s/HT_DeviceLib.dll", (int)(slash - info.dli_fname), info.dli_fname);
        else snprintf(path, sizeof path, "./HT_DeviceLib.dll");
        h = dlopen(path, RTLD_NOW | RTLD_LOCAL);
        if (!h) return NULL;
    }
    return dlsym(h, name);
}

/* Number of instruments answering on the port (0 when none), or -1 without HT_DeviceLib. */
static inline int port_open(int port_type, int port, int baud)
{
    int (*fn)(int, int, int) = (int (*)(int, int, int))devicelib_fn("HTSIM_PortOpen");
    return fn ? fn(port_type, port, baud) : -1;
}

static inline int port_close(int port_type)
{
    int (*fn)(int) = (int (*)(int))devicelib_fn("HTSIM_PortClose");
    return fn ? fn(port_type) : -1;
}

/* Writes a version text into the caller's UTF-16 buffer. */
static inline int put_version(unsigned short *buf, unsigned short maxlen, const char *text)
{
    if (!buf || maxlen == 0) return (int)0xE0000008;
    unsigned short n = 0;
    for (; text[n] && n + 1 < maxlen; n++) buf[n] = (unsigned char)text[n];
    buf[n] = 0;
    return 0;
}

#endif
