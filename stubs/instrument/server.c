/*
 * Stand-in for an instrument on the network: a loopback TCP/IP server that answers CHTTcpLib
 * (006_part) as the simulated instrument of sim.c ("MS5060 Sim"), for running the program's
 * TCP/IP connection without a device. The program's interface options must point at this machine
 * (TCP address 127.0.0.1); CHTTcpLib always uses port 4000.
 *
 * usage: htinstserver [-a address] [-p port] [-w password] [-v]
 *   -a  address to listen on (default 127.0.0.1), -p port (default 4000),
 *   -w  the instrument's password (default: any password is accepted), -v log the commands.
 * One connection at a time; ended by SIGINT / SIGTERM.
 *
 * Protocol, as CHTTcpLib speaks it: after connecting the client sends "PASSWORD <password>\0"
 * unframed; the server answers "OK\r\n" (a wrong password closes the connection). Then every
 * command and answer is a frame DLE <data, DLE doubled> <BCC = XOR of the data bytes other than
 * DLE> DLE ETX. Commands and the answers' data (read by the HT_DeviceLib stand-in, devicelib.c):
 *   "?"              -> "?"  (unknown command; also the answer to every command not listed)
 *   "B"              -> "B"  (online mode off)
 *   "V"              -> "V<name>;<type>;<subtype>;<version>;<letter>;<AD>;<FRQ>;<DIO>;<memory
 *                        places>;<code page>;<hardware version>" (type, subtype, version in hex)
 *   "HWp" ...        -> "HWp" (the PC program announces itself)
 *   "PGSR"           -> serial number, 4 bytes little-endian
 *   "PCR"            -> company text
 *   "K"              -> "K<n>;<channel>,<channel>,..." (the online channels)
 *   "PKR" <channel>  -> "R<channel>;<name>;<variable>;<unit>;<number>;<signal>;<cal. parameter>;
 *                        <zero point>;<filter>;<0 = AD / 1 = frequency>"
 *   "ON;<mask hex>;<scan rate ms>;<records>" -> no answer; from now on one frame per scan period
 *                        "<v1;v2;...>" with the values of the masked online channels (records 0 =
 *                        until "B").
 *   "M..." (memory)  -> "M-" (the memory is not served over TCP/IP: CHTComLib reports an error)
 */
#define _DEFAULT_SOURCE
#include "sim.h"

#include <arpa/inet.h>
#include <errno.h>
#include <math.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#define DLE 0x10
#define ETX 0x03

static int verbose;
static const char *password;
static sim_state_t st;
static double epoch;
static volatile sig_atomic_t stop;

