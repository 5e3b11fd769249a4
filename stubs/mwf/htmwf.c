/*
 * Stand-in for HTMWFLibrary.dll, the maker's native library that writes and reads measurement
 * files (.MWF). It is built as an ELF shared object under the file name the code loads
 * (runtimes/win-x64/native/HTMWFLibrary.dll) and serves the entry points that ElroVio.MWFWrapper
 * (007_ElroVio/src/MWFWrapper.cs) calls.
 *
 * It writes and reads its OWN layout of .MWF, not the maker's:
 *   "HTMWFSTB"                        8-byte magic
 *   int32 version, isOriginal, statistics, language, scanrate (us), triggerRecord,
 *         number of channels (nch), number of records (nrec)
 *   8 header strings: company, instrument, serial number, name, date, time, trigger setting,
 *         comment (each: uint16 length, then that many UTF-16 units)
 *   per channel: 8 strings (variable, unit, name, signal type, cal. parameter, zero point,
 *         filter, linearisation table), int32 number, individual rate, ISDS, linearisation,
 *         multichannel bits, double min, double max
 *   nrec * nch float32 values, record after record
 * All numbers in host (little-endian) order.
 *
 * One file is read (OpenRead..CloseRead) and one is written (Create..CloseCreate or
 * OpenModify..CloseModify) at a time, as the wrapper uses it. Strings are UTF-16, as the
 * wrapper passes .NET chars. Return codes: 0 = OK, negative = error (see errors[] below).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef uint16_t wchar16;

#define E_OK            0
#define E_OPEN          0x42                    /* file cannot be opened */
#define E_NOTMWF        ((int)0xE1000002)       /* not a measurement file / damaged */
#define E_NOTOPEN       ((int)0xE1000003)       /* no file open for this call */
#define E_CHANNEL       ((int)0xE1000004)       /* channel index out of range */
#define E_VALUES        ((int)0xE1000005)       /* fewer values than channels */
#define E_END           ((int)0xE1000006)       /* no more records */
#define E_MEMORY        ((int)0xE1000007)
#define E_EXISTS        ((int)0xE1000008)       /* file exists and may not be overwritten */
#define E_WRITE         ((int)0xE1000009)
#define E_BUSY          ((int)0xE100001D)       /* a file is already open for writing */
#define E_INUSE         ((int)0xE1000020)       /* the file is being written */

static const struct { int code; const char *text; } errors[] = {
    { E_OPEN, "File cannot be opened" },
    { E_NOTMWF, "Not a measurement file or file damaged" },
    { E_NOTOPEN, "No measurement file open" },
    { E_CHANNEL, "Channel index out of range" },
    { E_VALUES, "Too few values for the channels" },
    { E_END, "No more records" },
    { E_MEMORY, "Out of memory" },
    { E_EXISTS, "File exists" },
    { E_WRITE, "File cannot be written" },
    { E_BUSY, "A measurement file is already open for writing" },
    { E_INUSE, "Measurement file in use" },
};

enum { S_COMPANY, S_INSTRUMENT, S_SNR, S_NAME, S_DATE, S_TIME, S_TRIGGER, S_COMMENT, NSTR };
enum { C_VARIABLE, C_UNIT, C_NAME, C_SIGNAL, C_CALPARAM, C_ZERO, C_FILTER, C_LINTAB, NCSTR };

typedef struct {
    wchar16 *s[NCSTR];
    int32_t number, indRate, isds, linearisation, multiBits;
    double min, max;
} channel_t;

typedef struct {
    int open;
    char path[4096];
    int32_t version, isOriginal, statistics, language, scanrate, trigger, nch, nrec;
    wchar16 *s[NSTR];
    channel_t *ch;
    float *rec;              /* nrec * nch values */
    int32_t cap;             /* records room in rec */
    int32_t next;            /* ReadNextRecord position */
} mwf_t;

static mwf_t rd, wr;         /* the file being read, the file being written */

/* ---------- helpers ---------- */

static size_t wlen(const wchar16 *s) { size_t n = 0; while (s && s[n]) n++; return n; }

static wchar16 *wdup(const wchar16 *s)
{
    size_t n = wlen(s);
    wchar16 *d = malloc((n + 1) * sizeof(wchar16));
    if (d) { if (n) memcpy(d, s, n * sizeof(wchar16)); d[n] = 0; }
    return d;
}

static int wset(wchar16 **dst, const wchar16 *s)
{
    wchar16 *d = wdup(s);
    if (!d) return E_MEMORY;
    free(*dst);
    *dst = d;
    return E_OK;
}

