/*
 * Stand-in for the USB-to-CAN adapter (USB HID, VID 0x04D8 / PID 0xFC23) and the "Patrick"
 * contamination sensor on its CAN bus, for running the CAN part of the program on Linux without
 * the hardware.
 *
 * The adapter: a pseudo terminal stands in for its hidraw device file. The program's
 * Usb2CanCollection opens the device files named in USB2CAN_DEVICE; this program makes a pty,
 * links its slave to the given path (default /tmp/usb2can) and speaks the adapter's report
 * protocol as hidraw carries it: it reads 65-byte reports (report ID 0 + 64 bytes) and writes
 * 64-byte reports (hidraw gives a read no report ID byte). Records in a report, ended by 0xFF:
 *   host -> adapter: 9 p (ask device ID), 7 (ask firmware), 3 b (set bit rate, CanCSharp.Baudrate
 *                    code), 6 (heartbeat), 0 id1 id2 [id3 id4] dlc data (send a CAN frame)
 *   adapter -> host: 9 id[4] (LE), 7 fw[2] (LE), 6, 0 ... (received CAN frame), 2 e (error)
 * CAN frames pass between adapter and sensor only while the adapter's bit rate is the sensor's.
 *
 * The sensor: a CANopen node (default node 5). It sends its heartbeat 0x700+node every second,
 * follows NMT (1 = operational: PDOs 0x180/0x280/0x380/0x480+node every second), answers SDO
 * requests on 0x600+node from its object dictionary (device type, identity, firmware 0x100A,
 * flow 0x2005, start/stop 0x2020, sample/pause time 0x2030, history 0x2100/0x2101 with a
 * segmented upload of 40-byte records). It simulates a measurement: particle counts per 100 ml
 * (>4, >6, >14, >21 um) that drift with time, measured in cycles of sample time and pause time;
 * each finished measurement becomes the current result (ISO 4406, SAE AS4059, NAS 1638 classes in
 * the PDOs) and a history record.
 *
 * usage: usb2can [-p link] [-n node] [-b kbit/s] [-i adapter-id] [-s serial]
 */
#define _XOPEN_SOURCE 700
#define _DEFAULT_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <math.h>
#include <poll.h>
#include <sys/ioctl.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define REPORT_IN  65   /* written by the host: report ID + 64 bytes */
#define REPORT_OUT 64   /* read by the host from hidraw: 64 bytes, no report ID */
#define FIRMWARE   110  /* adapter firmware; the channel refuses below 104 */
#define MAX_HISTORY 500

typedef struct { uint32_t id; int ext; uint8_t dlc; uint8_t d[8]; } frame_t;

static int master_fd = -1, slave_fd = -1;
static const char *link_path = "/tmp/usb2can";
static uint32_t adapter_id = 0x00C0FFEE;
static int adapter_rate = 0;        /* CanCSharp.Baudrate code set by command 3; 0 = not set */
static int sensor_rate = 8;         /* CAN_BAUDRATE_1000K */

/* ---- reports to the host ---- */

static uint8_t out[REPORT_OUT];
static int out_len = 0;

static void flush_out(void)
{
    int queued = 0;
    if (out_len == 0) return;
    /* Nobody has read for a while (the program closed the device): drop what waits, as a
       closed HID device keeps no reports. */
    if (ioctl(slave_fd, FIONREAD, &queued) == 0 && queued > 2048) tcflush(slave_fd, TCIFLUSH);
    out[out_len] = 0xFF;
    memset(out + out_len + 1, 0, REPORT_OUT - out_len - 1);
    if (write(master_fd, out, REPORT_OUT) != REPORT_OUT) perror("usb2can: write");
    out_len = 0;
}

static void put_record(const uint8_t *rec, int n)
{
    if (out_len + n + 1 > REPORT_OUT) flush_out();
    memcpy(out + out_len, rec, n);
    out_len += n;
}

