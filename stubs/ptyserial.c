/*
 * Stand-in for a serial port's modem lines, for the JalsaBex device stand-in (jalsabex.py).
 * Loaded with LD_PRELOAD into the Mono process: Mono's SerialPort sets RTS/DTR through
 * ioctl TIOCMGET / TIOCMSET / TIOCMBIS / TIOCMBIC, which a pseudo-terminal refuses with ENOTTY.
 * Where the real call fails so, these four succeed (TIOCMGET reporting no lines set);
 * every other call goes on unchanged.
 * Build: gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int a_iFd, unsigned long a_ulRequest, ...)
{
	static int (*realIoctl)(int, unsigned long, ...);
	va_list args;
	void *pArg;
	int iRetVal;

	va_start(args, a_ulRequest);
	pArg = va_arg(args, void *);
	va_end(args);

	if (!realIoctl)
		realIoctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

	iRetVal = realIoctl(a_iFd, a_ulRequest, pArg);
	if (iRetVal == -1 && errno == ENOTTY
		&& (a_ulRequest == TIOCMGET || a_ulRequest == TIOCMSET || a_ulRequest == TIOCMBIS || a_ulRequest == TIOCMBIC))
	{
		if (a_ulRequest == TIOCMGET)
			*(int *)pArg = 0;
		return 0;
	}
	return iRetVal;
}