static int wget(const wchar16 *s, wchar16 *buf, uint16_t maxlen)
{
    if (!buf || maxlen == 0) return E_VALUES;
    size_t n = wlen(s);
    if (n >= maxlen) n = maxlen - 1;
    if (n) memcpy(buf, s, n * sizeof(wchar16));
    buf[n] = 0;
    return E_OK;
}

/* UTF-16 file name to UTF-8, backslashes to slashes. */
static void wpath(const wchar16 *w, char *out, size_t size)
{
    size_t o = 0;
    for (size_t i = 0; w && w[i] && o + 4 < size; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c == '\\') c = '/';
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = 0xC0 | (c >> 6); out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | (c >> 12); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | (c >> 18); out[o++] = 0x80 | ((c >> 12) & 0x3F); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
    }
    out[o] = 0;
}

static void mwf_free(mwf_t *m)
{
    for (int i = 0; i < NSTR; i++) free(m->s[i]);
    for (int c = 0; c < m->nch; c++)
        for (int i = 0; i < NCSTR; i++) free(m->ch[c].s[i]);
    free(m->ch);
    free(m->rec);
    memset(m, 0, sizeof(*m));
}

static int mwf_ensure_records(mwf_t *m, int32_t n)
{
    if (n <= m->cap) return E_OK;
    int32_t cap = m->cap ? m->cap : 1024;
    while (cap < n) cap *= 2;
    float *r = realloc(m->rec, (size_t)cap * (m->nch ? m->nch : 1) * sizeof(float));
    if (!r) return E_MEMORY;
    m->rec = r;
    m->cap = cap;
    return E_OK;
}

/* ---------- file layout ---------- */

static const char MAGIC[8] = { 'H', 'T', 'M', 'W', 'F', 'S', 'T', 'B' };

static int put_i32(FILE *f, int32_t v) { return fwrite(&v, 4, 1, f) == 1; }
static int put_str(FILE *f, const wchar16 *s)
{
    uint16_t n = (uint16_t)wlen(s);
    return fwrite(&n, 2, 1, f) == 1 && (n == 0 || fwrite(s, 2, n, f) == n);
}

static int mwf_save(mwf_t *m)
{
    if (m->statistics) {
        for (int c = 0; c < m->nch; c++) {
            channel_t *ch = &m->ch[c];
            for (int r = 0; r < m->nrec; r++) {
                double v = m->rec[(size_t)r * m->nch + c];
                if (r == 0 || v < ch->min) ch->min = v;
                if (r == 0 || v > ch->max) ch->max = v;
            }
        }
    }
    FILE *f = fopen(m->path, "wb");
    if (!f) return E_WRITE;
    int ok = fwrite(MAGIC, 1, 8, f) == 8;
    int32_t head[] = { m->version, m->isOriginal, m->statistics, m->language, m->scanrate,
                       m->trigger, m->nch, m->nrec };
    ok = ok && fwrite(head, 4, 8, f) == 8;
    for (int i = 0; i < NSTR; i++) ok = ok && put_str(f, m->s[i]);
    for (int c = 0; c < m->nch; c++) {
        channel_t *ch = &m->ch[c];
        for (int i = 0; i < NCSTR; i++) ok = ok && put_str(f, ch->s[i]);
        ok = ok && put_i32(f, ch->number) && put_i32(f, ch->indRate) && put_i32(f, ch->isds)
                && put_i32(f, ch->linearisation) && put_i32(f, ch->multiBits)
                && fwrite(&ch->min, 8, 1, f) == 1 && fwrite(&ch->max, 8, 1, f) == 1;
    }
    size_t n = (size_t)m->nrec * m->nch;
    ok = ok && (n == 0 || fwrite(m->rec, sizeof(float), n, f) == n);
    if (fclose(f) != 0) ok = 0;
    return ok ? E_OK : E_WRITE;
}

static int get_str(FILE *f, wchar16 **s)
{
    uint16_t n;
    if (fread(&n, 2, 1, f) != 1) return 0;
    *s = malloc((n + 1) * sizeof(wchar16));
    if (!*s) return 0;
    if (n && fread(*s, 2, n, f) != n) return 0;
    (*s)[n] = 0;
    return 1;
}

