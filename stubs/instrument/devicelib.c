/*
 * Stand-in for HT_DeviceLib.dll, the maker's native instrument library behind CHTComLib (004) and
 * CHTTcpLib (006), for running the program on Linux without instruments. Built as
 * runtimes/win-x64/native/HT_DeviceLib.dll: CHTComLib's constructor loads that file through
 * kernel32 LoadLibrary, and the [DllImport("HT_DeviceLib.dll")] calls reach the same file through
 * the dllmap in windows/dllmap.config, so both see one library and one state.
 *
 * It serves the entry points that the instrument jobs of the program reach (connect, detect,
 * device list and parameters, online mode, memory transfer into .MWF, linearisation tables), for
 * ONE simulated instrument (sim.c). Over USB, RS232 and RS485 the instrument is simulated here;
 * the port libraries (ports/) open the ports through HTSIM_PortOpen and the instrument answers only
 * while the environment variable HTSIM_INSTRUMENT is set (not "0"). Over TCP/IP, CHTTcpLib talks to
 * the loopback instrument server (server.c) and hands its answers to the Analyze / Throw functions
 * below, which read the text formats that server writes (described there).
 *
 * Return codes are the library's: 0 = done, 0xE00000xx = error (CHTComLib.ErrorCodeToString).
 * Strings from .NET come as UTF-16 (Char*), strings to .NET as UTF-8 bytes ended by 0.
 */
#define _GNU_SOURCE
#include "sim.h"

#include <dlfcn.h>
#include <limits.h>
#include <math.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef uint16_t char16;

#define OK                          0
#define YES                         1
#define NO                          0
#define E_INVALID_DEVINDEX          ((int)0xE0000002)
#define E_LIB_OPEN                  ((int)0xE0000003)
#define E_INVALID_PARAMETER         ((int)0xE0000008)
#define E_NO_DEVICE                 ((int)0xE0000012)
#define E_ONLINE_RATE               ((int)0xE0000021)
#define E_ONLINE_CHN                ((int)0xE0000022)
#define E_ONLINE_NO_VALUE           ((int)0xE0000023)
#define E_ONLINE_ACTIVE             ((int)0xE0000024)
#define E_SERIE_SELECT              ((int)0xE0000031)
#define E_SERIE_EMPTY               ((int)0xE0000032)
#define E_SERIE_TRANSFERPROCESS     ((int)0xE0000039)
#define E_CHNPAR_LINTAB             ((int)0xE0000057)
#define E_DEVICEPAR_LANGUAGE        ((int)0xE00000C0)
#define E_DEVICEPAR_COMPANY         ((int)0xE00000C1)
#define E_INVALID_CHANNEL_INDEX     ((int)0xE0000100)
#define E_MEMORY_TRANSFER_RUNNING   ((int)0xE0000114)
#define TRANSFER_SERIES_IS_CANCELED 2

#define NATIVE_DLL_VERSION 0x05080000            /* 5.8.0.0, as CHTComLib.DLL_VERSION */
#define SERIES_NAME_SIZE   20
#define MAXCH              64

/* CHTComLib's DEVICE struct (CHTComLib.CodesAndStructures.cs), sequential layout. */
typedef struct {
    int16_t kzValid, DeviceIndex;
    uint8_t Name[31];
    uint8_t SpecialFunctionMask;
    uint16_t Type, SubType;
    uint32_t SerialNo;
    uint8_t VersionsLetter, VersionsNo;
    uint16_t MaxMem, SizeReceiveBuf, SizeSendBuf;
    uint8_t ADchannels, FRQchannels, DIOchannels, SPECchannels, AAchannels, RS232Min, USBMin;
    uint16_t CodePage;
    uint8_t HWVersion, ReservedForLater;
    uint32_t SupportMask;
} DEVICE;
_Static_assert(sizeof(DEVICE) == 68, "DEVICE layout");

/* CHTComLib.ONLINE_CHN (CHTComLib.SharedTypes.cs). */
typedef struct {
    uint64_t ChannelMask, RealChannelMask;
    uint8_t Variable[5];
    uint8_t Unit[11];
} ONLINE_CHN;
_Static_assert(sizeof(ONLINE_CHN) == 32, "ONLINE_CHN layout");

/* A channel as detected: from the simulated instrument, or from the TCP server's PKR answers. */
typedef struct {
    char name[50], variable[6], unit[12], number[16], signal[64], cal[64], zero[32], filter[64];
    int frequency;
} chan_t;

enum { IF_RS232 = 0, IF_RS485 = 1, IF_USB = 2, IF_TCP = 3, IF_TCPINT = 4 };

static pthread_mutex_t mx = PTHREAD_MUTEX_INITIALIZER;
static sim_state_t st;                  /* the simulated instrument (USB / RS232 / RS485) */
static int iface = IF_USB;              /* HT_DeviceLib_SetInterface */
static int port_count[3];               /* instruments found by the port libraries, per interface */
static int ninstr;                      /* HT_DeviceLib_SetNumberInstruments */
static int detected;                    /* device 0 detected since the interface was opened */
static DEVICE dev;
static chan_t chans[MAXCH];
static int nchan;                       /* channels of the instrument */
static int nonl;                        /* online channels ... */
static int onl2chn[MAXCH];              /* ... and the channel each one measures */
static char company[64];

/* device parameters: the working copy that Get/Set change, written to the instrument on Write */
static int par_language;
static char par_company[64];

/* online mode */
static int online;
static uint64_t onl_mask;
static uint32_t onl_rate_ms, onl_records;
static double onl_t0;                   /* monotonic time of record 0 */
static uint32_t onl_next;               /* next record to hand out */
static double epoch;                    /* monotonic time at load: simulation time 0 */
static char tcp_cmd[64];                /* command CHTTcpLib sends to start online mode */
static int tcp_cmd_len;

