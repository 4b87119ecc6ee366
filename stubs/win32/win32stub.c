/*
 * STAND-IN for the Windows device calls (kernel32, setupapi, user32) that the program's DllImports
 * use, so that its USB and LPT code runs under Mono on Linux against the stand-in printer
 * (stubs/printer). It is not Windows: it implements only the entry points that
 * Kernel32Declarations, SetupApiDeclarations and DeviceManagementDeclarations declare, with the
 * same signatures and structure layouts, and Mono's <dllmap> entries in the assemblies' .config
 * files send those DllImports here.
 *
 * Devices live in a directory, $PRINTER_STUB_DIR or /tmp/printer-stub, that the stand-in printer
 * fills while it runs:
 *   usb/<name>.sock   Unix stream socket of a USB device (one connection at a time)
 *   usb/<name>.dev    its description, "key=value" lines:
 *                       path=\\?\usb#vid_1209&pid_0001#<serial>#{<interface class guid>}
 *                       class=<interface class guid>   (lower case, no braces)
 *                       friendlyname= devicedesc= mfg= service= hardwareid= address=
 *                     (the SetupAPI properties; a key left out is a property the device lacks)
 *   lpt/LPT1.sock     the parallel side ("LPT1" or "\\.\LPT1")
 * A device is present while both its .dev and its .sock exist.
 *
 * Handles are small numbers from a table. Overlapped ReadFile/WriteFile always return FALSE with
 * ERROR_IO_PENDING; a thread then moves the bytes and, on completion, writes the status and count
 * into the OVERLAPPED (Internal, InternalHigh) and sets its event. A read completes with what has
 * arrived (at most the size asked for), as a USB bulk read does. CancelIo cancels the calling
 * thread's pending operations on the handle. The last error is kept per thread and also left in
 * errno, which is where Mono's SetLastError = true picks it up for Marshal.GetLastWin32Error.
 * RegisterDeviceNotification only returns a handle: no WM_DEVICECHANGE is ever sent.
 *
 * Build: make -C stubs/win32   (gcc -shared -fPIC -o stubs/win32/libwin32stub.so win32stub.c -lpthread)
 */
#include <ctype.h>
#include <dirent.h>
#include <errno.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/un.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

typedef int BOOL;
typedef uint32_t DWORD;
typedef uint16_t WCHAR;
typedef void *HANDLE;
#define TRUE 1
#define FALSE 0

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

typedef struct {
	uintptr_t Internal;
	uintptr_t InternalHigh;
	DWORD Offset;
	DWORD OffsetHigh;
	HANDLE hEvent;
} OVERLAPPED;

typedef struct {
	DWORD cbSize;
	GUID InterfaceClassGuid;
	DWORD Flags;
	uintptr_t Reserved;
} SP_DEVICE_INTERFACE_DATA;

typedef struct {
	DWORD cbSize;
	GUID ClassGuid;
	DWORD DevInst;
	uintptr_t Reserved;
} SP_DEVINFO_DATA;

#define INVALID_HANDLE_VALUE ((HANDLE)(intptr_t)-1)
#define INFINITE 0xFFFFFFFFu
#define WAIT_OBJECT_0 0u
#define WAIT_TIMEOUT 0x102u
#define WAIT_FAILED 0xFFFFFFFFu

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_INVALID_DATA 13
#define ERROR_GEN_FAILURE 31
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_OPERATION_ABORTED 995
#define ERROR_IO_INCOMPLETE 996
#define ERROR_IO_PENDING 997
#define ERROR_DEVICE_NOT_CONNECTED 1167
#define ERROR_INVALID_USER_BUFFER 1784

#define STATUS_SUCCESS 0x0u
#define STATUS_PENDING 0x103u
#define STATUS_CANCELLED 0xC0000120u
#define STATUS_DEVICE_NOT_CONNECTED 0xC000009Du

#define REG_SZ 1
#define REG_DWORD 4
#define REG_MULTI_SZ 7

/* ------------------------------------------------------------------ last error */

static __thread DWORD last_error;

/* Every exported function returns through these, so errno holds the last error for Mono. */
#define RETURN(v) do { errno = (int)last_error; return (v); } while (0)
#define FAIL(code, v) do { last_error = (code); RETURN(v); } while (0)

EXPORT DWORD GetLastError(void)
{
	RETURN(last_error);
}

/* ------------------------------------------------------------------ handle table */

enum kind { K_FREE, K_EVENT, K_FILE, K_DEVINFO, K_NOTIFY };

struct op;

