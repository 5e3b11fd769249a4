/*
 * Stand-in for the Windows shell library shell32.dll: SHFileOperation(W), for running the
 * program under Mono on Linux (mapped by a dllmap in stubs/windows/dllmap.config, built into
 * libhtwin.so).
 *
 *   FO_DELETE with FOF_ALLOWUNDO moves each item to this machine's trash, as the recycle bin does,
 *   following the freedesktop.org trash specification: the home trash $XDG_DATA_HOME/Trash
 *   (~/.local/share/Trash) with files/<name> and info/<name>.trashinfo, or, for an item on
 *   another file system, $topdir/.Trash-$uid of that file system.
 *   FO_DELETE without FOF_ALLOWUNDO removes the items for good.
 *   Other operations (move, copy, rename) answer ERROR_CALL_NOT_IMPLEMENTED: the program never
 *   asks for them.
 *
 * SHFILEOPSTRUCT is read as Utils.cs declares it (x64 layout); pFrom is a list of UTF-16 paths,
 * each ended by a NUL, the list ended by a second NUL. A path with backslashes is tried as written,
 * then with backslashes as slashes (as MONO_IOMAP maps it). Returns 0 on success, else a Windows
 * error code (2 not found, 5 access denied, 0x402 other).
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <ftw.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

typedef struct {
    void *hwnd;
    uint32_t wFunc;
    const uint16_t *pFrom;
    const uint16_t *pTo;
    uint16_t fFlags;
    int32_t fAnyOperationsAborted;
    void *hNameMappings;
    const uint16_t *lpszProgressTitle;
} SHFILEOPSTRUCTW;

#define FO_DELETE     3
#define FOF_ALLOWUNDO 0x40

/* One UTF-16 string (ended by NUL) to UTF-8; returns the number of UTF-16 units read. */
static size_t utf16_to_utf8(const uint16_t *s, char *out, size_t size)
{
    size_t i = 0, o = 0;
    for (; s[i]; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        char b[4];
        int n;
        if (c < 0x80) { b[0] = c; n = 1; }
        else if (c < 0x800) { b[0] = 0xC0 | c >> 6; b[1] = 0x80 | (c & 0x3F); n = 2; }
        else if (c < 0x10000) { b[0] = 0xE0 | c >> 12; b[1] = 0x80 | ((c >> 6) & 0x3F); b[2] = 0x80 | (c & 0x3F); n = 3; }
        else { b[0] = 0xF0 | c >> 18; b[1] = 0x80 | ((c >> 12) & 0x3F); b[2] = 0x80 | ((c >> 6) & 0x3F); b[3] = 0x80 | (c & 0x3F); n = 4; }
        if (o + n < size) { memcpy(out + o, b, n); o += n; }
    }
    out[o] = 0;
    return i;
}

static int win_error(int e)
{
    if (e == ENOENT || e == ENOTDIR) return 2;
    if (e == EACCES || e == EPERM || e == EROFS) return 5;
    return 0x402;
}

/* Percent-encodes a path for the Path= key of a .trashinfo file. */
static void url_escape(const char *s, char *out, size_t size)
{
    size_t o = 0;
    for (; *s && o + 4 < size; s++) {
        unsigned char c = *s;
        if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || strchr("/-_.~", c))
            out[o++] = c;
        else
            o += sprintf(out + o, "%%%02X", c);
    }
    out[o] = 0;
}

