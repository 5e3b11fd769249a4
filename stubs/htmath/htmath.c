/*
 * Stand-in for HT_MathLib.dll, the maker's native formula engine behind calculated channels. It is
 * built as an ELF shared object under the file name the code loads
 * (runtimes/win-x64/native/HT_MathLib.dll) and serves the entry points that CHTMath
 * (004_CP/src/CHTMath.cs) calls. CHTMath's constructor loads the file by path (kernel32 LoadLibrary
 * stand-in); its DllImport("HT_MathLib.dll") reaches the same file through a dllmap in
 * windows/dllmap.config, so both share one loaded copy and its state, as on Windows.
 *
 *   HT_MathLib_DefineDataRecord(vars)     names of the record's values, separated by blanks, ',' or
 *                                         ';' (e.g. "t p1 Q1 "); value k of a record is variable k
 *   HT_MathLib_GenerateCalculation(f)     compiles formula f against the defined record; returns
 *                                         the calculation index (>= 0) or an error code
 *   HT_MathLib_CheckFormulaSyntax(f)      the same check, without keeping a calculation; 0 or code
 *   HT_MathLib_DoCalculation(i, values, n, result)  evaluates calculation i over one record
 *   HT_MathLib_GetInvalidPosition()       0-based position of the last error in the formula, -1 none
 *   HT_MathLib_SetDebugMask(mask)         keeps the mask; bit 0 writes each generation to stderr
 *
 * Formulas: numbers (1, 2.5, .5, 1e-3), the record's variables (case-sensitive), brackets,
 * + - * / % (remainder) ^ (power, right-associative), unary + and -, the functions sin cos tan
 * (radians), log (base 10), ln, exp, sqr (square, as SolnoNex's unit interpreter takes it), sqrt,
 * abs, and f'(x): the derivative of x over the time variable t of the record (backward difference
 * to the previous DoCalculation of the same calculation; the first record, or t not rising, gives
 * NaN with success, as FrmCalculatedChannel expects of f'( formulas).
 *
 * Text comes as .NET chars (UTF-16) from a char[] that is NOT NUL-terminated and has no length
 * argument (CHTMath passes string.ToCharArray()); an empty array arrives as NULL. The element
 * count of a .NET/Mono array stands in the 32-bit word one pointer size before its first element,
 * so that count is taken (bounded by a NUL, for a terminated buffer).
 * Return codes are those CHTMath lists (0xE10000xx).
 */
#include <ctype.h>
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t wchar16;

#define HTMATH_SUCCESS                    0
#define HTMATH_DEFRECORD_SIZE             ((int)0xe1000001)
#define HTMATH_DEFRECORD_VARIABLE         ((int)0xe1000002)
#define HTMATH_DEFRECORD_EMPTY            ((int)0xe1000003)
#define HTMATH_GENERATE_FULL              ((int)0xe1000020)
#define HTMATH_GENERATE_INVALID_VARIABLE  ((int)0xe1000021)
#define HTMATH_GENERATE_UNKNOWN_VARIABLE  ((int)0xe1000022)
#define HTMATH_GENERATE_INVALID_FUNCTION  ((int)0xe1000023)
#define HTMATH_GENERATE_INVALID_OPERATOR  ((int)0xe1000024)
#define HTMATH_GENERATE_FORMULA_SIZE      ((int)0xe1000025)
#define HTMATH_GENERATE_FORMULA_EMPTY     ((int)0xe1000026)
#define HTMATH_GENERATE_BRACKETS          ((int)0xe1000027)
#define HTMATH_GENERATE_CONSTANTNUMBER    ((int)0xe1000028)
#define HTMATH_GENERATE_CONSTANT          ((int)0xe1000029)
#define HTMATH_GENERATE_INVALID_DXDT      ((int)0xe1000030)
#define HTMATH_GENERATE_DERIVATIVE        ((int)0xe1000031)
#define HTMATH_CALC_INVALID_IDX           ((int)0xe1000040)
#define HTMATH_CALC_INVALID_FORMAT        ((int)0xe1000041)