/* The adapter passes a bus frame to the host, in the layout FrameParser reads. */
static void frame_to_host(const frame_t *f)
{
    uint8_t r[14];
    int n = 0;
    r[n++] = 0;
    if (f->ext) {
        r[n++] = (f->id >> 21) & 0xFF;
        r[n++] = ((f->id >> 13) & 0xE0) | 0x08 | ((f->id >> 16) & 0x03);
        r[n++] = (f->id >> 8) & 0xFF;
        r[n++] = f->id & 0xFF;
    } else {
        r[n++] = (f->id >> 3) & 0xFF;
        r[n++] = (f->id & 7) << 5;
    }
    r[n++] = f->dlc;
    memcpy(r + n, f->d, f->dlc);
    put_record(r, n + f->dlc);
}

/* ---- the sensor ---- */

static int node = 5;
static uint32_t serial_no = 100234;
static int operational = 0;
static int manual = 0;              /* 0 = automatic cycles, 1 = started/stopped by 0x2020 */
static int running = 1;             /* measuring now */
static uint32_t sample_time = 10, delay_time = 5;   /* s */
static double phase_start;          /* start of the current measuring or pause phase */
static double sum[4]; static int samples;           /* counts of the running measurement */
static double result[4];            /* last finished measurement, counts per 100 ml */
static double flow = 0, temperature = 0;
static double started;

typedef struct { uint8_t b[40]; } record_t;
static record_t history[MAX_HISTORY];
static uint32_t history_count = 0, history_read = 0, record_index = 0;
static uint8_t upload[40]; static int upload_len = -1, upload_pos;

