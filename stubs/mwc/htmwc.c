/*
 * Stand-in for HTMWCLibraryx64.dll (HTMWCLibrary), the maker's native library that writes and reads
 * classification-count files (.MWC). It is built as an ELF shared object under the file name that
 * MWCLibrary.MWCWrapper (016_MWCLibrary/src/MWCWrapper.cs) loads on a 64-bit system
 * (runtimes/win-x64/native/HTMWCLibraryx64.dll, through the kernel32 LoadLibrary stand-in) and
 * serves every HTMWC_* entry point the wrapper looks up.
 *
 * It writes and reads its OWN layout of .MWC, not the maker's:
 *   "HTMWCSTB"                          8-byte magic
 *   int32 version (1), method, value type, standardisation, number of X variables (nx),
 *         X classes, Y classes, Z classes, number of records (nrec)
 *   5 strings: name, instrument, serial number, date, time (each: uint16 length, UTF-16 units)
 *   per X variable: variable, unit (strings), double start, double end
 *   Y, then Z: variable, unit (strings), double start, double end
 *   per record: int32 count, count doubles (one channels x X-classes matrix, row after row)
 * All numbers in host (little-endian) order.
 *
 * One file is read (OpenRead..CloseRead) and one written (Create..CloseCreate) at a time.
 * Strings come as .NET chars (UTF-16) from a char[] that is NOT NUL-terminated and has no length
 * argument (the wrapper passes string.ToCharArray()); an empty string arrives as NULL. The element
 * count of a .NET/Mono array stands in the 32-bit word one pointer size before its first element,
 * so that count is taken (bounded by a NUL, for a terminated buffer).
 *
 * Reading a record twice: MWCWrapper.GetValues negates element [0,0] of the record it got and, if
 * that made it negative, calls the same read entry point again with the same buffer to get the
 * record once more. A read whose buffer still holds the record just delivered, with [0,0] negated,
 * therefore gives that record again instead of the next one.
 * Returns: BOOL (1/0) for set/get calls, 0 or a negative code for record reads (GetLastError).
 */
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef uint16_t wchar16;

#define E_OK            0
#define E_OPEN          ((int64_t)(int32_t)0xE1000001)  /* file cannot be opened */
#define E_NOTMWC        ((int64_t)(int32_t)0xE1000002)  /* not a classification file / damaged */
#define E_NOTOPEN       ((int64_t)(int32_t)0xE1000003)  /* no file open for this call */
#define E_INDEX         ((int64_t)(int32_t)0xE1000004)  /* X variable index out of range */
#define E_END           ((int64_t)(int32_t)0xE1000006)  /* no more records */
#define E_MEMORY        ((int64_t)(int32_t)0xE1000007)
#define E_EXISTS        ((int64_t)(int32_t)0xE1000008)  /* file exists and may not be overwritten */
#define E_WRITE         ((int64_t)(int32_t)0xE1000009)
#define E_VALUE         ((int64_t)(int32_t)0xE100000A)  /* invalid number or buffer */

#define MAX_X 4096                                      /* X variables of one file */

enum { S_NAME, S_INSTRUMENT, S_SNR, S_DATE, S_TIME, NSTR };

typedef struct { wchar16 *var, *unit; double start, end; } axis_t;

typedef struct { int32_t count; double *v; } record_t;

typedef struct {
    int open;
    FILE *f;                                            /* the file being written */
    int32_t method, valueType, standardisation, nx, xclasses, yclasses, zclasses;
    wchar16 *s[NSTR];
    axis_t *x;                                          /* xcap entries */
    int32_t xcap;
    axis_t y, z;
    record_t *rec;
    int32_t nrec, reccap;
    int32_t last;                                       /* record last delivered, -1 none */
    const double *last_buf;                             /* the buffer it went into */
} mwc_t;

static mwc_t rd, wr;                                    /* the file being read, being written */
static int64_t last_error;

/* ---------- helpers ---------- */

static int fail(int64_t code) { last_error = code; return 0; }

/* Number of chars in a pinned .NET char[] (see top); NULL (an empty array) has none. */
static size_t text_len(const wchar16 *s)
{
    if (!s) return 0;
    int32_t n = *(const int32_t *)((const char *)s - sizeof(void *));
    size_t i = 0, max = n > 0 && n <= 65536 ? (size_t)n : 65536;
    while (i < max && s[i]) i++;
    return i;
}

