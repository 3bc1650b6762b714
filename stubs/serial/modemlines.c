/*
 * Stand-in for the modem lines of a serial port (LD_PRELOAD): on a pseudo-terminal, which has
 * none, the modem-control ioctls TIOCMBIS, TIOCMBIC, TIOCMGET and TIOCMSET succeed as on a UART.
 * The program's RTS and DTR are kept; CTS, DSR and CD read as raised, as from a printer that is on.
 * Mono's SerialPort sets DTR on every open and fails without this on the stand-in serial line.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real(fd, request, arg);
    if (result == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            *(int *)arg = lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        case TIOCMSET:
            lines = *(int *)arg;
            return 0;
        case TIOCMBIS:
            lines |= *(int *)arg;
            return 0;
        case TIOCMBIC:
            lines &= ~*(int *)arg;
            return 0;
        }
    }
    return result;
}
