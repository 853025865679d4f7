/*
 * Stand-in for the modem lines of a real serial port (LD_PRELOAD shim).
 *
 * Mono's SerialPort.Open sets the RTS and DTR lines with ioctl(TIOCMBIS/TIOCMBIC/TIOCMSET);
 * a pty (the meter stand-in, stubs/meter.py) has no modem lines and refuses them with ENOTTY.
 * Where the real call fails, this shim answers those requests with success (and no lines set
 * for TIOCMGET); every other ioctl goes to the real one.
 *
 * Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/modemlines.so mono src/bin/Release/net48/MELTAVO.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl) {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg) {
            *(int *)arg = 0;
        }
        errno = 0;
        result = 0;
    }
    return result;
}