#define MAX_TEXT      256       /* longest formula */
#define MAX_VARS      256       /* variables of a record */
#define MAX_NAME      128       /* UTF-8 bytes of a name; at most MAX_NAME / 3 chars */
#define MAX_CALCS     1024      /* calculations kept */
#define MAX_CONSTS    64        /* constants in one formula */
#define MAX_CODE      512       /* instructions of one formula */

/* ---------- .NET char arrays ---------- */

/* Number of chars in a pinned .NET char[] (see top); NULL (an empty array) has none. */
static size_t text_len(const wchar16 *s)
{
    if (!s) return 0;
    int32_t n = *(const int32_t *)((const char *)s - sizeof(void *));
    size_t i = 0, max = n > 0 && n <= 65536 ? (size_t)n : 65536;
    while (i < max && s[i]) i++;
    return i;
}

/* ---------- record ---------- */

static char vars[MAX_VARS][MAX_NAME];
static int nvars;
static int record_id;          /* changes whenever the record's names change */
static int debug_mask;
static int invalid_pos = -1;

static int name_char(wchar16 c)
{
    return c >= 0x80 || isalnum(c) || c == '_';
}

/* UTF-16 name to UTF-8. */
static void to_utf8(const wchar16 *w, size_t n, char *out, size_t size)
{
    size_t o = 0;
    for (size_t i = 0; i < n && o + 4 < size; i++) {
        uint32_t c = w[i];
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = 0xC0 | (c >> 6); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xE0 | (c >> 12); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
    }
    out[o] = 0;
}

int HT_MathLib_DefineDataRecord(const wchar16 *text)
{
    size_t n = text_len(text);
    char names[MAX_VARS][MAX_NAME];
    int count = 0, hard = 1;        /* hard: a ',' or ';' (or the start) since the last name */
    for (size_t i = 0; i < n;) {
        wchar16 c = text[i];
        if (c == ' ' || c == '\t' || c == '\r' || c == '\n') { i++; continue; }
        if (c == ',' || c == ';') {
            if (hard) return HTMATH_DEFRECORD_VARIABLE;     /* empty name between separators */
            hard = 1; i++; continue;
        }
        size_t b = i;
        while (i < n && !(text[i] == ' ' || text[i] == '\t' || text[i] == '\r' || text[i] == '\n'
                          || text[i] == ',' || text[i] == ';')) i++;
        if (count == MAX_VARS) return HTMATH_DEFRECORD_SIZE;
        if (i - b >= MAX_NAME / 3) return HTMATH_DEFRECORD_VARIABLE;
        to_utf8(text + b, i - b, names[count++], MAX_NAME);
        hard = 0;
    }
    if (count == 0) return HTMATH_DEFRECORD_EMPTY;
    if (count != nvars || memcmp(names, vars, sizeof(names[0]) * count) != 0) {
        memcpy(vars, names, sizeof(names[0]) * count);
        nvars = count;
        record_id++;
    }
    return HTMATH_SUCCESS;
}

/* ---------- compiled formulas ---------- */

enum { OP_CONST, OP_VAR, OP_NEG, OP_ADD, OP_SUB, OP_MUL, OP_DIV, OP_MOD, OP_POW,
       OP_SIN, OP_COS, OP_TAN, OP_LOG, OP_LN, OP_EXP, OP_SQR, OP_SQRT, OP_ABS, OP_DERIV };

typedef struct { uint8_t op; int16_t arg; } instr_t;

typedef struct {
    int used, record_id;
    char text[MAX_TEXT * 3 + 4];   /* formula as UTF-8, to hand out the same index again */
    instr_t code[MAX_CODE];
    int ncode, time_var, ndiff;
    double consts[MAX_CONSTS];
    double prev_x[8], prev_t[8];   /* f'(): previous argument and time, per f' of the formula */
    int have_prev[8];
} calc_t;

static calc_t *calcs[MAX_CALCS];

static const struct { const char *name; int op; } functions[] = {
    { "sin", OP_SIN }, { "cos", OP_COS }, { "tan", OP_TAN }, { "log", OP_LOG }, { "ln", OP_LN },
    { "exp", OP_EXP }, { "sqr", OP_SQR }, { "sqrt", OP_SQRT }, { "abs", OP_ABS },
};

