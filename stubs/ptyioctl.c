/*
 * Part of the STAND-IN of the stands (stubs/), not of the program: loaded with LD_PRELOAD.
 * Mono's SerialPort reads and sets the modem lines (DTR/RTS) with the ioctls TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC when it opens a port; a pseudo-terminal refuses them ("Inappropriate ioctl
 * for device") and Open fails. Where the device refuses just those, this lets them pass with all
 * lines low; every other ioctl is left as it is.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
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

    if (!real_ioctl)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
        {
            *(int *)arg = 0;
        }
        return 0;
    }
    return result;
}
