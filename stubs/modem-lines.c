/*
 * LD_PRELOAD shim for running the configurator on a pseudo-terminal.
 * A pty has no modem lines, so TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail with ENOTTY and
 * Mono's SerialPort throws "Inappropriate ioctl for device" when it sets DTR or RTS.
 * Here those calls succeed on such a descriptor (TIOCMGET reports no lines set).
 * A pty also drops PARENB, and glibc's tcsetattr reports EINVAL when none of the requested
 * changes took, so every SerialPort.Open with parity after the first one on the same pty
 * failed with "Invalid argument"; on a pty tcsetattr is retried without PARENB.
 * Build: gcc -shared -fPIC -o stubs/bin/modem-lines.so stubs/modem-lines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int (*real_ioctl)(int, unsigned long, ...);
static int (*real_tcsetattr)(int, int, const struct termios *);

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}

int tcsetattr(int fd, int action, const struct termios *t)
{
    struct termios no_parity;
    int lines, r;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_tcsetattr(fd, action, t);
    if (r == -1 && errno == EINVAL && (t->c_cflag & PARENB) &&
        real_ioctl(fd, TIOCMGET, &lines) == -1 && errno == ENOTTY) {
        no_parity = *t;
        no_parity.c_cflag &= ~(tcflag_t)PARENB;
        r = real_tcsetattr(fd, action, &no_parity);
    }
    return r;
}