typedef struct {
    const wchar16 *s;
    size_t n, i;
    calc_t *c;
    int nconst, nvar_refs, in_deriv, err, err_pos;
} parser_t;

static void skip(parser_t *p) { while (p->i < p->n && (p->s[p->i] == ' ' || p->s[p->i] == '\t')) p->i++; }

static int fail(parser_t *p, int code, size_t pos)
{
    if (!p->err) { p->err = code; p->err_pos = (int)pos; }
    return 0;
}

static int emit(parser_t *p, int op, int arg)
{
    if (p->c->ncode == MAX_CODE) return fail(p, HTMATH_GENERATE_FORMULA_SIZE, p->i);
    p->c->code[p->c->ncode].op = (uint8_t)op;
    p->c->code[p->c->ncode].arg = (int16_t)arg;
    p->c->ncode++;
    return 1;
}

static int find_var(const char *name)
{
    for (int v = 0; v < nvars; v++)
        if (strcmp(vars[v], name) == 0) return v;
    return -1;
}

static int expr(parser_t *p);

/* number | name | name(expr) | f'(expr) | (expr) */
static int primary(parser_t *p)
{
    skip(p);
    if (p->i >= p->n) return fail(p, HTMATH_GENERATE_INVALID_OPERATOR, p->i);
    size_t b = p->i;
    wchar16 c = p->s[b];
    if (c == '(') {
        p->i++;
        if (!expr(p)) return 0;
        skip(p);
        if (p->i >= p->n || p->s[p->i] != ')') return fail(p, HTMATH_GENERATE_BRACKETS, p->i);
        p->i++;
        return 1;
    }
    if ((c >= '0' && c <= '9') || c == '.') {
        char num[64];
        size_t k = 0;
        int dots = 0, digits = 0;
        while (p->i < p->n && ((p->s[p->i] >= '0' && p->s[p->i] <= '9') || p->s[p->i] == '.')) {
            if (p->s[p->i] == '.') dots++; else digits++;
            if (k < sizeof(num) - 8) num[k++] = (char)p->s[p->i];
            p->i++;
        }
        size_t e = p->i + 1;                        /* exponent: e5, E-3, e+2 */
        if (p->i < p->n && (p->s[p->i] == 'e' || p->s[p->i] == 'E')) {
            if (e < p->n && (p->s[e] == '+' || p->s[e] == '-')) e++;
            if (e < p->n && p->s[e] >= '0' && p->s[e] <= '9') {
                num[k++] = 'e';
                if (p->s[e - 1] == '-') num[k++] = '-';
                for (p->i = e; p->i < p->n && p->s[p->i] >= '0' && p->s[p->i] <= '9'; p->i++)
                    if (k < sizeof(num) - 1) num[k++] = (char)p->s[p->i];
            }
        }
        num[k] = 0;
        if (dots > 1 || digits == 0 || (p->i < p->n && (name_char(p->s[p->i]) || p->s[p->i] == '.')))
            return fail(p, HTMATH_GENERATE_CONSTANT, b);
        if (p->nconst == MAX_CONSTS) return fail(p, HTMATH_GENERATE_CONSTANTNUMBER, b);
        p->c->consts[p->nconst] = strtod(num, NULL);
        return emit(p, OP_CONST, p->nconst++);
    }
    if (!name_char(c)) return fail(p, HTMATH_GENERATE_INVALID_OPERATOR, b);

    while (p->i < p->n && name_char(p->s[p->i])) p->i++;
    char name[MAX_NAME] = "";                   /* longer names are no variable nor function */
    if (p->i - b < MAX_NAME / 3) to_utf8(p->s + b, p->i - b, name, sizeof(name));

    if (strcmp(name, "f") == 0 && p->i < p->n && p->s[p->i] == '\'') {       /* f'( ... ) */
        p->i++;
        skip(p);
        if (p->i >= p->n || p->s[p->i] != '(' || p->in_deriv || p->c->ndiff == 8)
            return fail(p, HTMATH_GENERATE_DERIVATIVE, b);
        if (p->c->time_var < 0) return fail(p, HTMATH_GENERATE_INVALID_DXDT, b);
        int slot = p->c->ndiff++;
        p->in_deriv = 1;
        if (!primary(p)) return 0;
        p->in_deriv = 0;
        return emit(p, OP_DERIV, slot);
    }
    size_t after = p->i;
    skip(p);
    if (p->i < p->n && p->s[p->i] == '(') {                                /* function */
        for (size_t f = 0; f < sizeof(functions) / sizeof(functions[0]); f++)
            if (strcasecmp(name, functions[f].name) == 0)
                return primary(p) && emit(p, functions[f].op, 0);
        return fail(p, HTMATH_GENERATE_INVALID_FUNCTION, b);
    }
    p->i = after;
    int v = find_var(name);
    if (v < 0) return fail(p, HTMATH_GENERATE_UNKNOWN_VARIABLE, b);
    p->nvar_refs++;
    return emit(p, OP_VAR, v);
}