/* Moves path into the trash directory trash (files/ and info/ below it). */
static int move_to_trash(const char *trash, const char *path)
{
    char files[PATH_MAX], info[PATH_MAX], name[NAME_MAX + 1], target[PATH_MAX + NAME_MAX + 2], infoFile[PATH_MAX + NAME_MAX + 12];
    snprintf(files, sizeof(files), "%s/files", trash);
    snprintf(info, sizeof(info), "%s/info", trash);
    mkdir(trash, 0700);
    mkdir(files, 0700);
    mkdir(info, 0700);

    const char *base = strrchr(path, '/');
    base = base ? base + 1 : path;
    /* a unique name: the .trashinfo file is made first, with O_EXCL, as the specification asks */
    int fd = -1;
    for (int i = 1; fd < 0 && i < 10000; i++) {
        if (i == 1) snprintf(name, sizeof(name), "%s", base);
        else snprintf(name, sizeof(name), "%s.%d", base, i);
        snprintf(infoFile, sizeof(infoFile), "%s/%s.trashinfo", info, name);
        fd = open(infoFile, O_WRONLY | O_CREAT | O_EXCL, 0600);
        if (fd < 0 && errno != EEXIST) return errno;
    }
    if (fd < 0) return EEXIST;

    char escaped[3 * PATH_MAX], date[32], text[3 * PATH_MAX + 96];
    time_t now = time(NULL);
    strftime(date, sizeof(date), "%Y-%m-%dT%H:%M:%S", localtime(&now));
    url_escape(path, escaped, sizeof(escaped));
    int n = snprintf(text, sizeof(text), "[Trash Info]\nPath=%s\nDeletionDate=%s\n", escaped, date);
    int ok = write(fd, text, n) == n;
    close(fd);

    snprintf(target, sizeof(target), "%s/%s", files, name);
    if (!ok || rename(path, target) != 0) {
        int e = ok ? errno : EIO;
        unlink(infoFile);
        return e;
    }
    return 0;
}

/* The mount point that holds the absolute path: the topmost folder above it on the same device. */
static void top_dir(const char *path, dev_t dev, char *top, size_t size)
{
    char parent[PATH_MAX];
    snprintf(top, size, "%s", path);
    for (;;) {
        snprintf(parent, sizeof(parent), "%s", top);
        char *slash = strrchr(parent, '/');
        if (!slash) return;
        if (slash == parent) parent[1] = 0; else *slash = 0;
        struct stat st;
        if (strcmp(parent, top) == 0 || stat(parent, &st) != 0 || st.st_dev != dev) return;
        snprintf(top, size, "%s", parent);
    }
}

static int trash_item(const char *path)
{
    struct stat item, data;
    if (lstat(path, &item) != 0) return errno;

    /* the home trash, $XDG_DATA_HOME/Trash, serves items on the file system of $XDG_DATA_HOME */
    char dir[PATH_MAX], trash[PATH_MAX + 32];
    const char *xdg = getenv("XDG_DATA_HOME");
    if (xdg && *xdg) snprintf(dir, sizeof(dir), "%s", xdg);
    else snprintf(dir, sizeof(dir), "%s/.local/share", getenv("HOME") ? getenv("HOME") : "");
    for (char *p = dir + 1; *p; p++)
        if (*p == '/') { *p = 0; mkdir(dir, 0700); *p = '/'; }
    mkdir(dir, 0700);
    if (stat(dir, &data) == 0 && data.st_dev == item.st_dev) {
        snprintf(trash, sizeof(trash), "%s/Trash", dir);
        return move_to_trash(trash, path);
    }

    /* else $topdir/.Trash-$uid on the item's own file system */
    top_dir(path, item.st_dev, dir, sizeof(dir));
    snprintf(trash, sizeof(trash), "%s/.Trash-%u", strcmp(dir, "/") ? dir : "", (unsigned)getuid());
    return move_to_trash(trash, path);
}

static int remove_entry(const char *path, const struct stat *st, int flag, struct FTW *ftw)
{
    (void)st; (void)flag; (void)ftw;
    return remove(path) ? errno : 0;
}

static int delete_item(const char *path)
{
    struct stat st;
    if (lstat(path, &st) != 0) return errno;
    if (S_ISDIR(st.st_mode))
        return nftw(path, remove_entry, 16, FTW_DEPTH | FTW_PHYS);
    return unlink(path) ? errno : 0;
}

int SHFileOperationW(SHFILEOPSTRUCTW *op)
{
    if (!op || !op->pFrom) return 0x402;
    op->fAnyOperationsAborted = 0;
    if (op->wFunc != FO_DELETE) return 120;      /* ERROR_CALL_NOT_IMPLEMENTED */

    const uint16_t *p = op->pFrom;
    while (*p) {
        char path[PATH_MAX];
        p += utf16_to_utf8(p, path, sizeof(path)) + 1;
        struct stat st;
        if (lstat(path, &st) != 0)
            for (char *c = path; *c; c++)
                if (*c == '\\') *c = '/';
        int e = (op->fFlags & FOF_ALLOWUNDO) ? trash_item(path) : delete_item(path);
        if (e) return win_error(e);
    }
    return 0;
}

int SHFileOperation(SHFILEOPSTRUCTW *op) { return SHFileOperationW(op); }
