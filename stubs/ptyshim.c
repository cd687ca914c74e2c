/* Stand-in for the modem lines of a serial port, preloaded (LD_PRELOAD) into Mono on Linux.
 * Mono's SerialPort.Open sets DTR and RTS, and a pseudo-terminal has no modem lines, so the ioctl
 * fails with ENOTTY. Where TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC fails that way, the line bits
 * are kept here and the call succeeds. Every other call passes through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int line_bits = 0;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *) = 0;
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
    { real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl"); }

    result = real_ioctl(fd, request, arg);
    if ((result == -1) && (errno == ENOTTY))
    {
        switch (request)
        {
            case TIOCMGET: *(int *)arg = line_bits; return 0;
            case TIOCMSET: line_bits = *(int *)arg; return 0;
            case TIOCMBIS: line_bits |= *(int *)arg; return 0;
            case TIOCMBIC: line_bits &= ~*(int *)arg; return 0;
        }
    }
    return result;
}
