/* STAND-IN for the modem-control lines of a serial port, for the stand-in printer's COM side.
 *
 * Mono's SerialPort.Open sets DTR and RTS through ioctl(TIOCMGET/TIOCMBIS/...). A pseudo-terminal
 * has no modem lines and this kernel answers ENOTTY, which Mono 6.8 turns into an IOException, so
 * the program could not open the pty that printer.py links as COMn. Preloaded into the program
 * (LD_PRELOAD), this passes every ioctl through and only turns that one failure on a terminal into
 * success: a pty reports DTR, RTS, CTS, DSR and CD as raised, and setting lines is accepted.
 *
 *   gcc -shared -fPIC -o stubs/printer/ptyserial.so stubs/printer/ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int rc;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	rc = real_ioctl(fd, request, arg);
	if (rc == -1 && (errno == ENOTTY || errno == EINVAL) && isatty(fd)) {
		switch (request) {
		case TIOCMGET:
			*(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
			return 0;
		case TIOCMSET:
		case TIOCMBIS:
		case TIOCMBIC:
			return 0;
		}
	}
	return rc;
}
