/*
 * Stand-in for the Windows system library kernel32.dll (and later other Windows calls the
 * program reaches), for running the program under Mono on Linux.
 * Mapped to "kernel32"/"kernel32.dll" by a dllmap in stubs/windows/dllmap.config (see README).
 *
 *   LoadLibrary(A)  -> dlopen. Backslashes become slashes; a relative path is looked up in the
 *                      program's folder (folder of the entry assembly), then in the current
 *                      folder, then in the folder of this library (the build copies it beside
 *                      the assemblies), as Windows looks in the program's folder first.
 *   GetProcAddress  -> dlsym
 *   FreeLibrary     -> dlclose
 *
 * Strings come as UTF-8 (Mono marshals an Ansi string as UTF-8).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <limits.h>

/* Folder of the entry assembly: the first argument after mono's own options on the command line. */
static int program_folder(char *dir, size_t size)
{
    char buf[8192];
    FILE *f = fopen("/proc/self/cmdline", "rb");
    if (!f) return 0;
    size_t n = fread(buf, 1, sizeof(buf) - 1, f);
    fclose(f);
    buf[n] = 0;
    size_t i = strlen(buf) + 1;                 /* skip argv[0] (mono) */
    while (i < n) {
        char *arg = buf + i;
        if (arg[0] != '-') {
            char *slash = strrchr(arg, '/');
            if (!slash) { if (!getcwd(dir, size)) return 0; }
            else snprintf(dir, size, "%.*s", (int)(slash - arg), arg);
            return 1;
        }
        i += strlen(arg) + 1;
    }
    return 0;
}

/* Folder this library itself was loaded from. */
static int own_folder(char *dir, size_t size)
{
    Dl_info info;
    if (!dladdr((void *)program_folder, &info) || !info.dli_fname) return 0;
    const char *slash = strrchr(info.dli_fname, '/');
    if (!slash) return 0;
    snprintf(dir, size, "%.*s", (int)(slash - info.dli_fname), info.dli_fname);
    return 1;
}

static void *open_in(const char *dir, const char *name)
{
    char path[2 * PATH_MAX + 2];
    snprintf(path, sizeof(path), "%s/%s", dir, name);
    return dlopen(path, RTLD_NOW | RTLD_LOCAL);
}

void *LoadLibraryA(const char *fileName)
{
    if (!fileName) return NULL;
    char name[PATH_MAX], dir[PATH_MAX];
    snprintf(name, sizeof(name), "%s", fileName);
    for (char *p = name; *p; p++)
        if (*p == '\\') *p = '/';

    if (name[0] == '/') return dlopen(name, RTLD_NOW | RTLD_LOCAL);

    void *h = NULL;
    if (program_folder(dir, sizeof(dir))) h = open_in(dir, name);
    if (!h && getcwd(dir, sizeof(dir))) h = open_in(dir, name);
    if (!h && own_folder(dir, sizeof(dir))) h = open_in(dir, name);
    return h;
}

void *LoadLibrary(const char *fileName) { return LoadLibraryA(fileName); }

void *GetProcAddress(void *module, const char *procName)
{
    if (!module || !procName) return NULL;
    return dlsym(module, procName);
}

int FreeLibrary(void *module)
{
    return module && dlclose(module) == 0;
}
