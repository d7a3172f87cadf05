/* Stand-in transport for the instrument's serial port: an LD_PRELOAD library.
 * Mono's SerialPort.Open sets DTR/RTS through the modem-line ioctls, which a pseudo-terminal refuses
 * ("Inappropriate ioctl for device"). This makes TIOCMBIS, TIOCMBIC, TIOCMSET succeed and TIOCMGET
 * report DTR|RTS|CTS|DSR|CD on a pty; every other call goes to the real ioctl.
 * Build: gcc -shared -fPIC -o stubs/Instrument/bin/libptyfix.so stubs/Instrument/ptyfix.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int saved = errno;
    int rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET || request == TIOCMGET)) {
        struct termios t;
        if (tcgetattr(fd, &t) != 0)   /* not a terminal at all: keep the real error */
            return rc;
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = saved;
        return 0;
    }
    return rc;
}
