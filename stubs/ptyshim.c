/*
 * Stand-in for a serial adapter's modem lines, for the stand-in module's pseudo-terminal.
 *
 * Mono's SerialPort.Open sets DTR and RTS (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC), and bit
 * rates outside the termios table go through TIOCGSERIAL and TIOCSSERIAL. A pseudo-terminal
 * refuses these with ENOTTY. Preloaded with LD_PRELOAD, this library lets exactly those calls
 * succeed where the terminal refuses them, and passes every other call through.
 *
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <linux/serial.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result != -1 || errno != ENOTTY)
        return result;

    switch (request) {
    case TIOCMGET:
        *(int *)arg = 0;
        return 0;
    case TIOCGSERIAL:
        memset(arg, 0, sizeof(struct serial_struct));
        ((struct serial_struct *)arg)->baud_base = 115200;
        return 0;
    case TIOCMSET:
    case TIOCMBIS:
    case TIOCMBIC:
    case TIOCSSERIAL:
        return 0;
    default:
        return result;
    }
}