static int mwf_load(mwf_t *m, const char *path)
{
    memset(m, 0, sizeof(*m));
    snprintf(m->path, sizeof(m->path), "%s", path);
    FILE *f = fopen(path, "rb");
    if (!f) return E_OPEN;
    char magic[8];
    int32_t head[8];
    int ok = fread(magic, 1, 8, f) == 8 && memcmp(magic, MAGIC, 8) == 0
             && fread(head, 4, 8, f) == 8 && head[6] >= 0 && head[6] < 65536 && head[7] >= 0;
    if (ok) {
        m->version = head[0]; m->isOriginal = head[1]; m->statistics = head[2];
        m->language = head[3]; m->scanrate = head[4]; m->trigger = head[5];
        m->ch = calloc(head[6] ? head[6] : 1, sizeof(channel_t));
        ok = m->ch != NULL;
    }
    for (int i = 0; ok && i < NSTR; i++) ok = get_str(f, &m->s[i]);
    for (int c = 0; ok && c < head[6]; c++) {
        channel_t *ch = &m->ch[c];
        m->nch = c + 1;
        for (int i = 0; ok && i < NCSTR; i++) ok = get_str(f, &ch->s[i]);
        int32_t v[5];
        ok = ok && fread(v, 4, 5, f) == 5 && fread(&ch->min, 8, 1, f) == 1 && fread(&ch->max, 8, 1, f) == 1;
        if (ok) { ch->number = v[0]; ch->indRate = v[1]; ch->isds = v[2]; ch->linearisation = v[3]; ch->multiBits = v[4]; }
    }
    if (ok) {
        m->nch = head[6];
        ok = mwf_ensure_records(m, head[7]) == E_OK;
        size_t n = (size_t)head[7] * m->nch;
        ok = ok && (n == 0 || fread(m->rec, sizeof(float), n, f) == n);
        if (ok) m->nrec = head[7];
    }
    fclose(f);
    if (!ok) { mwf_free(m); return E_NOTMWF; }
    m->open = 1;
    return E_OK;
}

static channel_t *rd_channel(short i) { return rd.open && i >= 0 && i < rd.nch ? &rd.ch[i] : NULL; }
static channel_t *wr_channel(short i) { return wr.open && i >= 0 && i < wr.nch ? &wr.ch[i] : NULL; }

/* ---------- general ---------- */

/* The debug mask is accepted; the stand-in writes no debug log. */
int HTMWF_SetDebugMask(int mask) { (void)mask; return E_OK; }

int HTMWF_GetVersion(void) { return rd.open ? rd.version : E_NOTOPEN; }

int HTMWF_GetErrorString(int code, wchar16 *buf, uint16_t maxlen)
{
    const char *text = "Unknown error";
    if (code == 0) text = "No error";
    for (size_t i = 0; i < sizeof(errors) / sizeof(errors[0]); i++)
        if (errors[i].code == code) text = errors[i].text;
    if (!buf || maxlen == 0) return E_VALUES;
    uint16_t n = 0;
    for (; text[n] && n + 1 < maxlen; n++) buf[n] = (unsigned char)text[n];
    buf[n] = 0;
    return E_OK;
}

/* ---------- create ---------- */

static int create(const wchar16 *filename, int overwrite, int isOriginal, int statistics, int language, int version)
{
    if (wr.open) return E_BUSY;
    char path[4096];
    wpath(filename, path, sizeof(path));
    if (!overwrite && access(path, F_OK) == 0) return E_EXISTS;
    FILE *f = fopen(path, "wb");             /* the file is there from Create on, as on Windows */
    if (!f) return E_OPEN;
    fclose(f);
    memset(&wr, 0, sizeof(wr));
    snprintf(wr.path, sizeof(wr.path), "%s", path);
    wr.version = version;
    wr.isOriginal = isOriginal != 0;
    wr.statistics = statistics != 0;
    wr.language = language;
    wr.open = 1;
    return E_OK;
}

/* Create: a version 3.0 file without statistics; CreateEx: a version 4.0 (MWF4) file. */
int HTMWF_Create(const wchar16 *filename, int overwrite, int isOriginal)
{
    return create(filename, overwrite, isOriginal, 0, 1, 0x30);
}

int HTMWF_CreateEx(const wchar16 *filename, int overwrite, int isOriginal, int statistics, int language)
{
    return create(filename, overwrite, isOriginal, statistics, language, 0x40);
}

int HTMWF_CloseCreate(void)
{
    if (!wr.open) return E_NOTOPEN;
    int res = mwf_save(&wr);
    mwf_free(&wr);
    return res;
}

#define SETTER(fn, idx) \
    int fn(const wchar16 *value) { return wr.open ? wset(&wr.s[idx], value) : E_NOTOPEN; }
SETTER(HTMWF_SetCompany, S_COMPANY)
SETTER(HTMWF_SetInstrument, S_INSTRUMENT)
SETTER(HTMWF_SetSnrInstrument, S_SNR)
SETTER(HTMWF_SetNameMeasurement, S_NAME)
SETTER(HTMWF_SetDate, S_DATE)
SETTER(HTMWF_SetTime, S_TIME)
SETTER(HTMWF_SetTriggerSetting, S_TRIGGER)
SETTER(HTMWF_SetComment, S_COMMENT)