static double now_s(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static int send_all(int fd, const unsigned char *p, size_t n)
{
    while (n > 0) {
        ssize_t w = send(fd, p, n, MSG_NOSIGNAL);
        if (w < 0) { if (errno == EINTR) continue; return -1; }
        p += w;
        n -= (size_t)w;
    }
    return 0;
}

static int send_frame(int fd, const unsigned char *data, size_t n)
{
    unsigned char buf[4096];
    size_t z = 0;
    unsigned char bcc = 0;
    buf[z++] = DLE;
    for (size_t i = 0; i < n && z < sizeof(buf) - 6; i++) {
        buf[z++] = data[i];
        if (data[i] == DLE) buf[z++] = DLE;
        else bcc ^= data[i];
    }
    buf[z++] = bcc;
    if (bcc == DLE) buf[z++] = DLE;
    buf[z++] = DLE;
    buf[z++] = ETX;
    return send_all(fd, buf, z);
}

static int send_text(int fd, const char *s) { return send_frame(fd, (const unsigned char *)s, strlen(s)); }

typedef struct {
    int active;
    uint64_t mask;
    unsigned rate_ms, records, sent;
    double t0;
} stream_t;

static int handle(int fd, const unsigned char *cmd, size_t n, stream_t *on)
{
    char out[1024];
    if (verbose) fprintf(stderr, "htinstserver: command %.*s (%zu bytes)\n", (int)(n < 40 ? n : 40), cmd, n);
    if (n == 1 && cmd[0] == 'B') {
        on->active = 0;
        return send_text(fd, "B");
    }
    if (n >= 1 && cmd[0] == 'V' && n <= 2) {
        snprintf(out, sizeof out, "V%s;%x;%x;%x;%c;%d;%d;%d;%d;%d;%d", SIM_NAME, SIM_TYPE, SIM_SUBTYPE,
                 SIM_VERSION, SIM_LETTER, SIM_NAD, SIM_NFRQ, 0, SIM_MAXMEM, SIM_CODEPAGE, SIM_HWVERSION);
        return send_text(fd, out);
    }
    if (n >= 3 && memcmp(cmd, "HWp", 3) == 0) return send_text(fd, "HWp");
    if (n == 4 && memcmp(cmd, "PGSR", 4) == 0) {
        unsigned char s[4] = { SIM_SERIAL & 0xFF, (SIM_SERIAL >> 8) & 0xFF, (SIM_SERIAL >> 16) & 0xFF, SIM_SERIAL >> 24 };
        return send_frame(fd, s, 4);
    }
    if (n == 3 && memcmp(cmd, "PCR", 3) == 0) return send_text(fd, st.company);
    if (n == 1 && cmd[0] == 'K') {
        int o = snprintf(out, sizeof out, "K%d;", SIM_NCH);
        for (int i = 0; i < SIM_NCH; i++) o += snprintf(out + o, sizeof out - o, i ? ",%d" : "%d", i);
        return send_text(fd, out);
    }
    if (n == 4 && memcmp(cmd, "PKR", 3) == 0) {
        int ch = cmd[3];
        if (ch >= SIM_NCH) return send_text(fd, "?");
        const sim_channel_t *c = &sim_channels[ch];
        snprintf(out, sizeof out, "R%d;%s;%s;%s;%s;%s;%s;%s;%s;%d", ch, c->name, c->variable, c->unit,
                 c->number, c->signal, c->cal, c->zero, c->filter, c->frequency);
        return send_text(fd, out);
    }
    if (n > 3 && memcmp(cmd, "ON;", 3) == 0) {
        char s[64];
        snprintf(s, sizeof s, "%.*s", (int)(n - 3), (const char *)cmd + 3);
        unsigned long long mask = 0;
        unsigned rate = 0, records = 0;
        if (sscanf(s, "%llx;%u;%u", &mask, &rate, &records) == 3 && rate >= 10 && mask
            && (mask >> SIM_NCH) == 0) {
            on->active = 1;
            on->mask = mask;
            on->rate_ms = rate;
            on->records = records;
            on->sent = 0;
            on->t0 = now_s();
            return 0;                                   /* the records are the answer */
        }
        return send_text(fd, "?");
    }
    if (n >= 1 && cmd[0] == 'M') return send_text(fd, "M-");   /* memory: not served over TCP */
    return send_text(fd, "?");
}

/* Sends the records that are due. */
static int stream(int fd, stream_t *on)
{
    while (on->active) {
        if (on->records && on->sent >= on->records) { on->active = 0; break; }
        double due = on->t0 + (double)on->sent * on->rate_ms / 1000.0;
        if (due > now_s()) break;
        char out[512];
        int o = snprintf(out, sizeof out, "<");
        double t = due - epoch;
        for (int ch = 0, k = 0; ch < SIM_NCH; ch++) {
            if (!(on->mask & (1ull << ch))) continue;
            o += snprintf(out + o, sizeof out - o, k++ ? ";%.6g" : "%.6g", sim_value(&st.lintab[ch], ch, t));
        }
        snprintf(out + o, sizeof out - o, ">");
        if (send_text(fd, out) < 0) return -1;
        on->sent++;
    }
    return 0;
}

/* Reads "PASSWORD <password>\0" (unframed). */
static int login(int fd)
{
    char buf[512];
    size_t n = 0;
    while (n < sizeof(buf) - 1) {
        struct pollfd p = { fd, POLLIN, 0 };
        if (poll(&p, 1, 10000) <= 0) return -1;
        ssize_t r = recv(fd, buf + n, 1, 0);
        if (r <= 0) return -1;
        if (buf[n] == 0) break;
        n++;
    }
    buf[n] = 0;
    if (strncmp(buf, "PASSWORD ", 9) != 0) return -1;
    if (password && strcmp(buf + 9, password) != 0) {
        if (verbose) fprintf(stderr, "htinstserver: wrong password\n");
        return -1;
    }
    return send_all(fd, (const unsigned char *)"OK\r\n", 4);
}

static void serve(int fd)
{
    if (login(fd) < 0) return;
    if (verbose) fprintf(stderr, "htinstserver: logged in\n");
    stream_t on = { 0 };
    unsigned char frame[4096];
    size_t fl = 0;
    int in_frame = 0, esc = 0;
    for (;;) {
        int timeout = -1;
        if (on.active) {
            double due = on.t0 + (double)on.sent * on.rate_ms / 1000.0;
            double wait = (due - now_s()) * 1000.0;
            timeout = wait > 0 ? (int)ceil(wait) : 0;
        }
        struct pollfd p = { fd, POLLIN, 0 };
        int pr = poll(&p, 1, timeout);
        if (stop || (pr < 0 && errno != EINTR)) return;
        if (pr > 0) {
            unsigned char buf[2048];
            ssize_t r = recv(fd, buf, sizeof buf, 0);
            if (r <= 0) return;
            for (ssize_t i = 0; i < r; i++) {
                unsigned char c = buf[i];
                if (!in_frame) {                       /* bytes between frames are skipped */
                    if (c == DLE) { in_frame = 1; fl = 0; esc = 0; }
                    continue;
                }
                if (esc) {
                    esc = 0;
                    if (c == DLE) { if (fl < sizeof frame) frame[fl++] = DLE; continue; }
                    in_frame = 0;
                    if (c != ETX || fl < 1) continue;
                    unsigned char bcc = 0;             /* the last data byte is the BCC */
                    for (size_t k = 0; k + 1 < fl; k++) if (frame[k] != DLE) bcc ^= frame[k];
                    if (bcc != frame[fl - 1]) { if (verbose) fprintf(stderr, "htinstserver: BCC error\n"); continue; }
                    if (handle(fd, frame, fl - 1, &on) < 0) return;
                    continue;
                }
                if (c == DLE) esc = 1;
                else if (fl < sizeof frame) frame[fl++] = c;
            }
        }
        if (stream(fd, &on) < 0) return;
    }
}

static void on_signal(int s) { (void)s; stop = 1; }

int main(int argc, char **argv)
{
    const char *addr = "127.0.0.1";
    int port = 4000, opt;
    while ((opt = getopt(argc, argv, "a:p:w:v")) != -1) {
        switch (opt) {
        case 'a': addr = optarg; break;
        case 'p': port = atoi(optarg); break;
        case 'w': password = optarg; break;
        case 'v': verbose = 1; break;
        default:
            fprintf(stderr, "usage: %s [-a address] [-p port] [-w password] [-v]\n", argv[0]);
            return 2;
        }
    }
    sim_init(&st);
    epoch = now_s();

    struct sigaction sa;
    memset(&sa, 0, sizeof sa);
    sa.sa_handler = on_signal;
    sigaction(SIGINT, &sa, NULL);
    sigaction(SIGTERM, &sa, NULL);

    int ls = socket(AF_INET, SOCK_STREAM, 0);
    int one = 1;
    setsockopt(ls, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    struct sockaddr_in sin;
    memset(&sin, 0, sizeof sin);
    sin.sin_family = AF_INET;
    sin.sin_port = htons((uint16_t)port);
    if (inet_pton(AF_INET, addr, &sin.sin_addr) != 1) { fprintf(stderr, "htinstserver: bad address %s\n", addr); return 2; }
    if (bind(ls, (struct sockaddr *)&sin, sizeof sin) < 0 || listen(ls, 4) < 0) {
        fprintf(stderr, "htinstserver: cannot listen on %s:%d: %s\n", addr, port, strerror(errno));
        return 1;
    }
    fprintf(stderr, "htinstserver: %s listening on %s:%d\n", SIM_NAME, addr, port);
    while (!stop) {
        int fd = accept(ls, NULL, NULL);
        if (fd < 0) { if (errno == EINTR) continue; break; }
        setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
        if (verbose) fprintf(stderr, "htinstserver: connection\n");
        serve(fd);
        close(fd);
        if (verbose) fprintf(stderr, "htinstserver: connection closed\n");
    }
    close(ls);
    return 0;
}
