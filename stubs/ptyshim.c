/* Stands in for the modem-signal lines of a real serial port (RTS, DTR, CTS, DSR, CD), which a
 * pseudo-terminal does not have. Mono's SerialPort.Open sets DTR/RTS through ioctl TIOCMGET/TIOCMSET
 * and throws "Inappropriate ioctl for device" on a pty; loaded with LD_PRELOAD, this shim lets those
 * requests (and TIOCMBIS/TIOCMBIC) succeed on a pty: the lines set are remembered per process, and
 * TIOCMGET reports them together with CTS, DSR and CD raised, as a ready device would. Every other
 * ioctl, and these ones on a real port, go to the C library unchanged.
 * Build: sh stubs/build-ptyshim.sh (makes stubs/bin/ptyshim.so); use: LD_PRELOAD=stubs/bin/ptyshim.so mono ... */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int lines = TIOCM_DTR | TIOCM_RTS;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

	int rc = real_ioctl(fd, request, arg);
	if (rc == 0 || (errno != ENOTTY && errno != EINVAL))
		return rc;

	switch (request) {
	case TIOCMGET:
		*(int *)arg = lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		return 0;
	case TIOCMSET:
		lines = *(int *)arg & (TIOCM_DTR | TIOCM_RTS);
		return 0;
	case TIOCMBIS:
		lines |= *(int *)arg & (TIOCM_DTR | TIOCM_RTS);
		return 0;
	case TIOCMBIC:
		lines &= ~*(int *)arg;
		return 0;
	}
	return rc;
}
