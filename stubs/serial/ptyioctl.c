/*
 * ptyioctl.c - LD_PRELOAD shim: a stand-in for what a pseudo-terminal lacks as a serial port (its
 * modem-control lines, and an error when the device goes away).
 *
 * Mono's SerialPort.Open sets DTR and RTS with TIOCMGET/TIOCMSET, and CtsHolding, DsrHolding
 * and CDHolding read TIOCMGET. A Linux pseudo-terminal has no modem-control lines and refuses
 * these requests with ENOTTY, so Open throws "Inappropriate ioctl for device". This library wraps
 * ioctl(): when the real call fails with ENOTTY or EINVAL for TIOCMGET, TIOCMSET, TIOCMBIS or
 * TIOCMBIC on a pseudo-terminal slave, it answers the call itself. It keeps the DTR/RTS bits the
 * program sets (per descriptor) and reports CTS, DSR and CD as up, as a cabled device would.
 * Every other call, and every call on a real serial port, goes to the real ioctl unchanged.
 *
 * It also wraps read(): on a terminal that has been hung up (the device unplugged; for a
 * pseudo-terminal, the stand-in device stopped), Linux read() returns 0, which Mono's SerialPort
 * does not take as an error, so a program never notices the loss (Mono reports every failed
 * write as a TimeoutException). Windows reports an error there; so does the shim: read() on a
 * character device (a hung-up terminal no longer answers isatty) that returns 0 while poll()
 * reports POLLHUP fails with EIO, and SerialPort's read throws IOException.
 *
 * Build: cc -shared -fPIC -o ptyioctl.so ptyioctl.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyioctl.so mono program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>
#include <unistd.h>

#define MAX_FDS 4096
#define OUT_LINES (TIOCM_DTR | TIOCM_RTS)             /* lines the program drives */
#define IN_LINES (TIOCM_CTS | TIOCM_DSR | TIOCM_CAR)  /* lines the "device" holds up */

static int out_state[MAX_FDS];

/* Unix98 pseudo-terminal slaves (/dev/pts/N) have the majors 136 to 143. */
static int is_pty_slave(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    return major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

static int is_char_device(int fd)
{
    struct stat st;
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc, saved;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == 0 || (errno != ENOTTY && errno != EINVAL))
        return rc;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return rc;
    saved = errno;
    if (fd < 0 || fd >= MAX_FDS || arg == 0 || !is_pty_slave(fd)) {
        errno = saved;
        return rc;
    }

    int *bits = (int *)arg;
    switch (request) {
    case TIOCMGET: *bits = (out_state[fd] & OUT_LINES) | IN_LINES; break;
    case TIOCMSET: out_state[fd] = *bits & OUT_LINES; break;
    case TIOCMBIS: out_state[fd] |= *bits & OUT_LINES; break;
    case TIOCMBIC: out_state[fd] &= ~(*bits & OUT_LINES); break;
    }
    return 0;
}

ssize_t read(int fd, void *buf, size_t count)
{
    static ssize_t (*real_read)(int, void *, size_t);
    struct pollfd p;
    ssize_t n;

    if (!real_read)
        real_read = (ssize_t (*)(int, void *, size_t))dlsym(RTLD_NEXT, "read");

    n = real_read(fd, buf, count);
    if (n == 0 && count > 0 && is_char_device(fd)) {
        p.fd = fd;
        p.events = POLLIN;
        p.revents = 0;
        if (poll(&p, 1, 0) == 1 && (p.revents & POLLHUP)) {
            errno = EIO;
            return -1;
        }
    }
    return n;
}