int HTMWF_SetScanRate(int value) { if (!wr.open) return E_NOTOPEN; wr.scanrate = value; return E_OK; }
int HTMWF_SetNoTriggerRecord(int value) { if (!wr.open) return E_NOTOPEN; wr.trigger = value; return E_OK; }

/* Returns the index of the new channel. Channels can only be added before the first record. */
int HTMWF_AddChannel(const wchar16 *variable)
{
    if (!wr.open) return E_NOTOPEN;
    if (wr.nrec > 0) return E_VALUES;
    channel_t *ch = realloc(wr.ch, (wr.nch + 1) * sizeof(channel_t));
    if (!ch) return E_MEMORY;
    wr.ch = ch;
    memset(&ch[wr.nch], 0, sizeof(channel_t));
    if (wset(&ch[wr.nch].s[C_VARIABLE], variable) != E_OK) return E_MEMORY;
    return wr.nch++;
}

#define CSETTER(fn, idx) \
    int fn(short index, const wchar16 *value) \
    { channel_t *ch = wr_channel(index); return ch ? wset(&ch->s[idx], value) : (wr.open ? E_CHANNEL : E_NOTOPEN); }
CSETTER(HTMWF_SetChannelUnit, C_UNIT)
CSETTER(HTMWF_SetChannelName, C_NAME)
CSETTER(HTMWF_SetChannelSignalType, C_SIGNAL)
CSETTER(HTMWF_SetChannelCalParameter, C_CALPARAM)
CSETTER(HTMWF_SetChannelZeroPoint, C_ZERO)
CSETTER(HTMWF_SetChannelFilter, C_FILTER)
CSETTER(HTMWF_SetChannelLintab, C_LINTAB)

#define CISETTER(fn, field) \
    int fn(short index, int value) \
    { channel_t *ch = wr_channel(index); if (!ch) return wr.open ? E_CHANNEL : E_NOTOPEN; ch->field = value; return E_OK; }
CISETTER(HTMWF_SetChannelNumber, number)
CISETTER(HTMWF_SetChannelIndRate, indRate)
CISETTER(HTMWF_SetChannelISDS, isds)
CISETTER(HTMWF_SetChannelLinearisation, linearisation)
CISETTER(HTMWF_SetMultiChannel, multiBits)

/* One value per channel; to the file being created or modified. */
int HTMWF_AddRecord(const float *values, uint16_t count)
{
    if (!wr.open) return E_NOTOPEN;
    if (!values || count < wr.nch || wr.nch == 0) return E_VALUES;
    if (mwf_ensure_records(&wr, wr.nrec + 1) != E_OK) return E_MEMORY;
    memcpy(wr.rec + (size_t)wr.nrec * wr.nch, values, wr.nch * sizeof(float));
    wr.nrec++;
    return E_OK;
}

/* ---------- modify ---------- */

int HTMWF_OpenModify(const wchar16 *filename)
{
    if (wr.open) return E_BUSY;
    char path[4096];
    wpath(filename, path, sizeof(path));
    return mwf_load(&wr, path);
}

int HTMWF_ModifyComment(const wchar16 *oldValue, const wchar16 *newValue)
{
    (void)oldValue;
    return wr.open ? wset(&wr.s[S_COMMENT], newValue) : E_NOTOPEN;
}

int HTMWF_ModifyNameMeasurement(const wchar16 *oldValue, const wchar16 *newValue)
{
    (void)oldValue;
    return wr.open ? wset(&wr.s[S_NAME], newValue) : E_NOTOPEN;
}

int HTMWF_CloseModify(void) { return HTMWF_CloseCreate(); }

/* ---------- read ---------- */

int HTMWF_OpenRead(const wchar16 *filename)
{
    char path[4096];
    wpath(filename, path, sizeof(path));
    if (wr.open && strcmp(wr.path, path) == 0) return E_INUSE;
    mwf_free(&rd);
    return mwf_load(&rd, path);
}

int HTMWF_CloseRead(void) { int was = rd.open; mwf_free(&rd); return was ? E_OK : E_NOTOPEN; }

#define GETTER(fn, idx) \
    int fn(wchar16 *buf, uint16_t maxlen) { return rd.open ? wget(rd.s[idx], buf, maxlen) : E_NOTOPEN; }
