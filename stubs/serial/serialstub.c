/*
 * Stand-in for a serial port's hardware on a pty (socat pty pair), loaded with LD_PRELOAD
 * into the programs whose SerialPort opens the pty:
 * - tcsetattr: a pty drops the parity bits, and glibc then fails with "Invalid argument";
 *   the call is repeated without them and tcgetattr reports them back, as a real port would.
 * - ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC: a pty has no modem lines ("Inappropriate
 *   ioctl for device"); DTR/RTS are kept per descriptor and CTS is read from the file named by
 *   $SERIAL_STUB_CTS ("1" = high; a missing file or anything else = low).
 * Real serial ports are untouched: the stand-in answers only where the real call fails.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <termios.h>

#define MAX_FD 1024
#define PARITY_BITS (PARENB | PARODD | CMSPAR)

static tcflag_t parity[MAX_FD];
static int lines[MAX_FD];

static int cts_high(void)
{
	const char *path = getenv("SERIAL_STUB_CTS");
	FILE *f;
	int c = 0;

	if (path == NULL || (f = fopen(path, "r")) == NULL)
		return 0;
	c = fgetc(f);
	fclose(f);
	return c == '1';
}

int tcsetattr(int fd, int actions, const struct termios *t)
{
	static int (*real)(int, int, const struct termios *);
	struct termios plain;
	int r;

	if (real == NULL)
		real = dlsym(RTLD_NEXT, "tcsetattr");
	r = real(fd, actions, t);
	if (fd < 0 || fd >= MAX_FD)
		return r;
	if (r == -1 && errno == EINVAL && (t->c_cflag & PARITY_BITS) != 0) {
		plain = *t;
		plain.c_cflag &= ~PARITY_BITS;
		r = real(fd, actions, &plain);
	}
	if (r == 0)
		parity[fd] = t->c_cflag & PARITY_BITS;
	return r;
}

int tcgetattr(int fd, struct termios *t)
{
	static int (*real)(int, struct termios *);
	int r;

	if (real == NULL)
		real = dlsym(RTLD_NEXT, "tcgetattr");
	r = real(fd, t);
	if (r == 0 && fd >= 0 && fd < MAX_FD)
		t->c_cflag |= parity[fd];
	return r;
}

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r, *bits;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (real == NULL)
		real = dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, request, arg);
	if (r != -1 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= MAX_FD)
		return r;
	bits = arg;
	switch (request) {
	case TIOCMGET:
		*bits = (lines[fd] & (TIOCM_DTR | TIOCM_RTS)) | (cts_high() ? TIOCM_CTS : 0);
		return 0;
	case TIOCMSET:
		lines[fd] = *bits;
		return 0;
	case TIOCMBIS:
		lines[fd] |= *bits;
		return 0;
	case TIOCMBIC:
		lines[fd] &= ~*bits;
		return 0;
	}
	return r;
}