/* TCP online records: values parsed from the server's stream, a queue of records */
#define QCAP 4096
static float q[QCAP][MAXCH];
static int q_head, q_count, q_width;
static char frag[4096];                 /* record text not yet complete */
static int frag_len, in_rec;

/* memory transfer */
static volatile int xfer_active, xfer_cancel;
static volatile float xfer_file_status, xfer_rec_status;
static char fmt_dir[256], fmt_name[256];

static double now_s(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

__attribute__((constructor)) static void init(void)
{
    sim_init(&st);
    epoch = now_s();
}

/* ---------- helpers ---------- */

static void copy_str(char *dst, size_t size, const char *src)
{
    snprintf(dst, size, "%s", src ? src : "");
}

/* UTF-16 (0-ended) to UTF-8. */
static void from16(const char16 *w, char *out, size_t size)
{
    size_t o = 0;
    for (size_t i = 0; w && w[i] && o + 4 < size; i++) {
        uint32_t c = w[i];
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = (char)(0xC0 | c >> 6); out[o++] = (char)(0x80 | (c & 0x3F)); }
        else { out[o++] = (char)(0xE0 | c >> 12); out[o++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[o++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[o] = 0;
}

/* UTF-8 to UTF-16 (0-ended), for the MWF library. */
static void to16(const char *s, char16 *out, size_t size)
{
    const unsigned char *u = (const unsigned char *)s;
    size_t o = 0;
    while (*u && o + 1 < size) {
        uint32_t c = *u++;
        if (c >= 0xE0 && u[0] && u[1]) { c = ((c & 0x0F) << 12) | ((u[0] & 0x3F) << 6) | (u[1] & 0x3F); u += 2; }
        else if (c >= 0xC0 && u[0]) { c = ((c & 0x1F) << 6) | (u[0] & 0x3F); u++; }
        out[o++] = (char16)c;
    }
    out[o] = 0;
}

/* Into a fixed field of the .NET structs: zero-padded, not necessarily ended by 0. */
static void put_fixed(uint8_t *dst, size_t size, const char *src)
{
    size_t n = strlen(src);
    memset(dst, 0, size);
    memcpy(dst, src, n < size ? n : size);
}

static int put_str(uint8_t *p, size_t size, const char *s)
{
    if (!p) return E_INVALID_PARAMETER;
    snprintf((char *)p, size, "%s", s);
    return OK;
}

static int check_dev(short d)
{
    if (!detected) return E_NO_DEVICE;
    if (d != 0) return E_INVALID_DEVINDEX;
    return OK;
}

static int check_onl(short d, short idx)
{
    int r = check_dev(d);
    if (r) return r;
    if (idx < 0 || idx >= nonl) return E_INVALID_CHANNEL_INDEX;
    return OK;
}

static const chan_t *onl_chan(short idx) { return &chans[onl2chn[idx]]; }

/* Fills DEVICE and the channel list from the simulated instrument. */
static void detect_sim(short d)
{
    memset(&dev, 0, sizeof(dev));
    dev.kzValid = 1;
    dev.DeviceIndex = d;
    put_fixed(dev.Name, sizeof(dev.Name), SIM_NAME);
    dev.SpecialFunctionMask = 0x01;
    dev.Type = SIM_TYPE;
    dev.SubType = SIM_SUBTYPE;
    dev.SerialNo = SIM_SERIAL;
    dev.VersionsLetter = SIM_LETTER;
    dev.VersionsNo = SIM_VERSION;
    dev.MaxMem = SIM_MAXMEM;
    dev.SizeReceiveBuf = iface == IF_USB ? 65535 : 8192;
    dev.SizeSendBuf = 512;
    dev.ADchannels = SIM_NAD;
    dev.FRQchannels = SIM_NFRQ;
    dev.RS232Min = 0x30;
    dev.USBMin = 0x40;
    dev.CodePage = SIM_CODEPAGE;
    dev.HWVersion = SIM_HWVERSION;
    nchan = nonl = SIM_NCH;
    for (int i = 0; i < SIM_NCH; i++) {
        const sim_channel_t *c = &sim_channels[i];
        chan_t *t = &chans[i];
        copy_str(t->name, sizeof t->name, c->name);
        copy_str(t->variable, sizeof t->variable, c->variable);
        copy_str(t->unit, sizeof t->unit, c->unit);
        copy_str(t->number, sizeof t->number, c->number);
        copy_str(t->signal, sizeof t->signal, c->signal);
        copy_str(t->cal, sizeof t->cal, c->cal);
        copy_str(t->zero, sizeof t->zero, c->zero);
        copy_str(t->filter, sizeof t->filter, c->filter);
        t->frequency = c->frequency;
        onl2chn[i] = i;
    }
    copy_str(company, sizeof company, st.company);
    par_language = st.language;
    copy_str(par_company, sizeof par_company, st.company);
}

/* Splits the text of a server answer (after the leading DLE and the command letters) at ';'. */
static int split(const uint8_t *buf, int len, int skip, char *text, size_t size, char **field, int maxf)
{
    int start = (len > 0 && buf[0] == 0x10) ? 1 : 0;     /* CHTTcpLib keeps the frame's DLE */
    int end = len - 1;                                   /* ... and the block check byte */
    if (end - start < skip) return 0;
    int n = end - start - skip;
    if (n >= (int)size) n = (int)size - 1;
    memcpy(text, buf + start + skip, n);
    text[n] = 0;
    int nf = 0;
    char *p = text;
    while (nf < maxf) {
        field[nf++] = p;
        p = strchr(p, ';');
        if (!p) break;
        *p++ = 0;
    }
    return nf;
}

static void stop_online(void)
{
    online = 0;
    q_head = q_count = 0;
    frag_len = in_rec = 0;
    tcp_cmd_len = 0;
}

/* ---------- interface (called by the port libraries, ports/) ---------- */

/* Opens a port; returns the number of instruments that answer on it (0 or 1). */
int HTSIM_PortOpen(int interface, int port, int baud)
{
    if (interface < 0 || interface > 2) return 0;
    int n = 0;
    if (sim_present()) {
        if (interface == IF_RS232)
            n = (port == 0 || port == SIM_RS232_PORT) && (baud == 0 || baud == SIM_RS232_BAUD);
        else if (interface == IF_RS485)
            n = baud == 0 || baud == SIM_RS485_BAUD;
        else
            n = 1;
    }
    pthread_mutex_lock(&mx);
    port_count[interface] = n;
    detected = 0;
    stop_online();
    pthread_mutex_unlock(&mx);
    return n;
}

int HTSIM_PortClose(int interface)
{
    if (interface < 0 || interface > 2) return 0;
    pthread_mutex_lock(&mx);
    port_count[interface] = 0;
    if (iface == interface) { detected = 0; stop_online(); }
    pthread_mutex_unlock(&mx);
    return 0;
}

int HT_DeviceLib_SetDebugMask(int mask) { (void)mask; return OK; }
int HT_DeviceLib_SetWireless(short kz) { (void)kz; return OK; }
int HT_DeviceLib_SetLastAdrRS485(int adr) { (void)adr; return OK; }
int HT_DeviceLib_GetNativeDllVersion(void) { return NATIVE_DLL_VERSION; }

int HT_DeviceLib_SetInterface(short interface)
{
    if (interface < 0 || interface > IF_TCPINT) return E_INVALID_PARAMETER;
    pthread_mutex_lock(&mx);
    iface = interface;
    pthread_mutex_unlock(&mx);
    return OK;
}

int HT_DeviceLib_SetNumberInstruments(unsigned short number)
{
    ninstr = number;
    return OK;
}

/* Detection: over USB/RS232/RS485 the simulated instrument answers; over TCP pBuf holds the
   server's answer to "V": "V<name>;<type hex>;<subtype hex>;<version byte hex>;<letter>;<AD>;
   <FRQ>;<DIO>;<memory places>;<code page>;<hardware version>". */
int HT_DeviceLib_DetectInstrument(short d, DEVICE *p, const uint8_t *buf, short len)
{
    if (!p) return E_INVALID_PARAMETER;
    int r = OK;
    pthread_mutex_lock(&mx);
    if (iface == IF_TCP || iface == IF_TCPINT) {
        char text[512], *f[12];
        int nf = split(buf, len, 1, text, sizeof text, f, 12);
        if (d != 0 || ninstr < 1) r = E_INVALID_DEVINDEX;
        else if (nf < 11 || !(len > 1 && buf[buf[0] == 0x10 ? 1 : 0] == 'V')) r = E_NO_DEVICE;
        else {
            memset(&dev, 0, sizeof(dev));
            dev.kzValid = 1;
            dev.DeviceIndex = d;
            put_fixed(dev.Name, sizeof(dev.Name), f[0]);
            dev.SpecialFunctionMask = 0x01;
            dev.Type = (uint16_t)strtoul(f[1], NULL, 16);
            dev.SubType = (uint16_t)strtoul(f[2], NULL, 16);
            dev.VersionsNo = (uint8_t)strtoul(f[3], NULL, 16);
            dev.VersionsLetter = (uint8_t)f[4][0];
            dev.ADchannels = (uint8_t)atoi(f[5]);
            dev.FRQchannels = (uint8_t)atoi(f[6]);
            dev.DIOchannels = (uint8_t)atoi(f[7]);
            dev.MaxMem = (uint16_t)atoi(f[8]);
            dev.CodePage = (uint16_t)atoi(f[9]);
            dev.HWVersion = (uint8_t)atoi(f[10]);
            dev.SizeReceiveBuf = 16384;
            dev.SizeSendBuf = 512;
            nchan = dev.ADchannels + dev.FRQchannels + dev.DIOchannels;
            if (nchan > MAXCH) nchan = MAXCH;
            memset(chans, 0, sizeof(chans));
            nonl = 0;
            detected = 1;
        }
    } else if (iface > IF_USB || port_count[iface] < 1) {
        r = E_LIB_OPEN;
    } else if (d < 0 || d >= port_count[iface]) {
        r = E_INVALID_DEVINDEX;
    } else {
        detect_sim(d);
        detected = 1;
    }
    if (r == OK) *p = dev;
    pthread_mutex_unlock(&mx);
    return r;
}

int HT_DeviceLib_DetectInstrumentLight(short d, DEVICE *p, const uint8_t *buf, short len)
{
    return HT_DeviceLib_DetectInstrument(d, p, buf, len);
}

int HT_DeviceLib_Release(void)
{
    pthread_mutex_lock(&mx);
    detected = 0;
    stop_online();
    pthread_mutex_unlock(&mx);
    return OK;
}

int HT_DeviceLib_Is_Function_Active(void) { return xfer_active; }

int HT_DeviceLib_SetDevSerialNumber(short d, int serial)
{
    if (d != 0) return E_INVALID_DEVINDEX;
    dev.SerialNo = (uint32_t)serial;
    return OK;
}

int HT_DeviceLib_SetDevCompany(short d, const uint8_t *buf)
{
    if (d != 0) return E_INVALID_DEVINDEX;
    if (!buf) return E_INVALID_PARAMETER;
    const char *s = (const char *)buf + (buf[0] == 0x10 ? 1 : 0);
    int n = 0;
    while (n < (int)sizeof(company) - 1 && s[n] >= 0x20) n++;    /* up to the block check byte */
    memcpy(company, s, n);
    company[n] = 0;
    copy_str(par_company, sizeof par_company, company);
    return OK;
}

int HT_DeviceLib_GetDeviceCodePage(short d) { int r = check_dev(d); return r ? r : dev.CodePage; }

/* ---------- device parameters ---------- */

int HT_DeviceLib_ReadDeviceParameter(short d)
{
    int r = check_dev(d);
    if (r) return r;
    if (iface <= IF_USB) {
        par_language = st.language;
        copy_str(par_company, sizeof par_company, st.company);
    }
    return OK;
}

int HT_DeviceLib_WriteDeviceParameter(short d)
{
    int r = check_dev(d);
    if (r) return r;
    st.language = par_language;
    copy_str(st.company, sizeof st.company, par_company);
    copy_str(company, sizeof company, par_company);
    return OK;
}

int HT_DeviceLib_GetDeviceLanguage(short d) { int r = check_dev(d); return r ? r : par_language; }

int HT_DeviceLib_SetDeviceLanguage(short d, short language)
{
    int r = check_dev(d);
    if (r) return r;
    if (!((language >= 1 && language <= 22) || language == 99)) return E_DEVICEPAR_LANGUAGE;
    par_language = language;
    return OK;
}

int HT_DeviceLib_GetDeviceCompanyName(short d, uint8_t *p)
{
    int r = check_dev(d);
    return r ? r : put_str(p, 64, par_company);
}

int HT_DeviceLib_SetDeviceCompanyName(short d, const char16 *name)
{
    int r = check_dev(d);
    if (r) return r;
    if (!name) return E_INVALID_PARAMETER;
    char s[256];
    from16(name, s, sizeof s);
    if (strlen(s) > 47) return E_DEVICEPAR_COMPANY;            /* the instrument keeps 47 bytes */
    copy_str(par_company, sizeof par_company, s);
    return OK;
}

/* ---------- channels ---------- */

int HT_DeviceLib_GetMaxChannels(short d) { return d == 0 && detected ? nchan : 0; }

int HT_DeviceLib_GetNumberOnlineChannel(short d) { int r = check_dev(d); return r ? r : nonl; }

int HT_DeviceLib_OnlIdx2ChnIdx(short idx) { return idx >= 0 && idx < nonl ? onl2chn[idx] : E_INVALID_CHANNEL_INDEX; }

int HT_DeviceLib_GetOnlineChannel(short d, short idx, ONLINE_CHN *p)
{
    int r = check_onl(d, idx);
    if (r) return r;
    if (!p) return E_INVALID_PARAMETER;
    memset(p, 0, sizeof(*p));
    p->ChannelMask = 1ull << idx;
    p->RealChannelMask = 1ull << onl2chn[idx];
    put_fixed(p->Variable, sizeof(p->Variable), onl_chan(idx)->variable);
    put_fixed(p->Unit, sizeof(p->Unit), onl_chan(idx)->unit);
    return OK;
}

int HT_DeviceLib_GetOnlineNumberChannel(short d, short idx)
{
    int r = check_onl(d, idx);
    return r ? r : atoi(onl_chan(idx)->number);
}

#define ONL_STR(fn, field, size) \
    int fn(short d, short idx, uint8_t *p) \
    { int r = check_onl(d, idx); return r ? r : put_str(p, size, onl_chan(idx)->field); }
ONL_STR(HT_DeviceLib_GetOnlineChannelName, name, 50)
ONL_STR(HT_DeviceLib_GetOnlineChannelNumber, number, 50)
ONL_STR(HT_DeviceLib_GetOnlineChannelSignal, signal, 128)
ONL_STR(HT_DeviceLib_GetOnlineChannelCal, cal, 128)
ONL_STR(HT_DeviceLib_GetOnlineChannelZeroPoint, zero, 128)
ONL_STR(HT_DeviceLib_GetOnlineChannelFilter, filter, 128)

int HT_DeviceLib_IsOnlineChannelISDS(short d, short idx) { int r = check_onl(d, idx); return r ? r : NO; }
int HT_DeviceLib_IsOnlineChannelMultiChannel(short d, short idx) { int r = check_onl(d, idx); return r ? r : NO; }
int HT_DeviceLib_GetOnlineChannelIndRate(short d, short idx) { int r = check_onl(d, idx); return r ? r : 1; }

/* ---------- linearisation (the simulated instrument's tables; not over TCP) ---------- */

static int check_lin(short d, short idx)
{
    int r = check_onl(d, idx);
    if (r) return r;
    if (iface > IF_USB) return E_CHNPAR_LINTAB;
    return OK;
}

int HT_DeviceLib_IsOnlineChannelLinearisation(short d, short idx)
{
    int r = check_onl(d, idx);
    if (r) return r;
    return iface <= IF_USB && st.lintab[onl2chn[idx]].active ? YES : NO;
}

int HT_DeviceLib_GetOnlineChannelLinTable(short d, short idx, uint8_t *p)
{
    int r = check_onl(d, idx);
    if (r) return r;
    const sim_lintab_t *t = &st.lintab[onl2chn[idx]];
    return put_str(p, 200, iface <= IF_USB && t->active ? t->name : "");
}

/* pValues: pairs (measured, displayed) one after the other, SIM_LINMAX at most; *pCount: the
   number of pairs (a float, as CHTComLib passes it). */
int HT_DeviceLib_ReadOnlineChannelLinTab(short d, short idx, float *pValues, float *pCount)
{
    int r = check_lin(d, idx);
    if (r) return r;
    if (!pValues || !pCount) return E_INVALID_PARAMETER;
    pthread_mutex_lock(&mx);
    const sim_lintab_t *t = &st.lintab[onl2chn[idx]];
    int n = t->active ? t->n : 0;
    for (int i = 0; i < n; i++) {
        pValues[2 * i] = t->pt[i][0];
        pValues[2 * i + 1] = t->pt[i][1];
    }
    *pCount = (float)n;
    pthread_mutex_unlock(&mx);
    return OK;
}

int HT_DeviceLib_WriteOnlineChannelLinTab(short d, short idx, const float *pValues, const float *pCount)
{
    int r = check_lin(d, idx);
    if (r) return r;
    if (!pValues || !pCount) return E_INVALID_PARAMETER;
    char name[20];
    snprintf(name, sizeof name, "LIN %s", onl_chan(idx)->name);
    pthread_mutex_lock(&mx);
    r = sim_lintab_set(&st.lintab[onl2chn[idx]], name, pValues, (int)*pCount) ? E_CHNPAR_LINTAB : OK;
    pthread_mutex_unlock(&mx);
    return r;
}

int HT_DeviceLib_DeleteOnlineChannelLinTab(short d, short idx)
{
    int r = check_lin(d, idx);
    if (r) return r;
    pthread_mutex_lock(&mx);
    memset(&st.lintab[onl2chn[idx]], 0, sizeof(sim_lintab_t));
    pthread_mutex_unlock(&mx);
    return OK;
}

/* ---------- online mode ---------- */

int HT_DeviceLib_GetMaxOnlineRateMS(short d, uint64_t mask, uint32_t records)
{
    (void)mask; (void)records;
    int r = check_dev(d);
    return r ? r : 10;
}

int HT_DeviceLib_GetMaxOnlineChannels(short d, uint32_t rate, uint32_t records)
{
    (void)rate; (void)records;
    int r = check_dev(d);
    return r ? r : nonl;
}

int HT_DeviceLib_GetMaxOnlineRecords(short d, uint64_t mask, uint32_t rate)
{
    (void)mask; (void)rate;
    int r = check_dev(d);
    return r ? r : 1000000;
}

uint64_t HT_DeviceLib_GetMeasuringChannelMask(short d)
{
    return check_dev(d) || nonl == 0 ? 0 : (nonl >= 64 ? ~0ull : (1ull << nonl) - 1);
}

/* Records at the scan rate from now on; Records 0 = no end. Over TCP the command for the
   server is prepared here ("ON;<mask hex>;<rate ms>;<records>", HT_DeviceLib_GetCommandToSend). */
int HT_DeviceLib_StartOnlineMode(short d, uint64_t mask, uint32_t rate_ms, uint32_t records)
{
    int r = check_dev(d);
    if (r) return r;
    if (rate_ms < 10) return E_ONLINE_RATE;
    if (mask == 0 || (nonl < 64 && (mask >> nonl) != 0)) return E_ONLINE_CHN;
    pthread_mutex_lock(&mx);
    if (online) r = E_ONLINE_ACTIVE;
    else {
        stop_online();
        online = 1;
        onl_mask = mask;
        onl_rate_ms = rate_ms;
        onl_records = records;
        onl_t0 = now_s();
        onl_next = 0;
        q_width = sim_popcount(mask);
        if (iface == IF_TCP || iface == IF_TCPINT)
            tcp_cmd_len = snprintf(tcp_cmd, sizeof tcp_cmd, "ON;%llx;%u;%u",
                                   (unsigned long long)mask, rate_ms, records);
    }
    pthread_mutex_unlock(&mx);
    return r;
}

int HT_DeviceLib_StopOnlineMode(short d)
{
    int r = check_dev(d);
    if (r) return r;
    pthread_mutex_lock(&mx);
    stop_online();
    pthread_mutex_unlock(&mx);
    return OK;
}

int HT_DeviceLib_GetCommandToSend(uint8_t *p)
{
    pthread_mutex_lock(&mx);
    int n = tcp_cmd_len;
    if (n > 0 && p) memcpy(p, tcp_cmd, n);
    tcp_cmd_len = 0;
    pthread_mutex_unlock(&mx);
    return n;
}

/* Number of records due since the start (serial interfaces). */
static uint32_t records_due(void)
{
    double due = floor((now_s() - onl_t0) * 1000.0 / onl_rate_ms) + 1;
    if (onl_records && due > onl_records) due = onl_records;
    return (uint32_t)due;
}

static int next_record(short d, float *p, short *state)
{
    int r = check_dev(d);
    if (r) return r;
    if (!p) return E_INVALID_PARAMETER;
    pthread_mutex_lock(&mx);
    r = E_ONLINE_NO_VALUE;
    if (online && (iface == IF_TCP || iface == IF_TCPINT)) {
        if (q_count > 0) {
            for (int i = 0; i < q_width; i++) {
                p[i] = q[q_head][i];
                if (state) state[i] = 0;
            }
            q_head = (q_head + 1) % QCAP;
            q_count--;
            r = OK;
        }
    } else if (online && onl_next < records_due()) {
        double t = onl_t0 - epoch + (double)onl_next * onl_rate_ms / 1000.0;
        int k = 0;
        for (int i = 0; i < nonl; i++) {
            if (!(onl_mask & (1ull << i))) continue;
            int ch = onl2chn[i];
            p[k] = (float)sim_value(&st.lintab[ch], ch, t);
            if (state) state[k] = 0;                          /* HTCL_VALUE_STATUS.OK */
            k++;
        }
        onl_next++;
        r = OK;
    }
    pthread_mutex_unlock(&mx);
    return r;
}

int HT_DeviceLib_GetOnlineRecordWithState(short d, float *p, short *state) { return next_record(d, p, state); }
int HT_DeviceLib_GetOnlineRecord(short d, float *p) { return next_record(d, p, NULL); }

int HT_DeviceLib_IsNewOnlineRecord(void)
{
    pthread_mutex_lock(&mx);
    int r = online && ((iface >= IF_TCP) ? q_count > 0 : onl_next < records_due());
    pthread_mutex_unlock(&mx);
    return r;
}

/* ---------- TCP: answers of the loopback server, handed over by CHTTcpLib ---------- */

int HT_DeviceLib_SetInstrumentType(short d, unsigned short type)
{
    if (d != 0) return E_INVALID_DEVINDEX;
    dev.Type = type;
    return OK;
}

int HT_DeviceLib_If_Support_Command_AKA(short d) { (void)d; return NO; }
int HT_DeviceLib_If_Support_Command_AKV(short d) { (void)d; return NO; }
int HT_DeviceLib_If_Support_Command_MI(short d) { (void)d; return NO; }
int HT_DeviceLib_If_Support_Command_PKR(short d) { (void)d; return YES; }

/* Answer to "K": "K<number of online channels>;<channel of online channel 0>,<...>,..." */
int HT_DeviceLib_AnalyzeCommand_K(short d, const uint8_t *buf, short len)
{
    if (d != 0) return E_INVALID_DEVINDEX;
    char text[1024], *f[2];
    if (split(buf, len, 1, text, sizeof text, f, 2) < 2) return E_INVALID_PARAMETER;
    pthread_mutex_lock(&mx);
    int n = atoi(f[0]);
    if (n > MAXCH) n = MAXCH;
    char *p = f[1];
    nonl = 0;
    for (int i = 0; i < n && p && *p; i++) {
        int ch = atoi(p);
        if (ch >= 0 && ch < MAXCH) onl2chn[nonl++] = ch;
        p = strchr(p, ',');
        if (p) p++;
    }
    pthread_mutex_unlock(&mx);
    return OK;
}

/* Answer to "PKR<channel>": "R<channel>;<name>;<variable>;<unit>;<number>;<signal>;<cal>;
   <zero point>;<filter>;<0 = AD, 1 = frequency>" */
int HT_DeviceLib_AnalyzeCommand_PKR(short d, short onl, short ch, const uint8_t *buf, short len)
{
    (void)onl;
    if (d != 0) return E_INVALID_DEVINDEX;
    char text[1024], *f[10];
    if (split(buf, len, 1, text, sizeof text, f, 10) < 10) return E_INVALID_PARAMETER;
    if (atoi(f[0]) != ch || ch < 0 || ch >= MAXCH) return E_INVALID_CHANNEL_INDEX;
    pthread_mutex_lock(&mx);
    chan_t *t = &chans[ch];
    copy_str(t->name, sizeof t->name, f[1]);
    copy_str(t->variable, sizeof t->variable, f[2]);
    copy_str(t->unit, sizeof t->unit, f[3]);
    copy_str(t->number, sizeof t->number, f[4]);
    copy_str(t->signal, sizeof t->signal, f[5]);
    copy_str(t->cal, sizeof t->cal, f[6]);
    copy_str(t->zero, sizeof t->zero, f[7]);
    copy_str(t->filter, sizeof t->filter, f[8]);
    t->frequency = atoi(f[9]);
    if (ch >= nchan) nchan = ch + 1;
    pthread_mutex_unlock(&mx);
    return OK;
}

/* The PKR answer also describes the online channel; the K answer has already mapped it. */
int HT_DeviceLib_AnalyzeCommand_MI0K(short d, short onl, const uint8_t *buf, short len)
{
    (void)buf; (void)len;
    if (d != 0) return E_INVALID_DEVINDEX;
    return onl >= 0 && onl < nonl ? OK : E_INVALID_CHANNEL_INDEX;
}

/* The online stream: records "<v1;v2;...>" (values of the started channels, in channel order),
   one DLE frame each; CHTTcpLib passes the bytes as they come, with the frames' DLE and block
   check bytes, in pieces of any size. Everything outside < > is framing and skipped. */
int HT_DeviceLib_ThrowOnlineBuffer(const uint8_t *buf, short len)
{
    pthread_mutex_lock(&mx);
    for (int i = 0; online && buf && i < len; i++) {
        char c = (char)buf[i];
        if (c == '<') { in_rec = 1; frag_len = 0; continue; }
        if (!in_rec) continue;
        if (c == '>') {
            frag[frag_len] = 0;
            float v[MAXCH];
            int n = 0;
            char *p = frag;
            while (n < MAXCH && *p) {
                char *e;
                v[n++] = strtof(p, &e);
                if (e == p) { n = -1; break; }
                p = (*e == ';') ? e + 1 : e;
            }
            if (n == q_width && q_count < QCAP) {
                memcpy(q[(q_head + q_count) % QCAP], v, n * sizeof(float));
                q_count++;
            }
            in_rec = 0;
            continue;
        }
        if (!((c >= '0' && c <= '9') || c == '.' || c == '-' || c == '+' || c == 'e' || c == ';')
            || frag_len >= (int)sizeof(frag) - 1)
            in_rec = 0;                                     /* not a record: framing bytes */
        else
            frag[frag_len++] = c;
    }
    pthread_mutex_unlock(&mx);
    return NO;                                              /* YES would end the online thread */
}

/* ---------- memory: the simulated instrument's stored measurements ---------- */

static int check_mem(short d, short m, int need_used)
{
    int r = check_dev(d);
    if (r) return r;
    if (m < 0 || m >= SIM_MAXMEM) return E_SERIE_SELECT;
    if (need_used && !st.series[m].used) return E_SERIE_EMPTY;
    return OK;
}

int HT_DeviceLib_GetSeriesNameSize(short d) { (void)d; return SERIES_NAME_SIZE; }

/* One name of SERIES_NAME_SIZE bytes per memory place (empty = free); returns the bytes written. */
int HT_DeviceLib_GetSeriesNames(short d, uint8_t *p)
{
    int r = check_dev(d);
    if (r) return r;
    if (!p) return E_INVALID_PARAMETER;
    pthread_mutex_lock(&mx);
    memset(p, 0, SIM_MAXMEM * SERIES_NAME_SIZE);
    for (int i = 0; i < SIM_MAXMEM; i++)
        if (st.series[i].used) memcpy(p + i * SERIES_NAME_SIZE, st.series[i].name, strlen(st.series[i].name));
    pthread_mutex_unlock(&mx);
    return SIM_MAXMEM * SERIES_NAME_SIZE;
}

#define SER_INT(fn, expr) \
    int fn(short d, short m) { int r = check_mem(d, m, 1); if (r) return r; const sim_series_t *se = &st.series[m]; return (expr); }
SER_INT(HT_DeviceLib_GetSeriesNumberRecords, se->records)
SER_INT(HT_DeviceLib_GetSeriesNumberTriggerRecord, ((void)se, 0))
SER_INT(HT_DeviceLib_GetSeriesScanRateUsec, se->rate_us)
SER_INT(HT_DeviceLib_GetSeriesYear, se->year)
SER_INT(HT_DeviceLib_GetSeriesMonth, se->month)
SER_INT(HT_DeviceLib_GetSeriesDay, se->day)
SER_INT(HT_DeviceLib_GetSeriesHour, se->hour)
SER_INT(HT_DeviceLib_GetSeriesMinute, se->minute)
SER_INT(HT_DeviceLib_GetSeriesNumberChannel, sim_popcount(se->mask))
SER_INT(HT_DeviceLib_GetSeriesCodePage, ((void)se, SIM_CODEPAGE))

static void series_file_name(const sim_series_t *se, char *out, size_t size, int formatted)
{
    if (formatted)
        snprintf(out, size, "%s_%04d%02d%02d_%02d%02d", se->name, se->year, se->month, se->day, se->hour, se->minute);
    else
        snprintf(out, size, "%s.MWF", se->name);
    for (char *c = out; *c; c++)
        if (*c == ' ') *c = '_';
}

int HT_DeviceLib_GetSeriesName(short d, short m, uint8_t *p)
{
    int r = check_mem(d, m, 1);
    return r ? r : put_str(p, 50, st.series[m].name);
}

int HT_DeviceLib_GetSeriesFileName(short d, short m, uint8_t *p)
{
    int r = check_mem(d, m, 1);
    if (r) return r;
    char s[50];
    series_file_name(&st.series[m], s, sizeof s, 0);
    return put_str(p, 50, s);
}

int HT_DeviceLib_GetSeriesFormattedFileName(short d, short m, uint8_t *p)
{
    int r = check_mem(d, m, 1);
    if (r) return r;
    char s[50];
    series_file_name(&st.series[m], s, sizeof s, 1);
    return put_str(p, 50, s);
}

int HT_DeviceLib_GetSeriesTrigger(short d, short m, uint8_t *p)
{
    int r = check_mem(d, m, 1);
    return r ? r : put_str(p, 300, "no trigger");
}

int HT_DeviceLib_GetSeriesInformation(short d, short m, uint8_t *p)
{
    int r = check_mem(d, m, 1);
    if (r) return r;
    const sim_series_t *se = &st.series[m];
    char s[300];
    snprintf(s, sizeof s, "%s: %d channels, %d records at %g ms", se->name, sim_popcount(se->mask),
             se->records, se->rate_us / 1000.0);
    return put_str(p, 300, s);
}

/* Channel c of a series is the c-th recorded channel of the instrument. */
static int series_channel(short d, short m, short c)
{
    int r = check_mem(d, m, 1);
    if (r) return r;
    for (int ch = 0, k = 0; ch < SIM_NCH; ch++)
        if (st.series[m].mask & (1ull << ch))
            if (k++ == c) return ch;
    return E_INVALID_CHANNEL_INDEX;
}

#define SER_STR(fn, field, size) \
    int fn(short d, short m, short c, uint8_t *p) \
    { int ch = series_channel(d, m, c); return ch < 0 ? ch : put_str(p, size, sim_channels[ch].field); }
SER_STR(HT_DeviceLib_GetSeriesChannelVariable, variable, 50)
SER_STR(HT_DeviceLib_GetSeriesChannelUnit, unit, 50)
SER_STR(HT_DeviceLib_GetSeriesChannelName, name, 50)
SER_STR(HT_DeviceLib_GetSeriesChannelNumber, number, 50)
SER_STR(HT_DeviceLib_GetSeriesChannelSignal, signal, 128)
SER_STR(HT_DeviceLib_GetSeriesChannelCal, cal, 128)
SER_STR(HT_DeviceLib_GetSeriesChannelZeroPoint, zero, 128)
SER_STR(HT_DeviceLib_GetSeriesChannelFilter, filter, 128)

int HT_DeviceLib_GetSeriesChannelLinTable(short d, short m, short c, uint8_t *p)
{
    int ch = series_channel(d, m, c);
    return ch < 0 ? ch : put_str(p, 200, "");
}

int HT_DeviceLib_IsSeriesChannelISDS(short d, short m, short c) { int ch = series_channel(d, m, c); return ch < 0 ? ch : NO; }
int HT_DeviceLib_IsSeriesChannelMultiChannel(short d, short m, short c) { int ch = series_channel(d, m, c); return ch < 0 ? ch : NO; }
int HT_DeviceLib_IsSeriesChannelLinearisation(short d, short m, short c) { int ch = series_channel(d, m, c); return ch < 0 ? ch : NO; }
int HT_DeviceLib_GetSeriesChannelIndRate(short d, short m, short c) { int ch = series_channel(d, m, c); return ch < 0 ? ch : 1; }

int HT_DeviceLib_SetFormatMwfDirectory(const char16 *f) { if (!f) return E_INVALID_PARAMETER; from16(f, fmt_dir, sizeof fmt_dir); return OK; }
int HT_DeviceLib_SetFormatMwfFileName(const char16 *f) { if (!f) return E_INVALID_PARAMETER; from16(f, fmt_name, sizeof fmt_name); return OK; }

/* The measurement file library (stand-in stubs/mwf) beside this one. */
typedef int (*mwf_create_t)(const char16 *, int, int);
typedef int (*mwf_void_t)(void);
typedef int (*mwf_str_t)(const char16 *);
typedef int (*mwf_int_t)(int);
typedef int (*mwf_cstr_t)(short, const char16 *);
typedef int (*mwf_cint_t)(short, int);
typedef int (*mwf_rec_t)(const float *, uint16_t);

static void *mwf_lib(void)
{
    static void *h;
    if (!h) {
        Dl_info info;
        char path[PATH_MAX];
        if (!dladdr((void *)mwf_lib, &info) || !info.dli_fname) return NULL;
        const char *slash = strrchr(info.dli_fname, '/');
        snprintf(path, sizeof path, "%.*s/HTMWFLibrary.dll", slash ? (int)(slash - info.dli_fname) : 1,
                 slash ? info.dli_fname : ".");
        h = dlopen(path, RTLD_NOW | RTLD_LOCAL);
    }
    return h;
}

#define MWF(type, name) ((type)dlsym(lib, name))

static int set_str(void *lib, const char *fn, const char *s)
{
    char16 w[256];
    to16(s, w, 256);
    return MWF(mwf_str_t, fn)(w);
}

static int set_cstr(void *lib, const char *fn, short c, const char *s)
{
    char16 w[256];
    to16(s, w, 256);
    return MWF(mwf_cstr_t, fn)(c, w);
}

/* Writes series m into FileName (an .MWF of the measurement file library), a record block at a
   time as the instrument sends them, with the progress for HT_DeviceLib_GetSeriesToMwfStatus.
   Flag 1 deletes the series from the memory afterwards. */
int HT_DeviceLib_SeriesToMwfAndDelete(short d, short m, short flag, const char16 *FileName)
{
    int r = check_mem(d, m, 1);
    if (r) return r;
    if (!FileName) return E_INVALID_PARAMETER;
    if (iface > IF_USB) return E_SERIE_TRANSFERPROCESS;
    if (__sync_lock_test_and_set(&xfer_active, 1)) return E_MEMORY_TRANSFER_RUNNING;
    xfer_cancel = 0;
    xfer_file_status = 0;
    xfer_rec_status = 0;

    void *lib = mwf_lib();
    sim_series_t se = st.series[m];
    char s[64];
    r = E_SERIE_TRANSFERPROCESS;
    if (lib && MWF(mwf_create_t, "HTMWF_Create")(FileName, 1, 1) == 0) {
        int ok = set_str(lib, "HTMWF_SetCompany", company) == 0
              && set_str(lib, "HTMWF_SetInstrument", (const char *)dev.Name) == 0;
        snprintf(s, sizeof s, "%u", dev.SerialNo);
        ok = ok && set_str(lib, "HTMWF_SetSnrInstrument", s) == 0
                && set_str(lib, "HTMWF_SetNameMeasurement", se.name) == 0;
        snprintf(s, sizeof s, "%02d.%02d.%04d", se.day, se.month, se.year);
        ok = ok && set_str(lib, "HTMWF_SetDate", s) == 0;
        snprintf(s, sizeof s, "%02d:%02d:00", se.hour, se.minute);
        ok = ok && set_str(lib, "HTMWF_SetTime", s) == 0
                && set_str(lib, "HTMWF_SetTriggerSetting", "no trigger") == 0
                && MWF(mwf_int_t, "HTMWF_SetScanRate")(se.rate_us) == 0
                && MWF(mwf_int_t, "HTMWF_SetNoTriggerRecord")(0) == 0;
        int chs[SIM_NCH], n = 0;
        for (int ch = 0; ok && ch < SIM_NCH; ch++) {
            if (!(se.mask & (1ull << ch))) continue;
            const sim_channel_t *c = &sim_channels[ch];
            char16 w[64];
            to16(c->variable, w, 64);
            short i = (short)MWF(mwf_str_t, "HTMWF_AddChannel")(w);
            ok = i >= 0
              && set_cstr(lib, "HTMWF_SetChannelUnit", i, c->unit) == 0
              && set_cstr(lib, "HTMWF_SetChannelName", i, c->name) == 0
              && set_cstr(lib, "HTMWF_SetChannelSignalType", i, c->signal) == 0
              && set_cstr(lib, "HTMWF_SetChannelCalParameter", i, c->cal) == 0
              && set_cstr(lib, "HTMWF_SetChannelZeroPoint", i, c->zero) == 0
              && set_cstr(lib, "HTMWF_SetChannelFilter", i, c->filter) == 0
              && MWF(mwf_cint_t, "HTMWF_SetChannelNumber")(i, atoi(c->number)) == 0;
            chs[n++] = ch;
        }
        int32_t block = se.records / 20 + 1;
        for (int32_t k = 0; ok && k < se.records; k++) {
            float v[SIM_NCH];
            for (int i = 0; i < n; i++) v[i] = (float)sim_series_value(&se, chs[i], k);
            ok = MWF(mwf_rec_t, "HTMWF_AddRecord")(v, (uint16_t)n) == 0;
            if (k % block == block - 1) {
                xfer_rec_status = 100.0f * (k + 1) / se.records;
                usleep(20000);                               /* the transfer takes its time */
                if (xfer_cancel) break;
            }
        }
        int closed = MWF(mwf_void_t, "HTMWF_CloseCreate")() == 0;
        char path[PATH_MAX];
        from16(FileName, path, sizeof path);
        for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
        if (xfer_cancel) { unlink(path); r = TRANSFER_SERIES_IS_CANCELED; }
        else if (ok && closed) r = OK;
        else unlink(path);
    }
    if (r == OK) {
        xfer_rec_status = 100;
        xfer_file_status = 100;
        if (flag) {
            pthread_mutex_lock(&mx);
            memset(&st.series[m], 0, sizeof(sim_series_t));
            pthread_mutex_unlock(&mx);
        }
    }
    xfer_active = 0;
    return r;
}

int HT_DeviceLib_SeriesToMwf(short d, short m, const char16 *FileName)
{
    return HT_DeviceLib_SeriesToMwfAndDelete(d, m, 0, FileName);
}

int HT_DeviceLib_GetSeriesToMwfStatus(float *file, float *rec)
{
    if (!file || !rec) return E_INVALID_PARAMETER;
    *file = xfer_file_status;
    *rec = xfer_rec_status;
    return OK;
}

int HT_DeviceLib_CancelSeriesToMWF(uint8_t mode)
{
    (void)mode;
    if (xfer_active) xfer_cancel = 1;
    return OK;
}