static size_t wlen(const wchar16 *s) { size_t n = 0; while (s && s[n]) n++; return n; }

/* Copy of a .NET char[] as a NUL-terminated string. */
static int wset(wchar16 **dst, const wchar16 *s)
{
    size_t n = text_len(s);
    wchar16 *d = malloc((n + 1) * sizeof(wchar16));
    if (!d) return fail(E_MEMORY);
    if (n) memcpy(d, s, n * sizeof(wchar16));
    d[n] = 0;
    free(*dst);
    *dst = d;
    return 1;
}

static int wget(const wchar16 *s, wchar16 *buf, size_t maxlen)
{
    if (!rd.open) return fail(E_NOTOPEN);
    if (!buf || maxlen == 0) return fail(E_VALUE);
    size_t n = wlen(s);
    if (n >= maxlen) n = maxlen - 1;
    if (n) memcpy(buf, s, n * sizeof(wchar16));
    buf[n] = 0;
    return 1;
}

/* UTF-16 file name to UTF-8, backslashes to slashes. */
static void wpath(const wchar16 *w, size_t n, char *out, size_t size)
{
    size_t o = 0;
    for (size_t i = 0; i < n && o + 4 < size; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c == '\\') c = '/';
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = 0xC0 | (c >> 6); out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | (c >> 12); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | (c >> 18); out[o++] = 0x80 | ((c >> 12) & 0x3F); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
    }
    out[o] = 0;
}

static void axis_free(axis_t *a) { free(a->var); free(a->unit); }

static void mwc_free(mwc_t *m)
{
    if (m->f) fclose(m->f);
    for (int i = 0; i < NSTR; i++) free(m->s[i]);
    for (int i = 0; i < m->xcap; i++) axis_free(&m->x[i]);
    free(m->x);
    axis_free(&m->y);
    axis_free(&m->z);
    for (int r = 0; r < m->nrec; r++) free(m->rec[r].v);
    free(m->rec);
    memset(m, 0, sizeof(*m));
    m->last = -1;
}

/* The X variable index of the file being written, growing its table as needed. */
static axis_t *x_axis(mwc_t *m, int index)
{
    if (index < 0 || index >= MAX_X) { fail(E_INDEX); return NULL; }
    if (index >= m->xcap) {
        int32_t cap = index + 1 > m->nx ? index + 1 : m->nx;
        axis_t *x = realloc(m->x, cap * sizeof(axis_t));
        if (!x) { fail(E_MEMORY); return NULL; }
        memset(x + m->xcap, 0, (cap - m->xcap) * sizeof(axis_t));
        m->x = x;
        m->xcap = cap;
    }
    return &m->x[index];
}

static const axis_t *x_read(int index)
{
    if (!rd.open) { fail(E_NOTOPEN); return NULL; }
    if (index < 0 || index >= rd.nx) { fail(E_INDEX); return NULL; }
    return &rd.x[index];
}

/* ---------- file layout ---------- */

static const char MAGIC[8] = { 'H', 'T', 'M', 'W', 'C', 'S', 'T', 'B' };

static int put_str(FILE *f, const wchar16 *s)
{
    uint16_t n = (uint16_t)wlen(s);
    return fwrite(&n, 2, 1, f) == 1 && (n == 0 || fwrite(s, 2, n, f) == n);
}

static int put_axis(FILE *f, const axis_t *a)
{
    return put_str(f, a->var) && put_str(f, a->unit)
        && fwrite(&a->start, 8, 1, f) == 1 && fwrite(&a->end, 8, 1, f) == 1;
}