/* primary [^ unary]   (right-associative) */
static int unary(parser_t *p);
static int power(parser_t *p)
{
    if (!primary(p)) return 0;
    skip(p);
    if (p->i < p->n && p->s[p->i] == '^') {
        p->i++;
        return unary(p) && emit(p, OP_POW, 0);
    }
    return 1;
}

/* [+|-] unary | power */
static int unary(parser_t *p)
{
    skip(p);
    if (p->i < p->n && (p->s[p->i] == '-' || p->s[p->i] == '+')) {
        int neg = p->s[p->i++] == '-';
        return unary(p) && (!neg || emit(p, OP_NEG, 0));
    }
    return power(p);
}

/* unary {(*|/|%) unary} */
static int term(parser_t *p)
{
    if (!unary(p)) return 0;
    for (;;) {
        skip(p);
        if (p->i >= p->n) return 1;
        wchar16 c = p->s[p->i];
        int op = c == '*' ? OP_MUL : c == '/' ? OP_DIV : c == '%' ? OP_MOD : -1;
        if (op < 0) return 1;
        p->i++;
        if (!unary(p) || !emit(p, op, 0)) return 0;
    }
}

/* term {(+|-) term} */
static int expr(parser_t *p)
{
    if (!term(p)) return 0;
    for (;;) {
        skip(p);
        if (p->i >= p->n) return 1;
        wchar16 c = p->s[p->i];
        if (c != '+' && c != '-') return 1;
        p->i++;
        if (!term(p) || !emit(p, c == '+' ? OP_ADD : OP_SUB, 0)) return 0;
    }
}

/* Compiles text into c; returns 0 or an error code (position in invalid_pos). */
static int compile(const wchar16 *text, calc_t *c)
{
    size_t n = text_len(text);
    invalid_pos = -1;
    memset(c, 0, sizeof(*c));
    c->time_var = find_var("t");
    size_t first = 0;
    while (first < n && (text[first] == ' ' || text[first] == '\t')) first++;
    if (first == n) return HTMATH_GENERATE_FORMULA_EMPTY;
    if (n > MAX_TEXT) { invalid_pos = MAX_TEXT; return HTMATH_GENERATE_FORMULA_SIZE; }

    int depth = 0;                                  /* brackets first, as they are counted */
    for (size_t i = 0; i < n; i++) {
        if (text[i] == '(') depth++;
        else if (text[i] == ')' && --depth < 0) { invalid_pos = (int)i; return HTMATH_GENERATE_BRACKETS; }
    }
    if (depth != 0) { invalid_pos = (int)n; return HTMATH_GENERATE_BRACKETS; }

    parser_t p = { text, n, 0, c, 0, 0, 0, 0, -1 };
    if (expr(&p)) {
        skip(&p);
        if (p.i < p.n) fail(&p, p.s[p.i] == ')' ? HTMATH_GENERATE_BRACKETS : HTMATH_GENERATE_INVALID_OPERATOR, p.i);
        else if (p.nvar_refs == 0) fail(&p, HTMATH_GENERATE_INVALID_VARIABLE, 0);
    }
    if (p.err) { invalid_pos = p.err_pos; return p.err; }
    to_utf8(text, n, c->text, sizeof(c->text));
    c->record_id = record_id;
    c->used = 1;
    return HTMATH_SUCCESS;
}

