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
 *   GlobalMemoryStatusEx -> this machine's memory from /proc/meminfo (MEMORYSTATUSEX)
 *   GetVolumeInformation -> the file system holding the given root (a "X:\" drive suffix, as the
 *                           caller builds it from a DriveInfo name, is cut off): serial number from
 *                           its statvfs f_fsid (derived from the file system's UUID), or from
 *                           /etc/machine-id where the file system has none; type from /proc/mounts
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
#include <stdint.h>
#include <mntent.h>
#include <sys/statvfs.h>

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

/* MEMORYSTATUSEX: two 32-bit fields, then seven 64-bit ones. */
typedef struct {
    uint32_t dwLength, dwMemoryLoad;
    uint64_t ullTotalPhys, ullAvailPhys, ullTotalPageFile, ullAvailPageFile,
             ullTotalVirtual, ullAvailVirtual, ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

int GlobalMemoryStatusEx(MEMORYSTATUSEX *m)
{
    unsigned long long total = 0, avail = 0, free_ = 0, swapTotal = 0, swapFree = 0, vmSize = 0, v;
    char line[256];
    FILE *f = fopen("/proc/meminfo", "r");
    if (f) {
        while (fgets(line, sizeof(line), f)) {
            if (sscanf(line, "MemTotal: %llu", &v) == 1) total = v * 1024;
            else if (sscanf(line, "MemAvailable: %llu", &v) == 1) avail = v * 1024;
            else if (sscanf(line, "MemFree: %llu", &v) == 1) free_ = v * 1024;
            else if (sscanf(line, "SwapTotal: %llu", &v) == 1) swapTotal = v * 1024;
            else if (sscanf(line, "SwapFree: %llu", &v) == 1) swapFree = v * 1024;
        }
        fclose(f);
    }
    if (!avail) avail = free_;
    f = fopen("/proc/self/status", "r");
    if (f) {
        while (fgets(line, sizeof(line), f))
            if (sscanf(line, "VmSize: %llu", &v) == 1) vmSize = v * 1024;
        fclose(f);
    }
    /* user address space of a 64-bit process: 128 TiB */
    unsigned long long space = 1ull << 47;
    m->dwMemoryLoad = total ? (uint32_t)((total - avail) * 100 / total) : 0;
    m->ullTotalPhys = total;
    m->ullAvailPhys = avail;
    m->ullTotalPageFile = total + swapTotal;
    m->ullAvailPageFile = avail + swapFree;
    m->ullTotalVirtual = space;
    m->ullAvailVirtual = space - vmSize;
    m->ullAvailExtendedVirtual = 0;
    return 1;
}

static void put_string(char *buf, uint32_t size, const char *s)
{
    if (buf && size) snprintf(buf, size, "%s", s);
}

long GetVolumeInformationA(const char *rootPathName, char *volumeNameBuffer, uint32_t volumeNameSize,
                           uint32_t *volumeSerialNumber, uint32_t *maximumComponentLength,
                           uint32_t *fileSystemFlags, char *fileSystemNameBuffer, uint32_t fileSystemNameSize)
{
    char path[PATH_MAX];
    snprintf(path, sizeof(path), "%s", rootPathName ? rootPathName : ".");
    for (char *p = path; *p; p++)
        if (*p == '\\') *p = '/';
    char *colon = strrchr(path, ':');               /* "/:/" -> "/" */
    if (colon && (colon[1] == 0 || (colon[1] == '/' && colon[2] == 0))) *colon = 0;
    if (!path[0]) strcpy(path, "/");

    struct statvfs st;
    if (statvfs(path, &st) != 0) return 0;

    uint32_t serial = (uint32_t)st.f_fsid ^ (uint32_t)((unsigned long long)st.f_fsid >> 32);
    if (!serial) {
        FILE *f = fopen("/etc/machine-id", "r");
        if (f) {
            if (fscanf(f, "%8x", &serial) != 1) serial = 0;
            fclose(f);
        }
    }
    if (volumeSerialNumber) *volumeSerialNumber = serial;
    if (maximumComponentLength) *maximumComponentLength = (uint32_t)st.f_namemax;
    /* FILE_CASE_SENSITIVE_SEARCH | FILE_CASE_PRESERVED_NAMES, FILE_READ_ONLY_VOLUME */
    if (fileSystemFlags) *fileSystemFlags = 0x3 | ((st.f_flag & ST_RDONLY) ? 0x80000 : 0);
    put_string(volumeNameBuffer, volumeNameSize, "");

    /* type of the mount that holds the path: the longest mount point that is a prefix of it */
    char real[PATH_MAX], type[64] = "";
    size_t best = 0;
    if (!realpath(path, real)) snprintf(real, sizeof(real), "%s", path);
    FILE *mounts = setmntent("/proc/mounts", "r");
    if (mounts) {
        struct mntent *me;
        while ((me = getmntent(mounts))) {
            size_t n = strlen(me->mnt_dir);
            if (strncmp(real, me->mnt_dir, n) == 0 && (n == 1 || real[n] == '/' || real[n] == 0) && n >= best) {
                best = n;
                snprintf(type, sizeof(type), "%s", me->mnt_type);
            }
        }
        endmntent(mounts);
    }
    put_string(fileSystemNameBuffer, fileSystemNameSize, type);
    return 1;
}

long GetVolumeInformation(const char *rootPathName, char *volumeNameBuffer, uint32_t volumeNameSize,
                          uint32_t *volumeSerialNumber, uint32_t *maximumComponentLength,
                          uint32_t *fileSystemFlags, char *fileSystemNameBuffer, uint32_t fileSystemNameSize)
{
    return GetVolumeInformationA(rootPathName, volumeNameBuffer, volumeNameSize, volumeSerialNumber,
                                 maximumComponentLength, fileSystemFlags, fileSystemNameBuffer, fileSystemNameSize);
}