struct object {
	enum kind kind;
	/* event */
	int manual, signaled, waiters, closed;
	unsigned pulses;
	/* file */
	int fd;
	struct op *ops;
	/* device information set */
	int count;
	struct device *devices;
};

struct op {
	struct object *file;
	OVERLAPPED *ov;
	char *buffer;
	DWORD size, done;
	int is_write, cancel;
	pthread_t issuer;
	struct op *next;
};

#define MAX_HANDLES 4096
#define HANDLE_BASE 0x1000
static struct object *table[MAX_HANDLES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t changed;
static pthread_once_t once = PTHREAD_ONCE_INIT;

static void init_cond(void)
{
	pthread_condattr_t attr;
	pthread_condattr_init(&attr);
	pthread_condattr_setclock(&attr, CLOCK_MONOTONIC);
	pthread_cond_init(&changed, &attr);
}

/* Puts o in the table; NULL, with ERROR_NOT_ENOUGH_MEMORY, when o is NULL or the table is full. */
static HANDLE new_handle(struct object *o)
{
	HANDLE h = NULL;
	pthread_mutex_lock(&lock);
	for (int i = 0; o && !h && i < MAX_HANDLES; i++) {
		if (!table[i]) {
			table[i] = o;
			h = (HANDLE)(uintptr_t)(HANDLE_BASE + 4 * i);
		}
	}
	pthread_mutex_unlock(&lock);
	if (!h)
		last_error = ERROR_NOT_ENOUGH_MEMORY;
	return h;
}

static int slot_of(HANDLE h)
{
	uintptr_t v = (uintptr_t)h;
	if (v < HANDLE_BASE || (v - HANDLE_BASE) % 4 || (v - HANDLE_BASE) / 4 >= MAX_HANDLES)
		return -1;
	return (int)((v - HANDLE_BASE) / 4);
}

/* Caller holds the lock. */
static struct object *get_object(HANDLE h, enum kind kind)
{
	int i = slot_of(h);
	struct object *o = i < 0 ? NULL : table[i];
	return (o && o->kind == kind) ? o : NULL;
}

/* Takes h out of the table; NULL, with ERROR_INVALID_HANDLE, unless it is an object of this kind. */
static struct object *take_object(HANDLE h, enum kind kind)
{
	pthread_mutex_lock(&lock);
	struct object *o = get_object(h, kind);
	if (o)
		table[slot_of(h)] = NULL;
	pthread_mutex_unlock(&lock);
	if (!o)
		last_error = ERROR_INVALID_HANDLE;
	return o;
}

/* Waits on the shared condition until deadline (NULL: without limit); 0 when it passed. */
static int wait_changed(const struct timespec *deadline)
{
	if (!deadline) {
		pthread_cond_wait(&changed, &lock);
		return 1;
	}
	return pthread_cond_timedwait(&changed, &lock, deadline) != ETIMEDOUT;
}

static struct timespec *make_deadline(struct timespec *ts, DWORD ms)
{
	if (ms == INFINITE)
		return NULL;
	clock_gettime(CLOCK_MONOTONIC, ts);
	ts->tv_sec += ms / 1000;
	ts->tv_nsec += (long)(ms % 1000) * 1000000L;
	if (ts->tv_nsec >= 1000000000L) {
		ts->tv_sec++;
		ts->tv_nsec -= 1000000000L;
	}
	return ts;
}

/* ------------------------------------------------------------------ events and waits */

static HANDLE create_event(BOOL manual, BOOL initial)
{
	pthread_once(&once, init_cond);
	struct object *o = calloc(1, sizeof *o);
	if (o) {
		o->kind = K_EVENT;
		o->manual = manual != 0;
		o->signaled = initial != 0;
	}
	HANDLE h = new_handle(o);
	if (!h)
		free(o);
	RETURN(h);
}

/* The name is not used: named events are not shared between processes here. */
EXPORT HANDLE CreateEvent(void *sa, BOOL manual, BOOL initial, const void *name)
{
	(void)sa; (void)name;
	return create_event(manual, initial);
}

EXPORT HANDLE CreateEventA(void *sa, BOOL manual, BOOL initial, const char *name)
{
	return CreateEvent(sa, manual, initial, name);
}

EXPORT HANDLE CreateEventW(void *sa, BOOL manual, BOOL initial, const WCHAR *name)
{
	return CreateEvent(sa, manual, initial, name);
}

/* Caller holds the lock. */
static void signal_event(struct object *e)
{
	e->signaled = 1;
	pthread_cond_broadcast(&changed);
}

static BOOL event_call(HANDLE h, int what)
{
	pthread_mutex_lock(&lock);
	struct object *e = get_object(h, K_EVENT);
	if (!e) {
		pthread_mutex_unlock(&lock);
		FAIL(ERROR_INVALID_HANDLE, FALSE);
	}
	if (what == 0) {
		signal_event(e);
	} else if (what == 1) {
		e->signaled = 0;
	} else if (e->waiters) {
		/* PulseEvent: wakes the threads waiting now (one of them for an auto-reset event). */
		if (e->manual)
			e->pulses++;
		else
			e->signaled = 1;
		pthread_cond_broadcast(&changed);
	}
	pthread_mutex_unlock(&lock);
	RETURN(TRUE);
}

EXPORT BOOL SetEvent(HANDLE h) { return event_call(h, 0); }
EXPORT BOOL ResetEvent(HANDLE h) { return event_call(h, 1); }
EXPORT BOOL PulseEvent(HANDLE h) { return event_call(h, 2); }

/* Caller holds the lock. Takes the signal of an auto-reset event. */
static int is_signaled(struct object *e, unsigned pulses_seen)
{
	if (e->signaled) {
		if (!e->manual)
			e->signaled = 0;
		return 1;
	}
	return e->pulses != pulses_seen;
}

static void release_event(struct object *e)
{
	if (--e->waiters == 0 && e->closed)
		free(e);
}

EXPORT DWORD WaitForMultipleObjects(DWORD count, const HANDLE *handles, BOOL wait_all, DWORD ms)
{
	struct object *events[64];
	unsigned pulses[64];
	struct timespec ts, *deadline = make_deadline(&ts, ms);
	DWORD result = WAIT_TIMEOUT;

	if (count == 0 || count > 64 || !handles)
		FAIL(ERROR_INVALID_PARAMETER, WAIT_FAILED);
	pthread_once(&once, init_cond);
	pthread_mutex_lock(&lock);
	for (DWORD i = 0; i < count; i++) {
		events[i] = get_object(handles[i], K_EVENT);
		if (!events[i]) {
			for (DWORD j = 0; j < i; j++)
				release_event(events[j]);
			pthread_mutex_unlock(&lock);
			FAIL(ERROR_INVALID_HANDLE, WAIT_FAILED);
		}
		events[i]->waiters++;
		pulses[i] = events[i]->pulses;
	}
	for (;;) {
		if (wait_all) {
			DWORD ready = 0;
			for (DWORD i = 0; i < count; i++)
				ready += events[i]->signaled || events[i]->pulses != pulses[i];
			if (ready == count) {
				for (DWORD i = 0; i < count; i++)
					is_signaled(events[i], pulses[i]);
				result = WAIT_OBJECT_0;
				break;
			}
		} else {
			DWORD i;
			for (i = 0; i < count && !is_signaled(events[i], pulses[i]); i++)
				;
			if (i < count) {
				result = WAIT_OBJECT_0 + i;
				break;
			}
		}
		if (ms == 0 || !wait_changed(deadline))
			break;
	}
	for (DWORD i = 0; i < count; i++)
		release_event(events[i]);
	pthread_mutex_unlock(&lock);
	RETURN(result);
}

EXPORT DWORD WaitForSingleObject(HANDLE h, DWORD ms)
{
	return WaitForMultipleObjects(1, &h, FALSE, ms);
}

/* ------------------------------------------------------------------ devices */

struct device {
	char path[512];
	char classguid[40];
	char friendlyname[256], devicedesc[256], mfg[256], service[64], hardwareid[256], address[16];
	char socket[1024];
};

static const char *stub_dir(void)
{
	const char *d = getenv("PRINTER_STUB_DIR");
	return (d && *d) ? d : "/tmp/printer-stub";
}

static void copy_value(char *to, size_t size, const char *value)
{
	snprintf(to, size, "%s", value);
}

/* Reads usb/<name>.dev; 0 unless it is complete and its socket exists. */
static int read_device(const char *dir, const char *file, struct device *d)
{
	char name[1024], line[1024];
	struct stat st;
	memset(d, 0, sizeof *d);
	snprintf(name, sizeof name, "%s/%s", dir, file);
	FILE *f = fopen(name, "r");
	if (!f)
		return 0;
	while (fgets(line, sizeof line, f)) {
		line[strcspn(line, "\r\n")] = 0;
		char *eq = strchr(line, '=');
		if (!eq)
			continue;
		*eq++ = 0;
		if (!strcmp(line, "path")) copy_value(d->path, sizeof d->path, eq);
		else if (!strcmp(line, "class")) copy_value(d->classguid, sizeof d->classguid, eq);
		else if (!strcmp(line, "friendlyname")) copy_value(d->friendlyname, sizeof d->friendlyname, eq);
		else if (!strcmp(line, "devicedesc")) copy_value(d->devicedesc, sizeof d->devicedesc, eq);
		else if (!strcmp(line, "mfg")) copy_value(d->mfg, sizeof d->mfg, eq);
		else if (!strcmp(line, "service")) copy_value(d->service, sizeof d->service, eq);
		else if (!strcmp(line, "hardwareid")) copy_value(d->hardwareid, sizeof d->hardwareid, eq);
		else if (!strcmp(line, "address")) copy_value(d->address, sizeof d->address, eq);
	}
	fclose(f);
	snprintf(d->socket, sizeof d->socket, "%s/%.*s.sock", dir, (int)(strlen(file) - 4), file);
	return d->path[0] && d->classguid[0] && stat(d->socket, &st) == 0 && S_ISSOCK(st.st_mode);
}

static void guid_text(const GUID *g, char *out)
{
	sprintf(out, "%08x-%04x-%04x-%02x%02x-%02x%02x%02x%02x%02x%02x", g->d1, g->d2, g->d3,
		g->d4[0], g->d4[1], g->d4[2], g->d4[3], g->d4[4], g->d4[5], g->d4[6], g->d4[7]);
}

static int parse_guid(const char *s, GUID *g)
{
	unsigned b[8], d1, d2, d3;
	if (*s == '{')
		s++;
	if (sscanf(s, "%8x-%4x-%4x-%2x%2x-%2x%2x%2x%2x%2x%2x", &d1, &d2, &d3,
		   &b[0], &b[1], &b[2], &b[3], &b[4], &b[5], &b[6], &b[7]) != 11)
		return 0;
	g->d1 = d1;
	g->d2 = (uint16_t)d2;
	g->d3 = (uint16_t)d3;
	for (int i = 0; i < 8; i++)
		g->d4[i] = (uint8_t)b[i];
	return 1;
}

/* The present devices whose interface class is guid_text (all when NULL). */
static int list_devices(const char *want, struct device **out)
{
	char dir[600];
	int n = 0, cap = 0;
	struct device *list = NULL, d;
	snprintf(dir, sizeof dir, "%s/usb", stub_dir());
	DIR *dp = opendir(dir);
	struct dirent *ent;
	while (dp && (ent = readdir(dp))) {
		size_t len = strlen(ent->d_name);
		if (len < 5 || strcmp(ent->d_name + len - 4, ".dev") || !read_device(dir, ent->d_name, &d))
			continue;
		if (want && strcasecmp(want, d.classguid))
			continue;
		if (n == cap) {
			struct device *grown = realloc(list, (cap = cap ? 2 * cap : 8) * sizeof *list);
			if (!grown)
				break;
			list = grown;
		}
		list[n++] = d;
	}
	if (dp)
		closedir(dp);
	*out = list;
	return n;
}

static int connect_socket(const char *path)
{
	struct sockaddr_un addr;
	if (strlen(path) >= sizeof addr.sun_path)
		return -1;
	memset(&addr, 0, sizeof addr);
	addr.sun_family = AF_UNIX;
	strcpy(addr.sun_path, path);
	int fd = socket(AF_UNIX, SOCK_STREAM | SOCK_CLOEXEC, 0);
	if (fd < 0)
		return -1;
	if (connect(fd, (struct sockaddr *)&addr, sizeof addr) < 0) {
		close(fd);
		return -1;
	}
	return fd;
}

/* "\\?\usb#..." (a listed device path, compared without case) or "LPTn" / "\\.\LPTn". */
static int open_device(const char *name)
{
	char path[600];
	const char *rest = name;
	if (!strncmp(name, "\\\\?\\", 4) || !strncmp(name, "\\\\.\\", 4))
		rest = name + 4;
	if (!strncasecmp(rest, "LPT", 3) && rest[3] && strspn(rest + 3, "0123456789") == strlen(rest + 3)) {
		snprintf(path, sizeof path, "%s/lpt/LPT%s.sock", stub_dir(), rest + 3);
		return connect_socket(path);
	}
	struct device *list;
	int n = list_devices(NULL, &list), fd = -1;
	for (int i = 0; i < n; i++) {
		const char *p = list[i].path;
		if (!strncmp(p, "\\\\?\\", 4) || !strncmp(p, "\\\\.\\", 4))
			p += 4;
		if (!strcasecmp(p, rest)) {
			fd = connect_socket(list[i].socket);
			break;
		}
	}
	free(list);
	return fd;
}

/* ------------------------------------------------------------------ files */

/* Access, sharing, disposition and flags are not needed: a device is read and written either way. */
EXPORT HANDLE CreateFile(const char *name, DWORD access, DWORD share, void *sa, DWORD disposition,
			 DWORD flags, HANDLE template_file)
{
	(void)access; (void)share; (void)sa; (void)disposition; (void)flags; (void)template_file;
	pthread_once(&once, init_cond);
	if (!name)
		FAIL(ERROR_INVALID_PARAMETER, INVALID_HANDLE_VALUE);
	int fd = open_device(name);
	if (fd < 0)
		FAIL(ERROR_FILE_NOT_FOUND, INVALID_HANDLE_VALUE);
	struct object *o = calloc(1, sizeof *o);
	if (o) {
		o->kind = K_FILE;
		o->fd = fd;
	}
	HANDLE h = new_handle(o);
	if (!h) {
		close(fd);
		free(o);
		RETURN(INVALID_HANDLE_VALUE);
	}
	RETURN(h);
}

EXPORT HANDLE CreateFileA(const char *name, DWORD access, DWORD share, void *sa, DWORD disposition,
			  DWORD flags, HANDLE template_file)
{
	return CreateFile(name, access, share, sa, disposition, flags, template_file);
}

/* Moves bytes of one operation; returns its NTSTATUS. Polls in slices to notice a cancel. */
static DWORD transfer(struct op *op)
{
	struct pollfd p = { op->file->fd, op->is_write ? POLLOUT : POLLIN, 0 };
	for (;;) {
		pthread_mutex_lock(&lock);
		int cancel = op->cancel;
		pthread_mutex_unlock(&lock);
		if (cancel)
			return STATUS_CANCELLED;
		int r = poll(&p, 1, 20);
		if (r < 0 && errno != EINTR)
			return STATUS_DEVICE_NOT_CONNECTED;
		if (r <= 0)
			continue;
		ssize_t n = op->is_write
			? send(p.fd, op->buffer + op->done, op->size - op->done, MSG_DONTWAIT | MSG_NOSIGNAL)
			: recv(p.fd, op->buffer, op->size, MSG_DONTWAIT);
		if (n < 0 && (errno == EAGAIN || errno == EWOULDBLOCK || errno == EINTR))
			continue;
		if (n <= 0)
			return STATUS_DEVICE_NOT_CONNECTED;  /* the stand-in went away: unplugged */
		op->done += (DWORD)n;
		if (!op->is_write || op->done == op->size)
			return STATUS_SUCCESS;
	}
}

/* Caller holds the lock. Ends an operation: status and count into its OVERLAPPED, event set. */
static void finish(struct op *op, DWORD status)
{
	if (op->ov) {
		op->ov->InternalHigh = op->done;
		op->ov->Internal = status;
		struct object *e = get_object(op->ov->hEvent, K_EVENT);
		if (e)
			signal_event(e);
	}
	for (struct op **pp = &op->file->ops; *pp; pp = &(*pp)->next) {
		if (*pp == op) {
			*pp = op->next;
			break;
		}
	}
	pthread_cond_broadcast(&changed);
}

static void *io_thread(void *arg)
{
	struct op *op = arg;
	DWORD status = op->size ? transfer(op) : STATUS_SUCCESS;
	pthread_mutex_lock(&lock);
	finish(op, status);
	pthread_mutex_unlock(&lock);
	free(op);
	return NULL;
}

static DWORD status_error(uintptr_t status)
{
	switch (status) {
	case STATUS_SUCCESS: return 0;
	case STATUS_CANCELLED: return ERROR_OPERATION_ABORTED;
	case STATUS_DEVICE_NOT_CONNECTED: return ERROR_DEVICE_NOT_CONNECTED;
	default: return ERROR_GEN_FAILURE;
	}
}

/* Without an OVERLAPPED the call blocks until done. */
static BOOL read_write(HANDLE h, void *buffer, DWORD size, DWORD *count, OVERLAPPED *ov, int is_write)
{
	if (count)
		*count = 0;
	pthread_mutex_lock(&lock);
	struct object *f = get_object(h, K_FILE);
	if (!f) {
		pthread_mutex_unlock(&lock);
		FAIL(ERROR_INVALID_HANDLE, FALSE);
	}
	struct op *op = calloc(1, sizeof *op);
	if (!op) {
		pthread_mutex_unlock(&lock);
		FAIL(ERROR_NOT_ENOUGH_MEMORY, FALSE);
	}
	op->file = f;
	op->buffer = buffer;
	op->size = size;
	op->is_write = is_write;
	op->issuer = pthread_self();
	op->ov = ov;
	op->next = f->ops;
	f->ops = op;
	if (!ov) {
		pthread_mutex_unlock(&lock);
		DWORD status = size ? transfer(op) : STATUS_SUCCESS;
		pthread_mutex_lock(&lock);
		finish(op, status);
		pthread_mutex_unlock(&lock);
		if (count)
			*count = op->done;
		free(op);
		if (status)
			FAIL(status_error(status), FALSE);
		RETURN(TRUE);
	}
	ov->Internal = STATUS_PENDING;
	ov->InternalHigh = 0;
	struct object *e = get_object(ov->hEvent, K_EVENT);
	if (e)
		e->signaled = 0;
	pthread_t t;
	pthread_attr_t attr;
	pthread_attr_init(&attr);
	pthread_attr_setdetachstate(&attr, PTHREAD_CREATE_DETACHED);
	int failed = pthread_create(&t, &attr, io_thread, op);
	pthread_attr_destroy(&attr);
	if (failed) {
		f->ops = op->next;
		ov->Internal = STATUS_SUCCESS;
		pthread_mutex_unlock(&lock);
		free(op);
		FAIL(ERROR_NOT_ENOUGH_MEMORY, FALSE);
	}
	pthread_mutex_unlock(&lock);
	FAIL(ERROR_IO_PENDING, FALSE);
}

EXPORT BOOL ReadFile(HANDLE h, void *buffer, DWORD size, DWORD *count, OVERLAPPED *ov)
{
	return read_write(h, buffer, size, count, ov, 0);
}

EXPORT BOOL WriteFile(HANDLE h, const void *buffer, DWORD size, DWORD *count, OVERLAPPED *ov)
{
	return read_write(h, (void *)buffer, size, count, ov, 1);
}

EXPORT BOOL GetOverlappedResult(HANDLE h, OVERLAPPED *ov, DWORD *count, BOOL wait)
{
	pthread_mutex_lock(&lock);
	if (!get_object(h, K_FILE) || !ov) {
		pthread_mutex_unlock(&lock);
		FAIL(ERROR_INVALID_HANDLE, FALSE);
	}
	while (ov->Internal == STATUS_PENDING && wait)
		wait_changed(NULL);
	uintptr_t status = ov->Internal;
	if (count)
		*count = (DWORD)ov->InternalHigh;
	pthread_mutex_unlock(&lock);
	if (status == STATUS_PENDING)
		FAIL(ERROR_IO_INCOMPLETE, FALSE);
	if (status != STATUS_SUCCESS)
		FAIL(status_error(status), FALSE);
	RETURN(TRUE);
}

EXPORT BOOL GetOverlappedResultA(HANDLE h, OVERLAPPED *ov, DWORD *count, BOOL wait)
{
	return GetOverlappedResult(h, ov, count, wait);
}

EXPORT BOOL GetOverlappedResultW(HANDLE h, OVERLAPPED *ov, DWORD *count, BOOL wait)
{
	return GetOverlappedResult(h, ov, count, wait);
}

/* Cancels the calling thread's pending operations on the handle; they complete as aborted. */
EXPORT int32_t CancelIo(HANDLE h)
{
	pthread_mutex_lock(&lock);
	struct object *f = get_object(h, K_FILE);
	if (!f) {
		pthread_mutex_unlock(&lock);
		FAIL(ERROR_INVALID_HANDLE, 0);
	}
	for (struct op *op = f->ops; op; op = op->next)
		if (pthread_equal(op->issuer, pthread_self()))
			op->cancel = 1;
	pthread_mutex_unlock(&lock);
	RETURN(1);
}

/* A socket has no buffer of its own to flush. */
EXPORT BOOL FlushFileBuffers(HANDLE h)
{
	pthread_mutex_lock(&lock);
	struct object *f = get_object(h, K_FILE);
	pthread_mutex_unlock(&lock);
	if (!f)
		FAIL(ERROR_INVALID_HANDLE, FALSE);
	RETURN(TRUE);
}

/* A device handle ends its pending operations (as aborted) before it closes. */
EXPORT BOOL CloseHandle(HANDLE h)
{
	pthread_mutex_lock(&lock);
	int i = slot_of(h);
	struct object *o = i < 0 ? NULL : table[i];
	if (!o || (o->kind != K_EVENT && o->kind != K_FILE)) {
		pthread_mutex_unlock(&lock);
		FAIL(ERROR_INVALID_HANDLE, FALSE);
	}
	if (o->kind == K_FILE) {
		while (o->ops) {
			for (struct op *op = o->ops; op; op = op->next)
				op->cancel = 1;
			wait_changed(NULL);
		}
		close(o->fd);
	}
	table[i] = NULL;
	if (o->kind == K_EVENT && o->waiters)
		o->closed = 1;  /* freed by the last waiter */
	else
		free(o);
	pthread_mutex_unlock(&lock);
	RETURN(TRUE);
}

/* ------------------------------------------------------------------ setupapi */

#define DIGCF_DEVICEINTERFACE 0x10
#define SPINT_ACTIVE 1
#define SPDRP_DEVICEDESC 0x00
#define SPDRP_HARDWAREID 0x01
#define SPDRP_SERVICE 0x04
#define SPDRP_MFG 0x0B
#define SPDRP_FRIENDLYNAME 0x0C
#define SPDRP_ADDRESS 0x1C

/* Setup classes of the device nodes: printers, and the other USB devices. */
#define PRINTER_CLASS "4d36e979-e325-11ce-bfc1-08002be10318"
#define USBDEVICE_CLASS "88bae032-5a81-49f0-bc3d-a4ff138216d6"
#define USBPRINT_INTERFACE "28d78fad-5a12-11d1-ae5b-0000f803a8c2"

/* The set holds the present devices with this interface class. */
EXPORT HANDLE SetupDiGetClassDevsW(const GUID *class_guid, const WCHAR *enumerator, void *parent, DWORD flags)
{
	char want[40];
	(void)enumerator; (void)parent;
	pthread_once(&once, init_cond);
	if (!class_guid)
		FAIL(ERROR_INVALID_PARAMETER, INVALID_HANDLE_VALUE);
	struct object *o = calloc(1, sizeof *o);
	if (o) {
		guid_text(class_guid, want);
		o->kind = K_DEVINFO;
		o->count = (flags & DIGCF_DEVICEINTERFACE) ? list_devices(want, &o->devices) : 0;
	}
	HANDLE h = new_handle(o);
	if (!h) {
		if (o)
			free(o->devices);
		free(o);
		RETURN(INVALID_HANDLE_VALUE);
	}
	RETURN(h);
}

/* The set lives until SetupDiDestroyDeviceInfoList, which runs on the same thread as its users. */
static struct object *get_set(HANDLE h)
{
	pthread_mutex_lock(&lock);
	struct object *o = get_object(h, K_DEVINFO);
	pthread_mutex_unlock(&lock);
	return o;
}

EXPORT BOOL SetupDiEnumDeviceInterfaces(HANDLE set, SP_DEVINFO_DATA *devinfo, const GUID *class_guid,
					DWORD index, SP_DEVICE_INTERFACE_DATA *data)
{
	(void)devinfo;
	struct object *o = get_set(set);
	if (!o)
		FAIL(ERROR_INVALID_HANDLE, FALSE);
	if (!data || data->cbSize != sizeof *data || !class_guid)
		FAIL(ERROR_INVALID_USER_BUFFER, FALSE);
	if (index >= (DWORD)o->count)
		FAIL(ERROR_NO_MORE_ITEMS, FALSE);
	parse_guid(o->devices[index].classguid, &data->InterfaceClassGuid);
	data->Flags = SPINT_ACTIVE;
	data->Reserved = index + 1;
	RETURN(TRUE);
}

/* A device of the set named by the Reserved field that the calls above filled in. */
static struct device *device_at(struct object *o, uintptr_t reserved)
{
	return (reserved >= 1 && reserved <= (uintptr_t)o->count) ? &o->devices[reserved - 1] : NULL;
}

static void fill_devinfo(struct device *d, uintptr_t reserved, SP_DEVINFO_DATA *devinfo)
{
	parse_guid(strcasecmp(d->classguid, USBPRINT_INTERFACE) ? USBDEVICE_CLASS : PRINTER_CLASS, &devinfo->ClassGuid);
	devinfo->DevInst = (DWORD)reserved;
	devinfo->Reserved = reserved;
}

/* SP_DEVICE_INTERFACE_DETAIL_DATA_W: cbSize (8 in a 64-bit process, 6 in a 32-bit one) and the path. */
EXPORT BOOL SetupDiGetDeviceInterfaceDetailW(HANDLE set, SP_DEVICE_INTERFACE_DATA *data, void *detail,
					     DWORD size, DWORD *required, SP_DEVINFO_DATA *devinfo)
{
	struct object *o = get_set(set);
	if (!o)
		FAIL(ERROR_INVALID_HANDLE, FALSE);
	struct device *d = data ? device_at(o, data->Reserved) : NULL;
	if (!d)
		FAIL(ERROR_INVALID_PARAMETER, FALSE);
	size_t len = strlen(d->path);
	DWORD need = (DWORD)(4 + 2 * (len + 1));
	if (required)
		*required = need;
	if (devinfo) {
		if (devinfo->cbSize != sizeof *devinfo)
			FAIL(ERROR_INVALID_USER_BUFFER, FALSE);
		fill_devinfo(d, data->Reserved, devinfo);
	}
	if (!detail && size)
		FAIL(ERROR_INVALID_USER_BUFFER, FALSE);
	if (!detail || size < need)
		FAIL(ERROR_INSUFFICIENT_BUFFER, FALSE);
	if (*(DWORD *)detail != (sizeof(void *) == 8 ? 8u : 6u))
		FAIL(ERROR_INVALID_USER_BUFFER, FALSE);
	WCHAR *out = (WCHAR *)((char *)detail + 4);
	for (size_t i = 0; i <= len; i++)
		out[i] = (unsigned char)d->path[i];  /* the paths are ASCII */
	RETURN(TRUE);
}

EXPORT BOOL SetupDiGetDeviceRegistryPropertyW(HANDLE set, SP_DEVINFO_DATA *devinfo, DWORD property, DWORD *type,
					      uint8_t *buffer, DWORD size, DWORD *required)
{
	struct object *o = get_set(set);
	if (required)
		*required = 0;
	if (!o)
		FAIL(ERROR_INVALID_HANDLE, FALSE);
	struct device *d = devinfo ? device_at(o, devinfo->Reserved) : NULL;
	if (!d)
		FAIL(ERROR_INVALID_PARAMETER, FALSE);
	const char *text = NULL;
	DWORD kind = REG_SZ;
	switch (property) {
	case SPDRP_DEVICEDESC: text = d->devicedesc; break;
	case SPDRP_HARDWAREID: text = d->hardwareid; kind = REG_MULTI_SZ; break;
	case SPDRP_SERVICE: text = d->service; break;
	case SPDRP_MFG: text = d->mfg; break;
	case SPDRP_FRIENDLYNAME: text = d->friendlyname; break;
	case SPDRP_ADDRESS: text = d->address; kind = REG_DWORD; break;
	}
	if (!text || !*text)
		FAIL(ERROR_INVALID_DATA, FALSE);
	size_t len = strlen(text);
	/* REG_SZ ends with one null character, REG_MULTI_SZ (one string here) with two. */
	DWORD need = kind == REG_DWORD ? 4 : (DWORD)(2 * (len + (kind == REG_MULTI_SZ ? 2 : 1)));
	if (required)
		*required = need;
	if (type)
		*type = kind;
	if (!buffer || size < need)
		FAIL(ERROR_INSUFFICIENT_BUFFER, FALSE);
	if (kind == REG_DWORD) {
		uint32_t v = (uint32_t)strtoul(text, NULL, 0);
		memcpy(buffer, &v, 4);
	} else {
		memset(buffer, 0, need);
		for (size_t i = 0; i < len; i++) {
			WCHAR c = (unsigned char)text[i];
			memcpy(buffer + 2 * i, &c, 2);
		}
	}
	RETURN(TRUE);
}

EXPORT BOOL SetupDiDestroyDeviceInfoList(HANDLE set)
{
	struct object *o = take_object(set, K_DEVINFO);
	if (!o)
		RETURN(FALSE);
	free(o->devices);
	free(o);
	RETURN(TRUE);
}

/* ------------------------------------------------------------------ user32 */

/* Returns a handle for the registration; no WM_DEVICECHANGE message is ever sent. */
EXPORT HANDLE RegisterDeviceNotificationW(HANDLE recipient, const void *filter, DWORD flags)
{
	(void)flags;
	pthread_once(&once, init_cond);
	if (!recipient || !filter)
		FAIL(ERROR_INVALID_PARAMETER, NULL);
	struct object *o = calloc(1, sizeof *o);
	if (o)
		o->kind = K_NOTIFY;
	HANDLE h = new_handle(o);
	if (!h)
		free(o);
	RETURN(h);
}

EXPORT BOOL UnregisterDeviceNotification(HANDLE h)
{
	struct object *o = take_object(h, K_NOTIFY);
	if (!o)
		RETURN(FALSE);
	free(o);
	RETURN(TRUE);
}