static double now_s(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static double noise(void) { return 0.9 + 0.2 * rand() / (double)RAND_MAX; }

/* ISO 4406 code: upper limits per 100 ml (code 7 up to 130, code 8 up to 250, ...). */
static int iso_code(double c)
{
    static const double lim[] = { 1, 2, 4, 8, 16, 32, 64, 130, 250, 500, 1e3, 2e3, 4e3, 8e3,
        16e3, 32e3, 64e3, 130e3, 260e3, 500e3, 1e6, 2e6, 4e6, 8e6, 16e6, 32e6, 64e6, 130e6, 250e6 };
    int k;
    for (k = 0; k < (int)(sizeof lim / sizeof lim[0]); k++) if (c <= lim[k]) return k;
    return k;
}

/* SAE AS4059 class (-2 = 000 ... 12) of a cumulative count; class 0 limits per size. */
static int sae_class(double c, int size)
{
    double lim0 = size == 4 ? 780 : size == 6 ? 304 : size == 14 ? 54 : 10;
    int k;
    for (k = -2; k < 12; k++) if (c <= lim0 * pow(2, k)) return k;
    return 12;
}

/* NAS 1638 class (-1 = 00 ... 12): the highest class of the size bands 5-15, 15-25, >25 um. */
static int nas_class(const double *c)
{
    double band[3] = { c[1] - c[2], c[2] - c[3], c[3] }, lim0[3] = { 125, 22, 4 };
    int worst = -1;
    for (int b = 0; b < 3; b++) {
        int k;
        for (k = -1; k < 12; k++) if (band[b] <= lim0[b] * pow(2, k)) break;
        if (k > worst) worst = k;
    }
    return worst;
}

/* GOST 17216 grade as the program derives it from the ISO codes of 4, 6 and 14 um. */
static int gost_class(int i4, int i6, int i14)
{
    if (i4 < 6 && i6 < 5 && i14 < 3) return -2;
    if (i4 < 7 && i6 <= 5 && i14 <= 3) return -1;
    int g = 0, x = abs(7 - i4);
    if (x > 2) x = 2;
    if (x > g) g = x;
    if (abs(5 - i6) > g) g = abs(5 - i6);
    if (abs(3 - i14) > g) g = abs(3 - i14);
    return g;
}

static void put32(uint8_t *p, uint32_t v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }
static uint32_t get32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

static void sensor_send(uint32_t id, const uint8_t *d, int dlc)
{
    frame_t f = { id, 0, (uint8_t)dlc, { 0 } };
    memcpy(f.d, d, dlc);
    if (adapter_rate == sensor_rate) frame_to_host(&f);
}

/* History record: index, seconds, counts >4/6/14/21 um, flow (ml/min * 1e6), measuring time. */
static void make_record(double t, uint32_t index, record_t *r)
{
    memset(r, 0, sizeof *r);
    put32(r->b + 0, index);
    put32(r->b + 4, (uint32_t)(t - started));
    for (int i = 0; i < 4; i++) put32(r->b + 8 + 4 * i, (uint32_t)result[i]);
    put32(r->b + 24, (uint32_t)(flow * 1e6));
    put32(r->b + 28, sample_time);
}

static void finish_measurement(double t)
{
    if (samples > 0)
        for (int i = 0; i < 4; i++) result[i] = sum[i] / samples;
    memset(sum, 0, sizeof sum);
    samples = 0;
    record_index++;
    if (history_count < MAX_HISTORY) make_record(t, record_index, &history[history_count++]);
}

/* One second of the sensor: fluid, measuring cycle, heartbeat and PDOs. */
static void sensor_tick(double t)
{
    double level = 150000 * (1 + 0.5 * sin((t - started) / 120.0));
    flow = 80 + 10 * sin((t - started) / 300.0) * noise();
    temperature = 35 + 5 * sin((t - started) / 600.0);
    if (running) {
        double c4 = level * noise();
        sum[0] += c4; sum[1] += c4 * 0.27 * noise(); sum[2] += c4 * 0.033 * noise(); sum[3] += c4 * 0.0067 * noise();
        samples++;
    }
    if (!manual) {
        if (running && t - phase_start >= sample_time) {
            finish_measurement(t);
            running = delay_time == 0;
            phase_start = t;
        } else if (!running && t - phase_start >= delay_time) {
            running = 1;
            phase_start = t;
        }
    }

    uint8_t d[8] = { operational ? 0x05 : 0x7F };
    sensor_send(0x700 + node, d, 1);
    if (!operational) return;

    int iso[4], sae[4];
    static const int size[4] = { 4, 6, 14, 21 };
    for (int i = 0; i < 4; i++) { iso[i] = iso_code(result[i]); sae[i] = sae_class(result[i], size[i]); }
    memset(d, 0, 8);
    for (int i = 0; i < 4; i++) d[4 + i] = iso[i];
    sensor_send(0x180 + node, d, 8);
    memset(d, 0, 8);
    for (int i = 0; i < 4; i++) d[4 + i] = sae[i] + 2;
    sensor_send(0x280 + node, d, 8);
    memset(d, 0, 8);
    put32(d, (uint32_t)(t - started));
    d[4] = (flow < 50 ? 0x04 : 0) | (flow > 150 ? 0x02 : 0) | (iso[0] > 22 ? 0x01 : 0);
    d[5] = (running ? 0x01 : 0) | (manual ? 0x08 : 0x02);
    d[6] = (temperature < 0 ? 0x20 : 0) | (temperature > 60 ? 0x10 : 0);
    d[7] = (uint8_t)temperature;
    sensor_send(0x380 + node, d, 8);
    memset(d, 0, 8);
    d[4] = nas_class(result) + 1;
    d[5] = gost_class(iso[0], iso[1], iso[2]) + 1;
    sensor_send(0x480 + node, d, 8);
}

static void sdo_answer(uint8_t cmd, uint16_t index, uint8_t sub, uint32_t value)
{
    uint8_t d[8] = { cmd, index & 0xFF, index >> 8, sub };
    put32(d + 4, value);
    sensor_send(0x580 + node, d, 8);
}

static void sdo_request(const frame_t *f)
{
    uint8_t cmd = f->d[0];
    uint16_t index = f->d[1] | f->d[2] << 8;
    uint8_t sub = f->d[3];
    uint32_t v = get32(f->d + 4);
    double t = now_s();

    if (cmd == 0x40) {                              /* upload (read) */
        uint32_t key = (uint32_t)index << 8 | sub, value;
        switch (key) {
        case 0x100000: value = 0x194; break;        /* device type */
        case 0x101801: value = 0x1C0; break;        /* vendor */
        case 0x101802: value = 0x0A; break;         /* product code */
        case 0x101803: value = 0x00010002; break;   /* revision */
        case 0x101804: value = serial_no; break;
        case 0x100A00: value = '7' | '0' << 8 | '.' << 16 | (uint32_t)'1' << 24; break; /* "1.07", last character first as the program reads it */
        case 0x203001: value = sample_time; break;
        case 0x203002: value = delay_time; break;
        case 0x210002: value = history_count; break;
        case 0x200500:                              /* flow in ml/min, 2 bytes */
            sdo_answer(0x4B, index, sub, (uint16_t)(int16_t)flow);
            return;
        case 0x210100:                              /* history record, segmented */
            if (history_read < history_count) memcpy(upload, history[history_read].b, 40);
            else { record_t r; make_record(t, record_index, &r); memcpy(upload, r.b, 40); }
            history_read++;
            upload_len = 40;
            upload_pos = 0;
            sdo_answer(0x41, index, sub, 40);
            return;
        default:
            sdo_answer(0x80, index, sub, 0x06020000);
            return;
        }
        sdo_answer(0x43, index, sub, value);
    } else if ((cmd & 0xEF) == 0x60) {              /* upload segment, toggle in bit 4 */
        if (upload_len < 0) { sdo_answer(0x80, index, sub, 0x05040001); return; }
        uint8_t d[8] = { 0 };
        int n = upload_len - upload_pos > 7 ? 7 : upload_len - upload_pos;
        int last = upload_pos + n >= upload_len;
        memcpy(d + 1, upload + upload_pos, n);
        upload_pos += n;
        d[0] = (cmd & 0x10) | (7 - n) << 1 | last;
        if (last) upload_len = -1;
        sensor_send(0x580 + node, d, 8);
    } else if ((cmd & 0xE3) == 0x23) {              /* expedited download (write) */
        uint32_t key = (uint32_t)index << 8 | sub;
        switch (key) {
        case 0x202000:                              /* 1 = start, 2 = stop measuring */
            manual = 1;
            if (v == 1 && !running) { running = 1; phase_start = t; }
            else if (v == 2 && running) { finish_measurement(t); running = 0; phase_start = t; }
            break;
        case 0x203001: sample_time = v ? v : 1; break;
        case 0x203002: delay_time = v; break;
        case 0x210003: history_read = v; break;     /* read the history from this record on */
        case 0x210004: if (v == 1) history_count = history_read = 0; break;
        default:
            sdo_answer(0x80, index, sub, 0x06020000);
            return;
        }
        sdo_answer(0x60, index, sub, 0);
    } else {
        sdo_answer(0x80, index, sub, 0x05040001);   /* command not known */
    }
}

/* A frame the host sends on the bus reaches the sensor. */
static void sensor_receive(const frame_t *f)
{
    if (adapter_rate != sensor_rate || f->ext) return;
    if (f->id == 0 && f->dlc >= 1 && (f->dlc < 2 || f->d[1] == 0 || f->d[1] == node)) {
        if (f->d[0] == 0x01) operational = 1;
        else if (f->d[0] == 0x02 || f->d[0] == 0x80 || f->d[0] == 0x81 || f->d[0] == 0x82) operational = 0;
    } else if (f->id == 0x600u + node && f->dlc == 8) {
        sdo_request(f);
    }
}

/* ---- the adapter: one report from the host ---- */

static void host_report(const uint8_t *r)
{
    int i = 1;
    while (i < REPORT_IN) {
        uint8_t tag = r[i];
        if (tag == 0 && i + 3 < REPORT_IN) {
            frame_t f = { 0 };
            if (r[i + 2] & 0x08) {
                if (i + 5 >= REPORT_IN) break;
                f.ext = 1;
                f.id = (uint32_t)r[i + 1] << 21 | (uint32_t)(r[i + 2] & 0xE0) << 13 |
                       (uint32_t)(r[i + 2] & 3) << 16 | r[i + 3] << 8 | r[i + 4];
                i += 2;
            } else {
                f.id = r[i + 1] << 3 | r[i + 2] >> 5;
            }
            f.dlc = r[i + 3] > 8 ? 8 : r[i + 3];
            if (i + 4 + f.dlc > REPORT_IN) break;
            memcpy(f.d, r + i + 4, f.dlc);
            i += 4 + f.dlc;
            sensor_receive(&f);
        } else if (tag == 9) {
            uint8_t rec[5] = { 9 };
            put32(rec + 1, adapter_id);
            put_record(rec, 5);
            i += 2;
        } else if (tag == 7) {
            uint8_t rec[3] = { 7, FIRMWARE & 0xFF, FIRMWARE >> 8 };
            put_record(rec, 3);
            i += 1;
        } else if (tag == 3 && i + 1 < REPORT_IN) {
            adapter_rate = r[i + 1];
            i += 2;
        } else if (tag == 6) {
            uint8_t rec[1] = { 6 };
            put_record(rec, 1);
            i += 1;
        } else {
            break;                                  /* 0xFF or unknown: end of the report */
        }
    }
    flush_out();
}

static int rate_code(int kbit)
{
    switch (kbit) {
    case 20: return 1; case 50: return 2; case 100: return 3; case 125: return 4;
    case 250: return 5; case 500: return 6; case 800: return 7; case 1000: return 8;
    case 666: return 9; case 83: return 10;
    }
    fprintf(stderr, "usb2can: unknown bit rate %d kbit/s\n", kbit);
    exit(2);
}

static void on_signal(int s) { (void)s; unlink(link_path); _exit(0); }

int main(int argc, char **argv)
{
    int opt;
    while ((opt = getopt(argc, argv, "p:n:b:i:s:")) != -1) {
        switch (opt) {
        case 'p': link_path = optarg; break;
        case 'n': node = atoi(optarg) & 0x7F; break;
        case 'b': sensor_rate = rate_code(atoi(optarg)); break;
        case 'i': adapter_id = strtoul(optarg, NULL, 0); break;
        case 's': serial_no = strtoul(optarg, NULL, 0); break;
        default:
            fprintf(stderr, "usage: %s [-p link] [-n node] [-b kbit/s] [-i adapter-id] [-s serial]\n", argv[0]);
            return 2;
        }
    }
    master_fd = posix_openpt(O_RDWR | O_NOCTTY);
    if (master_fd < 0 || grantpt(master_fd) || unlockpt(master_fd)) { perror("usb2can: pty"); return 1; }
    const char *slave = ptsname(master_fd);
    /* An own open of the slave keeps the master readable while the program has it closed. */
    slave_fd = open(slave, O_RDWR | O_NOCTTY);
    struct termios tio;
    if (slave_fd < 0 || tcgetattr(slave_fd, &tio)) { perror("usb2can: slave"); return 1; }
    cfmakeraw(&tio);
    tcsetattr(slave_fd, TCSANOW, &tio);
    unlink(link_path);
    if (symlink(slave, link_path)) { perror("usb2can: symlink"); return 1; }
    signal(SIGINT, on_signal);
    signal(SIGTERM, on_signal);
    printf("usb2can: adapter 0x%08X at %s (%s), sensor node %d\n", adapter_id, link_path, slave, node);
    fflush(stdout);

    srand((unsigned)time(NULL));
    started = phase_start = now_s();
    double next_tick = started + 1;
    uint8_t in[REPORT_IN];
    int in_len = 0;
    for (;;) {
        struct pollfd p = { master_fd, POLLIN, 0 };
        int wait = (int)((next_tick - now_s()) * 1000);
        if (poll(&p, 1, wait < 0 ? 0 : wait) > 0 && (p.revents & POLLIN)) {
            ssize_t n = read(master_fd, in + in_len, REPORT_IN - in_len);
            if (n < 0 && errno != EINTR && errno != EAGAIN) { perror("usb2can: read"); return 1; }
            if (n > 0 && (in_len += n) == REPORT_IN) { host_report(in); in_len = 0; }
        }
        double t = now_s();
        if (t >= next_tick) {
            next_tick += 1;
            sensor_tick(t);
            flush_out();
        }
    }
}
