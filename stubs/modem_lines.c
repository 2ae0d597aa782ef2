/* LD_PRELOAD library that lets Mono's SerialPort open a pseudo-terminal (the board stand-in's
   COM4). Mono sets DTR and RTS through the modem-line ioctls, which a pseudo-terminal refuses with
   ENOTTY; for just those four requests a refusal of that kind is answered with success. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stddef.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);

    if (real_ioctl == NULL)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
        {
            *(int *)argument = 0;
        }
        return 0;
    }
    return result;
}
