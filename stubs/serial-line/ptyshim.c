/*
 * Stand-in for the modem lines of a real serial port (LD_PRELOAD shim). A pseudo-terminal refuses
 * the modem-signal ioctls (TIOCMGET, TIOCMSET), so Mono's SerialPort.Open() fails on it
 * ("Inappropriate ioctl for device"); here they succeed and TIOCMGET reports DSR, CTS, CD set.
 * Build: gcc -shared -fPIC -O2 -o <dir>/libptyshim.so stubs/serial-line/ptyshim.c -ldl
 * Use:   LD_PRELOAD=<dir>/libptyshim.so mono <program>.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, req, arg);
    if (r < 0 && (errno == ENOTTY || errno == EINVAL)) {
        switch (req) {
        case TIOCMGET:
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR | TIOCM_DTR | TIOCM_RTS;
            return 0;
        case TIOCMSET:
            return 0;
        }
    }
    return r;
}
