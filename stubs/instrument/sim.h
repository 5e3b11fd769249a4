/*
 * The simulated instrument behind the instrument stand-ins (see sim.c): one data logger of type
 * MS5060 with five channels, a measurement memory and a linearisation table per channel.
 * Shared by HT_DeviceLib (devicelib.c, the instrument on USB / RS232 / RS485) and the loopback
 * TCP/IP instrument server (server.c).
 */
#ifndef HTSIM_H
#define HTSIM_H

#include <stdint.h>

/* ---- identity (what DetectInstrument reports) ---- */
#define SIM_NAME        "MS5060 Sim"
#define SIM_TYPE        0x5060
#define SIM_SUBTYPE     0x0001
#define SIM_SERIAL      60123u
#define SIM_VERSION     0x61            /* major 6, minor 1 in nibbles: "6.1a" */
#define SIM_LETTER      'a'
#define SIM_HWVERSION   2
#define SIM_MAXMEM      16              /* memory places for measurement series */
#define SIM_CODEPAGE    850
#define SIM_RS232_PORT  1               /* the serial instrument sits on COM1 ... */
#define SIM_RS232_BAUD  38400           /* ... at 38400 baud */
#define SIM_RS485_BAUD  9600
#define SIM_COMPANY     "Test bench 1, hydraulics lab"

#define SIM_NCH         5               /* 3 analog (AD) + 2 frequency channels */
#define SIM_NAD         3
#define SIM_NFRQ        2
#define SIM_LINMAX      16              /* pairs of a linearisation table */

/* Environment variable that attaches the simulated instrument to USB, RS232 and RS485. */
#define SIM_PRESENCE_ENV "HTSIM_INSTRUMENT"

typedef struct {
    const char *name, *variable, *unit, *number, *signal, *cal, *zero, *filter;
    int frequency;                       /* 0 = AD channel, 1 = frequency channel */
} sim_channel_t;

extern const sim_channel_t sim_channels[SIM_NCH];

typedef struct {
    int active;
    char name[20];
    int n;                               /* number of pairs */
    float pt[SIM_LINMAX][2];             /* (measured value, displayed value), measured ascending */
} sim_lintab_t;

typedef struct {
    int used;
    char name[20];
    int year, month, day, hour, minute;
    int32_t records;
    int32_t rate_us;                     /* scan rate in microseconds */
    uint64_t mask;                       /* recorded channels */
    double t0;                           /* simulation time of the first record, s */
} sim_series_t;

typedef struct {
    sim_lintab_t lintab[SIM_NCH];
    sim_series_t series[SIM_MAXMEM];
    int language;                        /* HTCL_LANGUAGES, 2 = English */
    char company[64];
} sim_state_t;

/* Fills a freshly powered-up instrument: the factory tables and three stored measurements. */
void sim_init(sim_state_t *s);

/* Value of a channel at simulation time t (s): the sensor signal, then the channel's
   linearisation table when one is active (tab may be NULL for the raw value). */
double sim_raw(int ch, double t);
double sim_value(const sim_lintab_t *tab, int ch, double t);

/* Checks and stores a table of n pairs; returns 0 or -1 for a table the instrument refuses. */
int sim_lintab_set(sim_lintab_t *tab, const char *name, const float *pairs, int n);

/* Value k of channel ch of a stored series. */
double sim_series_value(const sim_series_t *se, int ch, int32_t k);

int sim_popcount(uint64_t mask);

/* True when the environment says the instrument is attached. */
int sim_present(void);

#endif