int HT_MathLib_CheckFormulaSyntax(const wchar16 *formula)
{
    calc_t *c = malloc(sizeof(calc_t));
    if (!c) return HTMATH_GENERATE_FULL;
    int ret = compile(formula, c);
    free(c);
    return ret;
}

int HT_MathLib_GenerateCalculation(const wchar16 *formula)
{
    calc_t *c = malloc(sizeof(calc_t));
    if (!c) return HTMATH_GENERATE_FULL;
    int ret = compile(formula, c);
    if (debug_mask & 1) fprintf(stderr, "HT_MathLib: generate \"%s\" -> %X\n", c->text, ret);
    if (ret != HTMATH_SUCCESS) { free(c); return ret; }
    int idx, free_idx = -1;
    for (idx = 0; idx < MAX_CALCS && calcs[idx]; idx++)     /* the same formula on the same record */
        if (calcs[idx]->record_id == c->record_id && strcmp(calcs[idx]->text, c->text) == 0) break;
    if (idx < MAX_CALCS && calcs[idx]) {                    /* again: starts its f' afresh */
        memcpy(calcs[idx], c, sizeof(*c));
        free(c);
        return idx;
    }
    free_idx = idx;
    if (free_idx >= MAX_CALCS) { free(c); return HTMATH_GENERATE_FULL; }
    calcs[free_idx] = c;
    return free_idx;
}

int HT_MathLib_DoCalculation(int idx, const float *values, int16_t count, float *result)
{
    if (idx < 0 || idx >= MAX_CALCS || !calcs[idx]) return HTMATH_CALC_INVALID_IDX;
    calc_t *c = calcs[idx];
    double stack[MAX_CODE];
    int sp = 0, no_slope = 0;
    for (int k = 0; k < c->ncode; k++) {
        instr_t in = c->code[k];
        double *x = &stack[sp - 1];
        switch (in.op) {
        case OP_CONST: stack[sp++] = c->consts[in.arg]; break;
        case OP_VAR:
            if (!values || in.arg >= count) return HTMATH_CALC_INVALID_FORMAT;
            stack[sp++] = values[in.arg];
            break;
        case OP_NEG: *x = -*x; break;
        case OP_ADD: x[-1] += *x; sp--; break;
        case OP_SUB: x[-1] -= *x; sp--; break;
        case OP_MUL: x[-1] *= *x; sp--; break;
        case OP_DIV: x[-1] /= *x; sp--; break;
        case OP_MOD: x[-1] = fmod(x[-1], *x); sp--; break;
        case OP_POW: x[-1] = pow(x[-1], *x); sp--; break;
        case OP_SIN: *x = sin(*x); break;
        case OP_COS: *x = cos(*x); break;
        case OP_TAN: *x = tan(*x); break;
        case OP_LOG: *x = log10(*x); break;
        case OP_LN: *x = log(*x); break;
        case OP_EXP: *x = exp(*x); break;
        case OP_SQR: *x = *x * *x; break;
        case OP_SQRT: *x = sqrt(*x); break;
        case OP_ABS: *x = fabs(*x); break;
        case OP_DERIV: {
            if (c->time_var >= count) return HTMATH_CALC_INVALID_FORMAT;
            double t = values[c->time_var], v = *x;
            if (c->have_prev[in.arg] && t > c->prev_t[in.arg])
                *x = (v - c->prev_x[in.arg]) / (t - c->prev_t[in.arg]);
            else { *x = NAN; no_slope = 1; }
            c->have_prev[in.arg] = 1;
            c->prev_x[in.arg] = v;
            c->prev_t[in.arg] = t;
            break;
        }
        }
    }
    double r = stack[0];
    if (result) *result = (float)r;
    if (!isfinite(r) && !no_slope) return HTMATH_CALC_INVALID_FORMAT;    /* e.g. division by 0 */
    return HTMATH_SUCCESS;
}

int HT_MathLib_GetInvalidPosition(void)
{
    return invalid_pos;
}

int HT_MathLib_SetDebugMask(int mask)
{
    debug_mask = mask;
    return HTMATH_SUCCESS;
}
