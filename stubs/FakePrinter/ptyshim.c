/*
 * Stand-in for the modem-control lines of a real serial port (RS-232 / USB-serial driver).
 *
 * LD_PRELOAD shim for Mono's System.IO.Ports.SerialPort on a Linux pseudo-terminal.
 * Mono's native serial code (libMonoPosixHelper: set_signal, get_signals, breakprop) reads and
 * sets DTR/RTS/CTS/DSR/CD and the break state with ioctl(TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC/
 * TIOCSBRK/TIOCCBRK). A pty has no modem lines and answers ENOTTY/EINVAL, so SerialPort.Open()
 * throws. This shim passes every ioctl to libc first; only when one of those requests fails
 * that way on a terminal does it answer from a small in-memory copy of the lines instead.
 *
 * Build: make -C stubs/FakePrinter   (gives stubs/FakePrinter/bin/ptyshim.so)
 * Use:   LD_PRELOAD=/abs/path/ptyshim.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

/* Lines as a plugged-in device shows them: the host's DTR/RTS on, the device's CTS/DSR/CD on. */
static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

static int (*real_ioctl)(int, unsigned long, void *);

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    int saved = errno;
    int r = real_ioctl(fd, request, arg);
    if (r != -1 || (errno != ENOTTY && errno != EINVAL))
        return r;

    int err = errno;
    int *bits = (int *)arg;
    switch (request) {
    case TIOCMGET: case TIOCMSET: case TIOCMBIS: case TIOCMBIC: case TIOCSBRK: case TIOCCBRK:
        if (isatty(fd)) break;
        /* fall through: not a terminal, keep libc's answer */
    default:
        errno = err;
        return r;
    }
    if (request == TIOCMGET) *bits = modem_lines;
    else if (request == TIOCMSET) modem_lines = *bits;
    else if (request == TIOCMBIS) modem_lines |= *bits;
    else if (request == TIOCMBIC) modem_lines &= ~*bits;
    errno = saved;
    return 0;
}