static int mwc_save(mwc_t *m)
{
    if (!x_axis(m, m->nx > 0 ? m->nx - 1 : 0)) return 0;
    FILE *f = m->f;
    int ok = fwrite(MAGIC, 1, 8, f) == 8;
    int32_t head[] = { 1, m->method, m->valueType, m->standardisation, m->nx, m->xclasses,
                       m->yclasses, m->zclasses, m->nrec };
    ok = ok && fwrite(head, 4, 9, f) == 9;
    for (int i = 0; i < NSTR; i++) ok = ok && put_str(f, m->s[i]);
    for (int i = 0; i < m->nx; i++) ok = ok && put_axis(f, &m->x[i]);
    ok = ok && put_axis(f, &m->y) && put_axis(f, &m->z);
    for (int r = 0; r < m->nrec; r++)
        ok = ok && fwrite(&m->rec[r].count, 4, 1, f) == 1
                && (m->rec[r].count == 0 || fwrite(m->rec[r].v, 8, m->rec[r].count, f) == (size_t)m->rec[r].count);
    if (fclose(f) != 0) ok = 0;
    m->f = NULL;
    return ok ? 1 : fail(E_WRITE);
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

static int get_axis(FILE *f, axis_t *a)
{
    return get_str(f, &a->var) && get_str(f, &a->unit)
        && fread(&a->start, 8, 1, f) == 1 && fread(&a->end, 8, 1, f) == 1;
}

static int mwc_load(mwc_t *m, const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return fail(E_OPEN);
    char magic[8];
    int32_t head[9];
    int ok = fread(magic, 1, 8, f) == 8 && memcmp(magic, MAGIC, 8) == 0
          && fread(head, 4, 9, f) == 9 && head[0] == 1 && head[4] >= 0 && head[4] <= MAX_X
          && head[8] >= 0;
    if (ok) {
        m->method = head[1]; m->valueType = head[2]; m->standardisation = head[3];
        m->nx = head[4]; m->xclasses = head[5]; m->yclasses = head[6]; m->zclasses = head[7];
        for (int i = 0; i < NSTR && ok; i++) ok = get_str(f, &m->s[i]);
        ok = ok && (m->nx == 0 || (m->x = calloc(m->nx, sizeof(axis_t))) != NULL);
        m->xcap = ok ? m->nx : 0;
        for (int i = 0; i < m->nx && ok; i++) ok = get_axis(f, &m->x[i]);
        ok = ok && get_axis(f, &m->y) && get_axis(f, &m->z);
        ok = ok && (head[8] == 0 || (m->rec = calloc(head[8], sizeof(record_t))) != NULL);
        for (int r = 0; r < head[8] && ok; r++) {
            record_t *rec = &m->rec[r];
            ok = fread(&rec->count, 4, 1, f) == 1 && rec->count >= 0 && rec->count <= 1 << 24
              && (rec->count == 0 || (rec->v = malloc(rec->count * sizeof(double))) != NULL)
              && fread(rec->v, 8, rec->count, f) == (size_t)rec->count;
            m->nrec = r + 1;
        }
    }
    fclose(f);
    if (!ok) { mwc_free(m); return fail(E_NOTMWC); }
    m->open = 1;
    return 1;
}

/* ---------- reading ---------- */

int HTMWC_OpenRead(const wchar16 *filename)
{
    char path[4096];
    mwc_free(&rd);
    size_t n = text_len(filename);
    if (n == 0) return fail(E_OPEN);
    wpath(filename, n, path, sizeof(path));
    return mwc_load(&rd, path);
}

void HTMWC_CloseRead(void) { mwc_free(&rd); }

static int16_t get_short(int32_t v) { return rd.open ? (int16_t)v : (fail(E_NOTOPEN), -1); }

int16_t HTMWC_GetMethod(void) { return get_short(rd.method); }
int16_t HTMWC_GetValueType(void) { return get_short(rd.valueType); }
int16_t HTMWC_GetStandardisation(void) { return get_short(rd.standardisation); }
int16_t HTMWC_GetNumberXVariables(void) { return get_short(rd.nx); }
int16_t HTMWC_GetClassXNumber(void) { return get_short(rd.xclasses); }
int16_t HTMWC_GetClassYNumber(void) { return get_short(rd.yclasses); }
int16_t HTMWC_GetClassZNumber(void) { return get_short(rd.zclasses); }

int HTMWC_GetNameMeasurement(wchar16 *v, uint16_t max) { return wget(rd.s[S_NAME], v, max); }
int HTMWC_GetInstrument(wchar16 *v, uint16_t max) { return wget(rd.s[S_INSTRUMENT], v, max); }
int HTMWC_GetSnrInstrument(wchar16 *v, uint16_t max) { return wget(rd.s[S_SNR], v, max); }
/* The wrapper's date and time buffers hold 12 chars. */
int HTMWC_GetDate(wchar16 *v) { return wget(rd.s[S_DATE], v, 12); }
int HTMWC_GetTime(wchar16 *v) { return wget(rd.s[S_TIME], v, 12); }

int HTMWC_GetClassXVar(int16_t i, wchar16 *v, uint16_t max) { const axis_t *a = x_read(i); return a && wget(a->var, v, max); }
int HTMWC_GetClassXUnit(int16_t i, wchar16 *v, uint16_t max) { const axis_t *a = x_read(i); return a && wget(a->unit, v, max); }
double HTMWC_GetClassXStartVal(int16_t i) { const axis_t *a = x_read(i); return a ? a->start : NAN; }
double HTMWC_GetClassXEndVal(int16_t i) { const axis_t *a = x_read(i); return a ? a->end : NAN; }

int HTMWC_GetClassYVar(wchar16 *v, uint16_t max) { return wget(rd.y.var, v, max); }
int HTMWC_GetClassYUnit(wchar16 *v, uint16_t max) { return wget(rd.y.unit, v, max); }
double HTMWC_GetClassYStartVal(void) { return rd.open ? rd.y.start : NAN; }
double HTMWC_GetClassYEndVal(void) { return rd.open ? rd.y.end : NAN; }
int HTMWC_GetClassZVar(wchar16 *v, uint16_t max) { return wget(rd.z.var, v, max); }
int HTMWC_GetClassZUnit(wchar16 *v, uint16_t max) { return wget(rd.z.unit, v, max); }
double HTMWC_GetClassZStartVal(void) { return rd.open ? rd.z.start : NAN; }
double HTMWC_GetClassZEndVal(void) { return rd.open ? rd.z.end : NAN; }

/* Record r into buf: as many values as the header's channels x X classes (the caller's matrix). */
static int64_t deliver(int32_t r, double *buf)
{
    if (!rd.open) return last_error = E_NOTOPEN;
    if (!buf) return last_error = E_VALUE;
    if (r < 0 || r >= rd.nrec) return last_error = E_END;
    const record_t *rec = &rd.rec[r];
    int64_t room = (int64_t)rd.nx * rd.xclasses;
    int32_t n = room > 0 && room < rec->count ? (int32_t)room : rec->count;
    if (n) memcpy(buf, rec->v, n * sizeof(double));
    rd.last = r;
    rd.last_buf = buf;
    return E_OK;
}

/* Does buf still hold the record just delivered, with [0,0] negated (see top)? */
static int read_again(const double *buf)
{
    if (!rd.open || rd.last < 0 || buf != rd.last_buf) return 0;
    const record_t *rec = &rd.rec[rd.last];
    int64_t room = (int64_t)rd.nx * rd.xclasses;
    int32_t n = room > 0 && room < rec->count ? (int32_t)room : rec->count;
    if (n == 0 || rec->v[0] == 0 || buf[0] != -rec->v[0]) return 0;
    return n == 1 || memcmp(buf + 1, rec->v + 1, (n - 1) * sizeof(double)) == 0;
}

int64_t HTMWC_ReadFirstRecord(double *buf) { return deliver(0, buf); }

int64_t HTMWC_ReadNextRecord(double *buf)
{
    return deliver(read_again(buf) ? rd.last : rd.last + 1, buf);
}

/* ---------- writing ---------- */

/* overwrite: an existing file may be replaced. */
int HTMWC_Create(const wchar16 *filename, int overwrite)
{
    char path[4096];
    mwc_free(&wr);
    size_t n = text_len(filename);
    if (n == 0) return fail(E_OPEN);
    wpath(filename, n, path, sizeof(path));
    if (!overwrite && access(path, F_OK) == 0) return fail(E_EXISTS);
    if (!(wr.f = fopen(path, "wb"))) return fail(E_OPEN);
    wr.open = 1;
    return 1;
}

int HTMWC_CloseCreate(void)
{
    if (!wr.open) return fail(E_NOTOPEN);
    int ok = mwc_save(&wr);
    mwc_free(&wr);
    return ok;
}

static int set_int(int32_t *dst, int v)
{
    if (!wr.open) return fail(E_NOTOPEN);
    if (v < 0) return fail(E_VALUE);
    *dst = v;
    return 1;
}

int HTMWC_SetMethod(int v) { return set_int(&wr.method, v); }
int HTMWC_SetvalueType(int v) { return set_int(&wr.valueType, v); }
int HTMWC_SetStandardisation(int v) { return set_int(&wr.standardisation, v); }
int HTMWC_SetNumberXVariables(int v) { return v <= MAX_X ? set_int(&wr.nx, v) : fail(E_VALUE); }
int HTMWC_SetClassXNumber(int v) { return set_int(&wr.xclasses, v); }
int HTMWC_SetClassYNumber(int v) { return set_int(&wr.yclasses, v); }
int HTMWC_SetClassZNumber(int v) { return set_int(&wr.zclasses, v); }

static int set_str(wchar16 **dst, const wchar16 *v) { return wr.open ? wset(dst, v) : fail(E_NOTOPEN); }

int HTMWC_SetNameMeasurement(const wchar16 *v) { return set_str(&wr.s[S_NAME], v); }
int HTMWC_SetInstrument(const wchar16 *v) { return set_str(&wr.s[S_INSTRUMENT], v); }
int HTMWC_SetSnrInstrument(const wchar16 *v) { return set_str(&wr.s[S_SNR], v); }
int HTMWC_SetDate(const wchar16 *v) { return set_str(&wr.s[S_DATE], v); }
int HTMWC_SetTime(const wchar16 *v) { return set_str(&wr.s[S_TIME], v); }

static axis_t *x_write(int i) { return wr.open ? x_axis(&wr, i) : (fail(E_NOTOPEN), NULL); }

int HTMWC_SetClassXVar(int i, const wchar16 *v) { axis_t *a = x_write(i); return a && wset(&a->var, v); }
int HTMWC_SetClassXUnit(int i, const wchar16 *v) { axis_t *a = x_write(i); return a && wset(&a->unit, v); }
int HTMWC_SetClassXStartVal(int i, double v) { axis_t *a = x_write(i); if (a) a->start = v; return a != NULL; }
int HTMWC_SetClassXEndVal(int i, double v) { axis_t *a = x_write(i); if (a) a->end = v; return a != NULL; }

int HTMWC_SetClassYVar(const wchar16 *v) { return set_str(&wr.y.var, v); }
int HTMWC_SetClassYUnit(const wchar16 *v) { return set_str(&wr.y.unit, v); }
int HTMWC_SetClassYStartVal(double v) { if (!wr.open) return fail(E_NOTOPEN); wr.y.start = v; return 1; }
int HTMWC_SetClassYEndVal(double v) { if (!wr.open) return fail(E_NOTOPEN); wr.y.end = v; return 1; }
int HTMWC_SetClassZVar(const wchar16 *v) { return set_str(&wr.z.var, v); }
int HTMWC_SetClassZUnit(const wchar16 *v) { return set_str(&wr.z.unit, v); }
int HTMWC_SetClassZStartVal(double v) { if (!wr.open) return fail(E_NOTOPEN); wr.z.start = v; return 1; }
int HTMWC_SetClassZEndVal(double v) { if (!wr.open) return fail(E_NOTOPEN); wr.z.end = v; return 1; }

/* One record: the matrix of one Y class, size values. */
int HTMWC_AddRecord(const double *values, uint16_t size)
{
    if (!wr.open) return fail(E_NOTOPEN);
    if (!values && size) return fail(E_VALUE);
    if (wr.nrec == wr.reccap) {
        int32_t cap = wr.reccap ? wr.reccap * 2 : 64;
        record_t *r = realloc(wr.rec, cap * sizeof(record_t));
        if (!r) return fail(E_MEMORY);
        wr.rec = r;
        wr.reccap = cap;
    }
    record_t *rec = &wr.rec[wr.nrec];
    rec->count = size;
    if (!(rec->v = malloc((size ? size : 1) * sizeof(double)))) return fail(E_MEMORY);
    if (size) memcpy(rec->v, values, size * sizeof(double));
    wr.nrec++;
    return 1;
}

int64_t HTMWC_GetLastError(void) { return last_error; }
