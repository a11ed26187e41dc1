/* Stand-in for the modem-line ioctls of a real serial port, so that Mono's SerialPort opens a pseudo-terminal
 * (the COM port of stubs/SerialConverter.c).
 *
 * Mono's SerialPort.Open reads and sets the DTR/RTS lines; on a pty TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC fail
 * with ENOTTY (EINVAL on older kernels), and Open throws "Inappropriate ioctl for device". This library wraps ioctl:
 * when one of those four fails that way it answers "no lines set" (success, TIOCMGET stores 0); every other call goes
 * to the real ioctl unchanged. Use: LD_PRELOAD=$PWD/libptyioctl.so MONO_IOMAP=all mono VxCAN_Utility.exe
 * Built by stubs/stubs.targets into libptyioctl.so. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    if (!real_ioctl) {
        errno = ENOSYS;
        return -1;
    }

    int saved = errno;
    int ret = real_ioctl(fd, request, arg);
    if (ret == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = saved;
        return 0;
    }
    return ret;
}
