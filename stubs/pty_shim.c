/* STAND-IN for the serial cable on this host (not part of the program).
 * Mono's SerialPort sets DTR/RTS with modem ioctls that a pseudo-terminal refuses (ENOTTY),
 * so it cannot open a socat pty. Loaded with LD_PRELOAD, this ioctl calls the real one and
 * answers 0 for the modem-line requests that a pty refuses (TIOCMGET reports no lines).
 * Build: gcc -shared -fPIC -o stubs/pty_shim.so stubs/pty_shim.c -ldl */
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
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY)
    {
        if (request == TIOCMGET) { if (arg) *(int *)arg = 0; return 0; }
        if (request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) return 0;
    }
    return r;
}
