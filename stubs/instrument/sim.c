/*
 * The simulated instrument of the instrument stand-ins (part of the stand-in for the maker's
 * instrument library HT_DeviceLib and of the loopback TCP/IP instrument server): a data logger
 * "MS5060 Sim" with five channels (pressures P1, P2, temperature T1 on analog inputs; flow Q1 and
 * speed n1 on frequency inputs). Its sensors give smooth periodic signals of the time; each channel
 * has a linearisation table that turns the sensor value into the displayed value; its memory holds
 * three recorded measurements whose values follow the same signals. The state lives as long as the
 * process: every start of the program powers up a fresh instrument.
 */
#include "sim.h"

#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

const sim_channel_t sim_channels[SIM_NCH] = {
    { "P1", "p", "bar",   "1", "4..20 mA", "0..600 bar",     "0.0", "standard", 0 },
    { "P2", "p", "bar",   "2", "4..20 mA", "0..250 bar",     "0.0", "standard", 0 },
    { "T1", "T", "\xC2\xB0" "C", "3", "0..10 V", "-25..125 \xC2\xB0" "C", "0.0", "damped", 0 },
    { "Q1", "Q", "l/min", "4", "frequency", "0..200 l/min",  "0.0", "gate 80 ms", 1 },
    { "n1", "n", "rpm",   "5", "frequency", "0..6000 rpm",   "0.0", "gate 80 ms", 1 },
};

static const double TWO_PI = 6.283185307179586;

double sim_raw(int ch, double t)
{
    switch (ch) {
    case 0: return 180.0 + 120.0 * sin(TWO_PI * t / 12.0) + 8.0 * sin(TWO_PI * t / 1.3);
    case 1: return 60.0 + 25.0 * sin(TWO_PI * t / 7.0 + 1.0);
    case 2: return 42.0 + 6.0 * sin(TWO_PI * t / 90.0);
    case 3: return 35.0 + 15.0 * sin(TWO_PI * t / 20.0 + 0.5);
    case 4: return 1450.0 + 300.0 * sin(TWO_PI * t / 30.0);
    }
    return 0.0;
}

/* Piecewise linear through the pairs, the end segments extended beyond the table. */
double sim_value(const sim_lintab_t *tab, int ch, double t)
{
    double x = sim_raw(ch, t);
    if (!tab || !tab->active || tab->n < 2) return x;
    int i = 0;
    while (i < tab->n - 2 && x > tab->pt[i + 1][0]) i++;
    double x0 = tab->pt[i][0], y0 = tab->pt[i][1], x1 = tab->pt[i + 1][0], y1 = tab->pt[i + 1][1];
    return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
}

int sim_lintab_set(sim_lintab_t *tab, const char *name, const float *pairs, int n)
{
    if (n < 2 || n > SIM_LINMAX) return -1;
    for (int i = 1; i < n; i++)
        if (!(pairs[2 * i] > pairs[2 * (i - 1)])) return -1;     /* measured values must rise */
    memset(tab, 0, sizeof(*tab));
    for (int i = 0; i < n; i++) {
        tab->pt[i][0] = pairs[2 * i];
        tab->pt[i][1] = pairs[2 * i + 1];
    }
    tab->n = n;
    tab->active = 1;
    snprintf(tab->name, sizeof(tab->name), "%s", name);
    return 0;
}

double sim_series_value(const sim_series_t *se, int ch, int32_t k)
{
    return sim_raw(ch, se->t0 + (double)k * se->rate_us / 1e6);
}

int sim_popcount(uint64_t mask)
{
    int n = 0;
    for (; mask; mask &= mask - 1) n++;
    return n;
}

int sim_present(void)
{
    const char *v = getenv(SIM_PRESENCE_ENV);
    return v && *v && strcmp(v, "0") != 0;
}

static void add_series(sim_state_t *s, int idx, const char *name, int y, int mo, int d, int h, int mi,
                       int32_t records, int32_t rate_us, uint64_t mask, double t0)
{
    sim_series_t *se = &s->series[idx];
    se->used = 1;
    snprintf(se->name, sizeof(se->name), "%s", name);
    se->year = y; se->month = mo; se->day = d; se->hour = h; se->minute = mi;
    se->records = records;
    se->rate_us = rate_us;
    se->mask = mask;
    se->t0 = t0;
}

void sim_init(sim_state_t *s)
{
    memset(s, 0, sizeof(*s));
    static const float p1[] = { 0, 0, 200, 200.8f, 400, 401.5f, 600, 601.9f };
    static const float p2[] = { 0, 0.2f, 100, 100, 250, 249.5f };
    static const float t1[] = { -25, -25.1f, 125, 125.3f };
    static const float q1[] = { 0, 0, 60, 60.5f, 120, 120.4f, 200, 199.6f };
    static const float n1[] = { 0, 0, 3000, 3003, 6000, 6004 };
    sim_lintab_set(&s->lintab[0], "LIN P1", p1, 4);
    sim_lintab_set(&s->lintab[1], "LIN P2", p2, 3);
    sim_lintab_set(&s->lintab[2], "LIN T1", t1, 2);
    sim_lintab_set(&s->lintab[3], "LIN Q1", q1, 4);
    sim_lintab_set(&s->lintab[4], "LIN n1", n1, 3);
    add_series(s, 0, "PUMP TEST", 2024, 3, 12, 9, 15, 500, 10000, 0x0B, 100.0);     /* P1 P2 Q1 */
    add_series(s, 1, "LOAD CYCLE", 2024, 3, 12, 10, 40, 1200, 50000, 0x1F, 700.0);  /* all five */
    add_series(s, 2, "WARM UP", 2024, 3, 13, 7, 55, 360, 1000000, 0x05, 0.0);       /* P1 T1 */
    s->language = 2;
    snprintf(s->company, sizeof(s->company), "%s", SIM_COMPANY);
}
