/*
 * Stand-in for the Windows file system's path rules (a backslash separates folders).
 *
 * LD_PRELOAD library for the program under Mono on Linux. MONO_IOMAP=all folds backslashes on
 * file opens only; every other file-system call of the runtime (stat, mkdir, opendir, rename, ...)
 * and libgdiplus's fopen take "C:\Repetrel\data" as one file name. This library folds each '\'
 * of a path argument to '/' in the libc calls that Mono's runtime, its native helpers and
 * libgdiplus make, then calls libc's own function. Paths without a backslash pass unchanged.
 *
 * Build: make -C stubs/WindowsPaths   (gives stubs/WindowsPaths/bin/winpaths.so)
 * Use:   LD_PRELOAD=/abs/path/winpaths.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <dirent.h>
#include <utime.h>
#include <unistd.h>
#include <sys/inotify.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <sys/time.h>

/* Copies p into buf with '\' folded to '/'; returns p itself when it has no backslash. */
static const char *fold(const char *p, char *buf)
{
    if (!p || !strchr(p, '\\') || strlen(p) >= PATH_MAX) return p;
    char *d = buf;
    for (; *p; p++) *d++ = *p == '\\' ? '/' : *p;
    *d = 0;
    return buf;
}

#define REAL(name) static __typeof__(name) *real; if (!real) real = (__typeof__(name) *)dlsym(RTLD_NEXT, #name)
#define ONE(ret, name, params, args)                                           \
    ret name params { REAL(name); char b[PATH_MAX]; path = fold(path, b); return real args; }
#define TWO(ret, name, params, args)                                           \
    ret name params { REAL(name); char b1[PATH_MAX], b2[PATH_MAX];             \
        from = fold(from, b1); to = fold(to, b2); return real args; }

ONE(int, stat, (const char *path, struct stat *st), (path, st))
ONE(int, lstat, (const char *path, struct stat *st), (path, st))
ONE(FILE *, fopen, (const char *path, const char *mode), (path, mode))
ONE(FILE *, fopen64, (const char *path, const char *mode), (path, mode))
ONE(int, rmdir, (const char *path), (path))
ONE(DIR *, opendir, (const char *path), (path))
ONE(int, unlink, (const char *path), (path))
ONE(int, access, (const char *path, int mode), (path, mode))
ONE(int, chmod, (const char *path, mode_t mode), (path, mode))
ONE(int, utime, (const char *path, const struct utimbuf *t), (path, t))
ONE(int, utimes, (const char *path, const struct timeval t[2]), (path, t))
ONE(int, chdir, (const char *path), (path))
ONE(int, statvfs, (const char *path, struct statvfs *st), (path, st))
ONE(char *, realpath, (const char *path, char *resolved), (path, resolved))
ONE(ssize_t, readlink, (const char *path, char *out, size_t size), (path, out, size))
TWO(int, rename, (const char *from, const char *to), (from, to))
TWO(int, link, (const char *from, const char *to), (from, to))
TWO(int, symlink, (const char *from, const char *to), (from, to))

/* Mono's Directory.CreateDirectory sees "C:\\A\\B" as one name whose folder exists; make its folders too. */
int mkdir(const char *path, mode_t mode)
{
    REAL(mkdir); char b[PATH_MAX];
    const char *p = fold(path, b);
    int r = real(p, mode);
    if (r == 0 || p == path || errno != ENOENT) return r;
    for (char *s = b + 1; (s = strchr(s, '/')); *s++ = '/') {
        *s = 0;
        if (real(b, mode) != 0 && errno != EEXIST) { *s = '/'; return -1; }
    }
    return real(b, mode);
}

int inotify_add_watch(int fd, const char *path, uint32_t mask)
{
    REAL(inotify_add_watch); char b[PATH_MAX]; return real(fd, fold(path, b), mask);
}

/* open's mode argument is there only when a file may be made. */
#define OPEN(name)                                                             \
    int name(const char *path, int flags, ...)                                 \
    {                                                                          \
        REAL(name); char b[PATH_MAX]; mode_t mode = 0;                         \
        if (flags & (O_CREAT | O_TMPFILE)) {                                   \
            va_list ap; va_start(ap, flags); mode = va_arg(ap, int); va_end(ap); \
        }                                                                      \
        return real(fold(path, b), flags, mode);                               \
    }
OPEN(open)
OPEN(open64)