GETTER(HTMWF_GetCompany, S_COMPANY)
GETTER(HTMWF_GetInstrument, S_INSTRUMENT)
GETTER(HTMWF_GetSnrInstrument, S_SNR)
GETTER(HTMWF_GetNameMeasurement, S_NAME)
GETTER(HTMWF_GetDate, S_DATE)
GETTER(HTMWF_GetTime, S_TIME)
GETTER(HTMWF_GetTriggerSetting, S_TRIGGER)
GETTER(HTMWF_GetComment, S_COMMENT)

#define IGETTER(fn, expr) int fn(void) { return rd.open ? (expr) : E_NOTOPEN; }
IGETTER(HTMWF_IsOriginal, rd.isOriginal)
IGETTER(HTMWF_GetScanRate, rd.scanrate)
IGETTER(HTMWF_GetNoRecords, rd.nrec)
IGETTER(HTMWF_GetNoChannels, rd.nch)
IGETTER(HTMWF_GetNoTriggerRecord, rd.trigger)
IGETTER(HTMWF_GetFlagStatistics, rd.statistics)

int HTMWF_IsAnyMultiChannelinMWF(void)
{
    for (int c = 0; rd.open && c < rd.nch; c++)
        if (rd.ch[c].multiBits > 0) return 1;
    return 0;
}

#define CGETTER(fn, idx) \
    int fn(short index, wchar16 *buf, uint16_t maxlen) \
    { channel_t *ch = rd_channel(index); return ch ? wget(ch->s[idx], buf, maxlen) : (rd.open ? E_CHANNEL : E_NOTOPEN); }
CGETTER(HTMWF_GetChannelVariable, C_VARIABLE)
CGETTER(HTMWF_GetChannelUnit, C_UNIT)
CGETTER(HTMWF_GetChannelName, C_NAME)
CGETTER(HTMWF_GetChannelSignalType, C_SIGNAL)
CGETTER(HTMWF_GetChannelCalParameter, C_CALPARAM)
CGETTER(HTMWF_GetChannelZeroPoint, C_ZERO)
CGETTER(HTMWF_GetChannelFilter, C_FILTER)
CGETTER(HTMWF_GetChannelLintab, C_LINTAB)

int HTMWF_GetChannelNumber(short index, int *value)
{
    channel_t *ch = rd_channel(index);
    if (!ch) return rd.open ? E_CHANNEL : E_NOTOPEN;
    *value = ch->number;
    return E_OK;
}

#define CIGETTER(fn, expr) \
    int fn(short index) { channel_t *ch = rd_channel(index); return ch ? (expr) : (rd.open ? E_CHANNEL : E_NOTOPEN); }
CIGETTER(HTMWF_GetChannelIndRate, ch->indRate)
CIGETTER(HTMWF_IsChannelISDS, ch->isds != 0)
CIGETTER(HTMWF_IsChannelLinearisation, ch->linearisation != 0)
CIGETTER(HTMWF_IsChannelMultiChannel, ch->multiBits > 0)
CIGETTER(HTMWF_GetNumberMultiChannelBits, ch->multiBits)

double HTMWF_GetChannelMinValue(short index) { channel_t *ch = rd_channel(index); return ch ? ch->min : 0; }
double HTMWF_GetChannelMaxValue(short index) { channel_t *ch = rd_channel(index); return ch ? ch->max : 0; }

/* Copies record rd.next into values (at most count values) and moves on. */
static int read_record(float *values, uint16_t count)
{
    if (!rd.open) return E_NOTOPEN;
    if (!values) return E_VALUES;
    if (rd.next >= rd.nrec) return E_END;
    int n = count < rd.nch ? count : rd.nch;
    memcpy(values, rd.rec + (size_t)rd.next * rd.nch, n * sizeof(float));
    rd.next++;
    return E_OK;
}

int HTMWF_ReadFirstRecord(float *values, uint16_t count) { if (rd.open) rd.next = 0; return read_record(values, count); }
int HTMWF_ReadNextRecord(float *values, uint16_t count) { return read_record(values, count); }

/* Reads up to count records from firstLogIndex (1-based) into rows (width values a row).
   Returns the number of records read. */
int HTMWF_ReadRecords(int firstLogIndex, int count, float *rows, int width)
{
    if (!rd.open) return E_NOTOPEN;
    if (!rows || firstLogIndex < 1 || count < 0 || width < 0) return E_VALUES;
    int n = 0;
    int w = width < rd.nch ? width : rd.nch;
    for (int r = firstLogIndex - 1; r < rd.nrec && n < count; r++, n++)
        memcpy(rows + (size_t)n * width, rd.rec + (size_t)r * rd.nch, w * sizeof(float));
    return n;
}
