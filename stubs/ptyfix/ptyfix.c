/* ptyfix: an LD_PRELOAD library that lets Mono's SerialPort open a pseudo-terminal (pty).
 *
 * Mono's SerialPort.Open reads and sets the modem lines (DTR/RTS) with the ioctls TIOCMGET,
 * TIOCMSET, TIOCMBIS and TIOCMBIC. A pty has no modem lines and refuses them with ENOTTY
 * ("Inappropriate ioctl for device"), so Open throws. This wrapper calls the real ioctl first;
 * only when one of those four requests fails with ENOTTY or EINVAL on a pty does it report
 * success instead. It remembers the DTR/RTS bits set on each pty descriptor, and TIOCMGET
 * reports them together with CTS, DSR and CD asserted, as a connected cable would show.
 * Every other ioctl, and every ioctl on a real device, goes through unchanged.
 *
 * Build: gcc -shared -fPIC -o ptyfix.so ptyfix.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyfix.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

#define MAX_FDS 4096
/* Modem-line bits last set on each pty descriptor (DTR and RTS); -1 = not set yet. */
static int line_bits[MAX_FDS];
static int line_bits_ready;

static ioctl_fn real_ioctl(void)
{
    static ioctl_fn fn;
    if (!fn)
        fn = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    return fn;
}

/* True when fd is either side of a pty: /dev/pts/N, /dev/ptmx, or a legacy BSD-style /dev/ptyXX.
 * A symlink such as /dev/ttyUSB0 made by socat resolves to /dev/pts/N here. */
static int is_pty(int fd)
{
    char path[64], target[256];
    ssize_t n;
    snprintf(path, sizeof path, "/proc/self/fd/%d", fd);
    n = readlink(path, target, sizeof target - 1);
    if (n <= 0)
        return 0;
    target[n] = '\0';
    return strncmp(target, "/dev/pts/", 9) == 0 || strcmp(target, "/dev/ptmx") == 0 ||
           strncmp(target, "/dev/pty", 8) == 0;
}

static int get_bits(int fd)
{
    if (!line_bits_ready) {
        for (int i = 0; i < MAX_FDS; i++)
            line_bits[i] = -1;
        line_bits_ready = 1;
    }
    if (fd < 0 || fd >= MAX_FDS || line_bits[fd] < 0)
        return TIOCM_DTR | TIOCM_RTS;
    return line_bits[fd];
}

static void set_bits(int fd, int bits)
{
    get_bits(fd);
    if (fd >= 0 && fd < MAX_FDS)
        line_bits[fd] = bits & (TIOCM_DTR | TIOCM_RTS);
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    void *arg;
    int rc, err;
    ioctl_fn fn = real_ioctl();

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!fn) {
        errno = ENOSYS;
        return -1;
    }
    rc = fn(fd, request, arg);
    if (rc != -1)
        return rc;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return rc;
    err = errno;
    if ((err != ENOTTY && err != EINVAL) || !is_pty(fd)) {
        errno = err;
        return rc;
    }

    /* The pty refused a modem-line request: pretend it worked. */
    switch (request) {
    case TIOCMGET:
        if (arg)
            *(int *)arg = get_bits(fd) | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        break;
    case TIOCMSET:
        if (arg)
            set_bits(fd, *(int *)arg);
        break;
    case TIOCMBIS:
        if (arg)
            set_bits(fd, get_bits(fd) | *(int *)arg);
        break;
    case TIOCMBIC:
        if (arg)
            set_bits(fd, get_bits(fd) & ~*(int *)arg);
        break;
    }
    errno = 0;
    return 0;
}
