/*
 * Stand-in for the CUPS client library (libcups.so.2) as Mono's System.Drawing uses it for printing
 * (PrintingServicesUnix): one printer, "Hydrocom6-File", a PostScript file printer with A4 and
 * Letter paper. Without a CUPS server Mono sees no printer at all and every PrintDocument.Print
 * throws; with this library (found first through LD_LIBRARY_PATH, see windows/host-env.sh) the
 * print dialog lists the printer, "print to file" writes the PostScript file the program names,
 * and a plain print job (cupsPrintFile) is copied into the spool folder $HYDROCOM6_PRINT_SPOOL
 * (default: <temp folder>/hydrocom6-print) as <title>-<n>.ps.
 * The structures are laid out as CUPS lays them out (and as Mono reads them): cups_dest_t,
 * cups_option_t, ppd_file_t, ppd_option_t, ppd_choice_t, ppd_size_t; sizes in points (1/72 inch).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/stat.h>

#define PRINTER "Hydrocom6-File"

typedef struct { char *name, *value; } cups_option_t;
typedef struct { char *name, *instance; int is_default, num_options; cups_option_t *options; } cups_dest_t;
typedef struct { char marked; char choice[41]; char text[81]; char *code; void *option; } ppd_choice_t;
typedef struct { char conflicted; char keyword[41]; char defchoice[41]; char text[81]; int ui, section;
                 float order; int num_choices; ppd_choice_t *choices; } ppd_option_t;
typedef struct { char text[40]; char name[42]; int num_options; ppd_option_t *options;
                 int num_subgroups; void *subgroups; } ppd_group_t;
typedef struct { int marked; char name[42]; float width, length, left, bottom, right, top; } ppd_size_t;
typedef struct { int language_level, color_device, variable_sizes, accurate_screens, contone_only,
                 landscape, model_number, manual_copies, throughput, colorspace; char **patches;
                 int num_emulations; void *emulations; char *jcl_begin, *jcl_ps, *jcl_end,
                 *lang_encoding, *lang_version, *modelname, *ttrasterizer, *manufacturer, *product,
                 *nickname, *shortnickname; int num_groups; ppd_group_t *groups; int num_sizes;
                 ppd_size_t *sizes; } ppd_file_t;

static ppd_size_t sizes[] = {
    { 0, "A4", 595.0f, 842.0f, 18.0f, 18.0f, 577.0f, 824.0f },
    { 0, "Letter", 612.0f, 792.0f, 18.0f, 18.0f, 594.0f, 774.0f },
};
static ppd_choice_t page_choices[] = { { 0, "A4", "A4", NULL, NULL }, { 0, "Letter", "Letter", NULL, NULL } };
static ppd_choice_t slot_choices[] = { { 0, "Auto", "Automatic", NULL, NULL } };
static ppd_choice_t res_choices[] = { { 0, "300dpi", "300 dpi", NULL, NULL } };
static ppd_option_t options[] = {
    { 0, "PageSize", "A4", "Page Size", 1, 0, 10.0f, 2, page_choices },
    { 0, "InputSlot", "Auto", "Paper Source", 1, 0, 20.0f, 1, slot_choices },
    { 0, "Resolution", "300dpi", "Resolution", 1, 0, 30.0f, 1, res_choices },
};
static ppd_group_t group = { "General", "General", 3, options, 0, NULL };
static char nickname[] = "Hydrocom6 PostScript file printer";
static ppd_file_t ppd = { 3, 1, 0, 0, 0, -90, 0, 0, 1, 0, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL,
                          nickname, NULL, NULL, NULL, nickname, nickname, 1, &group, 2, sizes };

static cups_option_t dest_options[] = {
    { "printer-info", "Hydrocom6 file printer" },
    { "printer-make-and-model", nickname },
    { "printer-state", "3" },
    { "printer-location", "" },
};

const char *cupsGetDefault(void) { return PRINTER; }

int cupsGetDests(cups_dest_t **dests)
{
    cups_dest_t *d = calloc(1, sizeof *d);
    d->name = strdup(PRINTER);
    d->is_default = 1;
    d->num_options = sizeof dest_options / sizeof *dest_options;
    d->options = dest_options;
    *dests = d;
    return 1;
}

void cupsFreeDests(int num_dests, cups_dest_t *dests)
{
    for (int i = 0; i < num_dests; i++) free(dests[i].name);
    free(dests);
}

/* The PPD file name is only handed back to ppdOpenFile, which serves the printer above. */
const char *cupsGetPPD(const char *printer) { return strcmp(printer, PRINTER) ? NULL : PRINTER ".ppd"; }
ppd_file_t *ppdOpenFile(const char *filename) { return filename ? &ppd : NULL; }
void ppdClose(ppd_file_t *p) { (void)p; }

ppd_option_t *ppdFindOption(ppd_file_t *p, const char *keyword)
{
    for (int i = 0; p && keyword && i < group.num_options; i++)
        if (!strcmp(options[i].keyword, keyword)) return &options[i];
    return NULL;
}

static const char *spool_folder(char *buf, size_t len)
{
    const char *s = getenv("HYDROCOM6_PRINT_SPOOL");
    if (s && *s) return s;
    const char *tmp = getenv("TMPDIR");
    snprintf(buf, len, "%s/hydrocom6-print", tmp && *tmp ? tmp : "/tmp");
    return buf;
}

/* A temporary file for the job (Mono writes the PostScript into it, then calls cupsPrintFile). */
int cupsTempFd(char *filename, int len)
{
    const char *tmp = getenv("TMPDIR");
    snprintf(filename, len, "%s/hydrocom6-jobXXXXXX", tmp && *tmp ? tmp : "/tmp");
    return mkstemp(filename);
}

/* The job: its PostScript is copied into the spool folder. Returns the job id, 0 on failure. */
int cupsPrintFile(const char *printer, const char *filename, const char *title, int num_options, cups_option_t *opts)
{
    static int job = 0;
    char folder[512], target[1024], name[256];
    (void)num_options; (void)opts;
    if (!printer || strcmp(printer, PRINTER)) return 0;
    const char *dir = spool_folder(folder, sizeof folder);
    mkdir(dir, 0777);
    snprintf(name, sizeof name, "%s", title && *title ? title : "job");
    for (char *c = name; *c; c++) if (*c == '/') *c = '_';
    FILE *in = fopen(filename, "rb");
    if (!in) return 0;
    snprintf(target, sizeof target, "%s/%s-%d-%d.ps", dir, name, (int)getpid(), ++job);
    FILE *out = fopen(target, "wb");
    if (!out) { fclose(in); return 0; }
    char buf[8192];
    size_t n;
    while ((n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, out);
    fclose(in);
    fclose(out);
    return job;
}

int cupsParseOptions(const char *arg, int num_options, cups_option_t **opts) { (void)arg; (void)opts; return num_options; }
void cupsFreeOptions(int num_options, cups_option_t *opts) { (void)num_options; (void)opts; }
