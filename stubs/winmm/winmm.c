/*
 * Stand-in for the Windows multimedia DLLs winmm.dll and msacm32.dll, for running ObreTix.Audio
 * under Mono on Linux (a Mono dllmap in ObreTix.Audio.dll.config points both names here).
 * It is a plain software device, not the Windows code:
 *  - waveOut: one output device that "plays" each written buffer by waiting for its duration,
 *    then marks it done and calls the application's callback function (CALLBACK_FUNCTION);
 *  - waveIn: one input device that fills each added buffer with a 440 Hz tone when the
 *    Microphone is selected on the recording multiplexer (silence for Line In or when muted);
 *  - mixer: one mixer with a small line tree (Speakers <- Wave; Recording <- Microphone, Line In)
 *    holding volume, mute and multiplexer controls;
 *  - MCI: the "waveaudio" command strings of a recorder (open/set/record/stop/save/status/close);
 *  - ACM: PCM formats only; enumerates, suggests and converts PCM to PCM (rate, bits, channels).
 * Handles are 32-bit integers as the declarations in ObreTix.Audio's WinApi keep them. Window
 * callbacks (CALLBACK_WINDOW) can't be posted to Mono's windows: wave devices refuse them.
 */
#include <math.h>
#include <stddef.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))

#define MMSYSERR_NOERROR 0
#define MMSYSERR_ERROR 1
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_NOMEM 7
#define MMSYSERR_NOTSUPPORTED 8
#define MMSYSERR_INVALFLAG 10
#define MMSYSERR_INVALPARAM 11
#define WAVERR_BADFORMAT 32
#define WAVERR_STILLPLAYING 33
#define WAVERR_UNPREPARED 34
#define MIXERR_INVALLINE 1024
#define MIXERR_INVALCONTROL 1025
#define ACMERR_NOTPOSSIBLE 512
#define ACMERR_UNPREPARED 514
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_FILE_NOT_SAVED 286
#define MCIERR_DUPLICATE_ALIAS 289
#define MCIERR_MISSING_PARAMETER 417

#define WHDR_DONE 0x01
#define WHDR_PREPARED 0x02
#define WHDR_INQUEUE 0x10
#define WAVE_FORMAT_QUERY 0x01
#define CALLBACK_TYPEMASK 0x70000
#define CALLBACK_NULL 0x00000
#define CALLBACK_WINDOW 0x10000
#define CALLBACK_FUNCTION 0x30000
#define WOM_OPEN 0x3BB
#define WOM_CLOSE 0x3BC
#define WOM_DONE 0x3BD
#define WIM_OPEN 0x3BE
#define WIM_CLOSE 0x3BF
#define WIM_DATA 0x3C0
#define TIME_MS 1
#define TIME_SAMPLES 2
#define TIME_BYTES 4

#pragma pack(push, 1)
typedef struct {
	uint16_t wFormatTag, nChannels;
	uint32_t nSamplesPerSec, nAvgBytesPerSec;
	uint16_t nBlockAlign, wBitsPerSample, cbSize;
} WAVEFORMATEX;
#pragma pack(pop)

typedef struct WAVEHDR {
	char *lpData;
	uint32_t dwBufferLength, dwBytesRecorded;
	uintptr_t dwUser;
	uint32_t dwFlags, dwLoops;
	struct WAVEHDR *lpNext;
	uintptr_t reserved;
} WAVEHDR;

typedef struct {
	uint32_t wType;
	union { uint32_t ms, sample, cb; uint8_t pad[8]; } u;
} MMTIME;

typedef struct {
	uint16_t wMid, wPid;
	uint32_t vDriverVersion;
	char szPname[32];
	uint32_t dwFormats;
	uint16_t wChannels, wReserved1;
	uint32_t dwSupport;
} WAVEOUTCAPSA;

typedef struct {
	uint16_t wMid, wPid;
	uint32_t vDriverVersion;
	char szPname[32];
	uint32_t dwFormats;
	uint16_t wChannels, wReserved1;
} WAVEINCAPSA;

typedef void (*WAVECALLBACK)(uintptr_t h, uint32_t msg, uintptr_t inst, uintptr_t p1, uintptr_t p2);

static pthread_mutex_t table_lock = PTHREAD_MUTEX_INITIALIZER;

/* ------------------------------------------------------------------ helpers */

static int valid_pcm(const WAVEFORMATEX *f)
{
	return f && (f->wFormatTag == 1 || f->wFormatTag == 0xFFFE) && f->nChannels >= 1 && f->nChannels <= 2
		&& (f->wBitsPerSample == 8 || f->wBitsPerSample == 16) && f->nSamplesPerSec > 0
		&& f->nBlockAlign == f->nChannels * f->wBitsPerSample / 8 && f->nAvgBytesPerSec > 0;
}

static void deadline_after(struct timespec *ts, long ms)
{
	clock_gettime(CLOCK_REALTIME, ts);
	ts->tv_sec += ms / 1000;
	ts->tv_nsec += (ms % 1000) * 1000000L;
	if (ts->tv_nsec >= 1000000000L) { ts->tv_sec++; ts->tv_nsec -= 1000000000L; }
}

static void copy_text(char *dst, int len, const char *src)
{
	if (!dst || len <= 0) return;
	snprintf(dst, len, "%s", src);
}

/* ------------------------------------------------------------------ mixer state */

#define CT_VOLUME 0x50030001u
#define CT_MUTE 0x20010002u
#define CT_MUX 0x70010001u
#define MIXER_HANDLE 0x3000

typedef struct { uint32_t id, type; const char *shortName, *name; int items; int32_t value[2]; } CONTROL;
typedef struct { int dest, src; uint32_t lineID, type; const char *shortName, *name; int connections; int controls[3]; int ncontrols; } LINE;

static CONTROL controls[] = {
	{ 1, CT_VOLUME, "Volume", "Master Volume", 0, { 49152 } },
	{ 2, CT_MUTE, "Mute", "Master Mute", 0, { 0 } },
	{ 3, CT_MUX, "Mux", "Recording Source", 2, { 1, 0 } },
	{ 4, CT_VOLUME, "Volume", "Wave Volume", 0, { 49152 } },
	{ 5, CT_MUTE, "Mute", "Wave Mute", 0, { 0 } },
	{ 6, CT_VOLUME, "Volume", "Microphone Volume", 0, { 49152 } },
	{ 7, CT_MUTE, "Mute", "Microphone Mute", 0, { 0 } },
	{ 8, CT_VOLUME, "Volume", "Line In Volume", 0, { 49152 } },
	{ 9, CT_MUTE, "Mute", "Line In Mute", 0, { 0 } },
};
#define NCONTROLS (int)(sizeof(controls) / sizeof(controls[0]))

static LINE lines[] = {
	{ 0, -1, 0xFFFF0000u, 4, "Speakers", "Speakers", 1, { 1, 2 }, 2 },
	{ 1, -1, 0xFFFF0001u, 7, "Recording", "Recording Control", 2, { 3 }, 1 },
	{ 0, 0, 0x00000000u, 0x1008, "Wave", "Wave", 0, { 4, 5 }, 2 },
	{ 1, 0, 0x00000001u, 0x1003, "Mic", "Microphone", 0, { 6, 7 }, 2 },
	{ 1, 1, 0x00010001u, 0x1002, "Line", "Line In", 0, { 8, 9 }, 2 },
};
#define NLINES (int)(sizeof(lines) / sizeof(lines[0]))

static CONTROL *find_control(uint32_t id)
{
	for (int i = 0; i < NCONTROLS; i++) if (controls[i].id == id) return &controls[i];
	return NULL;
}

/* Amplitude of the input signal: the tone while the multiplexer selects the microphone and
 * neither it nor the recording line is muted, scaled by the microphone volume; else silence. */
static double input_amplitude(void)
{
	double a = 0;
	pthread_mutex_lock(&table_lock);
	if (find_control(3)->value[0] && !find_control(7)->value[0])
		a = 0.5 * find_control(6)->value[0] / 65535.0;
	pthread_mutex_unlock(&table_lock);
	return a;
}

static void fill_input(char *buf, uint32_t len, const WAVEFORMATEX *f, uint64_t *frame)
{
	double amp = input_amplitude();
	uint32_t frames = len / f->nBlockAlign;
	for (uint32_t i = 0; i < frames; i++, (*frame)++) {
		double v = amp * sin(2 * M_PI * 440.0 * (double)*frame / f->nSamplesPerSec);
		for (int c = 0; c < f->nChannels; c++) {
			char *p = buf + i * f->nBlockAlign + c * (f->wBitsPerSample / 8);
			if (f->wBitsPerSample == 8) *(uint8_t *)p = (uint8_t)(128 + (int)lrint(v * 127));
			else { int16_t s = (int16_t)lrint(v * 32767); memcpy(p, &s, 2); }
		}
	}
}

/* ------------------------------------------------------------------ wave devices */

#define MAXQ 64
#define MAXDEV 32
#define WAVEOUT_HANDLE 0x1000
#define WAVEIN_HANDLE 0x2000

typedef struct {
	int used, input;
	WAVEFORMATEX fmt;
	WAVECALLBACK cb;
	uintptr_t inst;
	WAVEHDR *q[MAXQ];
	int head, count;
	int paused, started, closing;
	unsigned generation;
	uint64_t position, frame;
	pthread_t thread;
	pthread_mutex_t lock;
	pthread_cond_t cond;
} WAVEDEV;

static WAVEDEV devs[MAXDEV];
static uint32_t out_volume = 0xFFFFFFFFu;

static WAVEDEV *get_dev(int32_t h, int input)
{
	int base = input ? WAVEIN_HANDLE : WAVEOUT_HANDLE;
	if (h < base || h >= base + MAXDEV) return NULL;
	WAVEDEV *d = &devs[h - base];
	return d->used && d->input == input ? d : NULL;
}

static void notify(WAVEDEV *d, int32_t h, uint32_t msg, WAVEHDR *hdr)
{
	if (d->cb) d->cb((uintptr_t)h, msg, d->inst, (uintptr_t)hdr, 0);
}

static void *wave_worker(void *arg)
{
	WAVEDEV *d = arg;
	int32_t h = (int32_t)(d - devs) + (d->input ? WAVEIN_HANDLE : WAVEOUT_HANDLE);
	pthread_mutex_lock(&d->lock);
	for (;;) {
		while (!d->closing && (d->count == 0 || d->paused || (d->input && !d->started)))
			pthread_cond_wait(&d->cond, &d->lock);
		if (d->closing) break;
		WAVEHDR *hdr = d->q[d->head];
		unsigned gen = d->generation;
		struct timespec ts;
		deadline_after(&ts, (long)((uint64_t)hdr->dwBufferLength * 1000 / d->fmt.nAvgBytesPerSec));
		int rc = 0;
		while (!d->closing && gen == d->generation && !d->paused && !(d->input && !d->started) && rc == 0)
			rc = pthread_cond_timedwait(&d->cond, &d->lock, &ts);
		if (d->closing) break;
		if (gen != d->generation || rc == 0) continue; /* reset, paused or stopped: start over */
		d->head = (d->head + 1) % MAXQ;
		d->count--;
		if (d->input) {
			hdr->dwBytesRecorded = hdr->dwBufferLength / d->fmt.nBlockAlign * d->fmt.nBlockAlign;
			fill_input(hdr->lpData, hdr->dwBytesRecorded, &d->fmt, &d->frame);
			d->position += hdr->dwBytesRecorded;
		} else {
			d->position += hdr->dwBufferLength;
		}
		hdr->dwFlags = (hdr->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
		pthread_mutex_unlock(&d->lock);
		notify(d, h, d->input ? WIM_DATA : WOM_DONE, hdr);
		pthread_mutex_lock(&d->lock);
	}
	pthread_mutex_unlock(&d->lock);
	return NULL;
}

static int wave_open(int32_t *ph, uint32_t id, const WAVEFORMATEX *f, uintptr_t cb, uintptr_t inst, uint32_t flags, int input)
{
	if (id != 0 && id != 0xFFFFFFFFu) return MMSYSERR_BADDEVICEID;
	if (!valid_pcm(f)) return WAVERR_BADFORMAT;
	uint32_t kind = flags & CALLBACK_TYPEMASK;
	if (kind != CALLBACK_NULL && kind != CALLBACK_FUNCTION) return MMSYSERR_NOTSUPPORTED;
	if (flags & WAVE_FORMAT_QUERY) return MMSYSERR_NOERROR;
	if (!ph) return MMSYSERR_INVALPARAM;
	pthread_mutex_lock(&table_lock);
	int i;
	for (i = 0; i < MAXDEV && devs[i].used; i++) ;
	if (i == MAXDEV) { pthread_mutex_unlock(&table_lock); return MMSYSERR_NOMEM; }
	WAVEDEV *d = &devs[i];
	memset(d, 0, sizeof(*d));
	d->used = 1;
	d->input = input;
	d->fmt = *f;
	d->cb = kind == CALLBACK_FUNCTION ? (WAVECALLBACK)cb : NULL;
	d->inst = inst;
	pthread_mutex_init(&d->lock, NULL);
	pthread_cond_init(&d->cond, NULL);
	pthread_create(&d->thread, NULL, wave_worker, d);
	pthread_mutex_unlock(&table_lock);
	*ph = i + (input ? WAVEIN_HANDLE : WAVEOUT_HANDLE);
	notify(d, *ph, input ? WIM_OPEN : WOM_OPEN, NULL);
	return MMSYSERR_NOERROR;
}

static int wave_close(int32_t h, int input)
{
	WAVEDEV *d = get_dev(h, input);
	if (!d) return MMSYSERR_INVALHANDLE;
	pthread_mutex_lock(&d->lock);
	if (d->count > 0) { pthread_mutex_unlock(&d->lock); return WAVERR_STILLPLAYING; }
	d->closing = 1;
	pthread_cond_broadcast(&d->cond);
	pthread_mutex_unlock(&d->lock);
	if (pthread_equal(pthread_self(), d->thread)) pthread_detach(d->thread);
	else pthread_join(d->thread, NULL);
	notify(d, h, input ? WIM_CLOSE : WOM_CLOSE, NULL);
	pthread_mutex_lock(&table_lock);
	d->used = 0;
	pthread_mutex_unlock(&table_lock);
	return MMSYSERR_NOERROR;
}

static int wave_prepare(int32_t h, WAVEHDR *hdr, int input, int prepare)
{
	if (!get_dev(h, input)) return MMSYSERR_INVALHANDLE;
	if (!hdr || !hdr->lpData) return MMSYSERR_INVALPARAM;
	if (hdr->dwFlags & WHDR_INQUEUE) return WAVERR_STILLPLAYING;
	if (prepare) hdr->dwFlags |= WHDR_PREPARED;
	else hdr->dwFlags &= ~WHDR_PREPARED;
	return MMSYSERR_NOERROR;
}

static int wave_queue(int32_t h, WAVEHDR *hdr, int input)
{
	WAVEDEV *d = get_dev(h, input);
	if (!d) return MMSYSERR_INVALHANDLE;
	if (!hdr) return MMSYSERR_INVALPARAM;
	if (!(hdr->dwFlags & WHDR_PREPARED)) return WAVERR_UNPREPARED;
	if (hdr->dwFlags & WHDR_INQUEUE) return WAVERR_STILLPLAYING;
	pthread_mutex_lock(&d->lock);
	if (d->count == MAXQ) { pthread_mutex_unlock(&d->lock); return MMSYSERR_NOMEM; }
	hdr->dwFlags = (hdr->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
	if (input) hdr->dwBytesRecorded = 0;
	d->q[(d->head + d->count) % MAXQ] = hdr;
	d->count++;
	pthread_cond_broadcast(&d->cond);
	pthread_mutex_unlock(&d->lock);
	return MMSYSERR_NOERROR;
}

/* Returns every queued buffer as done, on the calling thread, as Windows does on a reset. */
static int wave_reset(int32_t h, int input)
{
	WAVEDEV *d = get_dev(h, input);
	if (!d) return MMSYSERR_INVALHANDLE;
	WAVEHDR *done[MAXQ];
	pthread_mutex_lock(&d->lock);
	int n = d->count;
	for (int i = 0; i < n; i++) {
		done[i] = d->q[(d->head + i) % MAXQ];
		done[i]->dwFlags = (done[i]->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
	}
	d->count = 0;
	d->generation++;
	d->position = 0;
	if (input) d->started = 0;
	pthread_cond_broadcast(&d->cond);
	pthread_mutex_unlock(&d->lock);
	for (int i = 0; i < n; i++) notify(d, h, input ? WIM_DATA : WOM_DONE, done[i]);
	return MMSYSERR_NOERROR;
}

static int wave_set(int32_t h, int input, size_t field, int value)
{
	WAVEDEV *d = get_dev(h, input);
	if (!d) return MMSYSERR_INVALHANDLE;
	pthread_mutex_lock(&d->lock);
	*(int *)((char *)d + field) = value;
	pthread_cond_broadcast(&d->cond);
	pthread_mutex_unlock(&d->lock);
	return MMSYSERR_NOERROR;
}

static int wave_position(int32_t h, MMTIME *t, int input)
{
	WAVEDEV *d = get_dev(h, input);
	if (!d) return MMSYSERR_INVALHANDLE;
	if (!t) return MMSYSERR_INVALPARAM;
	pthread_mutex_lock(&d->lock);
	uint64_t bytes = d->position;
	pthread_mutex_unlock(&d->lock);
	switch (t->wType) {
	case TIME_MS: t->u.ms = (uint32_t)(bytes * 1000 / d->fmt.nAvgBytesPerSec); break;
	case TIME_SAMPLES: t->u.sample = (uint32_t)(bytes / d->fmt.nBlockAlign); break;
	default: t->wType = TIME_BYTES; t->u.cb = (uint32_t)bytes; break;
	}
	return MMSYSERR_NOERROR;
}

static const char *error_text(int err)
{
	switch (err) {
	case MMSYSERR_NOERROR: return "The specified command was carried out.";
	case MMSYSERR_ERROR: return "Undefined external error.";
	case MMSYSERR_BADDEVICEID: return "A device ID has been used that is out of range for your system.";
	case MMSYSERR_INVALHANDLE: return "An invalid handle was passed to a system function.";
	case MMSYSERR_NOMEM: return "The system could not allocate or lock memory.";
	case MMSYSERR_NOTSUPPORTED: return "The function requested is not supported (the stand-in device takes callback functions only).";
	case MMSYSERR_INVALFLAG: return "An invalid flag was passed to a system function.";
	case MMSYSERR_INVALPARAM: return "An invalid parameter was passed to a system function.";
	case WAVERR_BADFORMAT: return "The specified format is not supported or cannot be translated.";
	case WAVERR_STILLPLAYING: return "Cannot perform this operation while media data is still playing.";
	case WAVERR_UNPREPARED: return "The wave header was not prepared.";
	case MIXERR_INVALLINE: return "The mixer line is not valid.";
	case MIXERR_INVALCONTROL: return "The mixer control is not valid.";
	default: return "Unknown error.";
	}
}

static int error_text_copy(int err, char *buf, int len)
{
	if (!buf || len <= 0) return MMSYSERR_INVALPARAM;
	copy_text(buf, len, error_text(err));
	return MMSYSERR_NOERROR;
}

#define OFFSET_FIELD(name) offsetof(WAVEDEV, name)

EXPORT int waveOutGetNumDevs(void) { return 1; }
EXPORT int waveInGetNumDevs(void) { return 1; }

EXPORT int waveOutGetDevCapsA(int32_t id, WAVEOUTCAPSA *caps, int cb)
{
	if (id != 0 && id != -1) return MMSYSERR_BADDEVICEID;
	if (!caps || cb < (int)sizeof(*caps)) return MMSYSERR_INVALPARAM;
	memset(caps, 0, sizeof(*caps));
	copy_text(caps->szPname, 32, "Stand-in Wave Out");
	caps->vDriverVersion = 0x0100;
	caps->dwFormats = 0xFFF;
	caps->wChannels = 2;
	caps->dwSupport = 0x0C; /* volume, left/right volume */
	return MMSYSERR_NOERROR;
}

EXPORT int waveInGetDevCapsA(int32_t id, WAVEINCAPSA *caps, int cb)
{
	if (id != 0 && id != -1) return MMSYSERR_BADDEVICEID;
	if (!caps || cb < (int)sizeof(*caps)) return MMSYSERR_INVALPARAM;
	memset(caps, 0, sizeof(*caps));
	copy_text(caps->szPname, 32, "Stand-in Wave In");
	caps->vDriverVersion = 0x0100;
	caps->dwFormats = 0xFFF;
	caps->wChannels = 2;
	return MMSYSERR_NOERROR;
}

EXPORT int waveOutGetErrorTextA(int err, char *buf, int len) { return error_text_copy(err, buf, len); }
EXPORT int waveInGetErrorTextA(int err, char *buf, int len) { return error_text_copy(err, buf, len); }

EXPORT int waveOutOpen(int32_t *ph, uint32_t id, const WAVEFORMATEX *f, uintptr_t cb, uintptr_t inst, uint32_t flags)
{ return wave_open(ph, id, f, cb, inst, flags, 0); }
EXPORT int waveInOpen(int32_t *ph, uint32_t id, const WAVEFORMATEX *f, uintptr_t cb, uintptr_t inst, uint32_t flags)
{ return wave_open(ph, id, f, cb, inst, flags, 1); }
EXPORT int waveOutClose(int32_t h) { return wave_close(h, 0); }
EXPORT int waveInClose(int32_t h) { return wave_close(h, 1); }
EXPORT int waveOutPrepareHeader(int32_t h, WAVEHDR *p, int cb) { (void)cb; return wave_prepare(h, p, 0, 1); }
EXPORT int waveOutUnprepareHeader(int32_t h, WAVEHDR *p, int cb) { (void)cb; return wave_prepare(h, p, 0, 0); }
EXPORT int waveInPrepareHeader(int32_t h, WAVEHDR *p, int cb) { (void)cb; return wave_prepare(h, p, 1, 1); }
EXPORT int waveInUnprepareHeader(int32_t h, WAVEHDR *p, int cb) { (void)cb; return wave_prepare(h, p, 1, 0); }
EXPORT int waveOutWrite(int32_t h, WAVEHDR *p, int cb) { (void)cb; return wave_queue(h, p, 0); }
EXPORT int waveInAddBuffer(int32_t h, WAVEHDR *p, int cb) { (void)cb; return wave_queue(h, p, 1); }
EXPORT int waveOutReset(int32_t h) { return wave_reset(h, 0); }
EXPORT int waveInReset(int32_t h) { return wave_reset(h, 1); }
EXPORT int waveOutPause(int32_t h) { return wave_set(h, 0, OFFSET_FIELD(paused), 1); }
EXPORT int waveOutRestart(int32_t h) { return wave_set(h, 0, OFFSET_FIELD(paused), 0); }
EXPORT int waveInStart(int32_t h) { return wave_set(h, 1, OFFSET_FIELD(started), 1); }
EXPORT int waveInStop(int32_t h) { return wave_set(h, 1, OFFSET_FIELD(started), 0); }
EXPORT int waveOutGetPosition(int32_t h, MMTIME *t, int cb) { (void)cb; return wave_position(h, t, 0); }
EXPORT int waveInGetPosition(int32_t h, MMTIME *t, int cb) { (void)cb; return wave_position(h, t, 1); }

/* The volume belongs to the one output device, addressed by device ID or by an open handle. */
EXPORT int waveOutSetVolume(int32_t h, uint32_t volume)
{
	if (h != 0 && h != -1 && !get_dev(h, 0)) return MMSYSERR_INVALHANDLE;
	out_volume = volume;
	return MMSYSERR_NOERROR;
}

EXPORT int waveOutGetVolume(int32_t h, uint32_t *volume)
{
	if (h != 0 && h != -1 && !get_dev(h, 0)) return MMSYSERR_INVALHANDLE;
	if (!volume) return MMSYSERR_INVALPARAM;
	*volume = out_volume;
	return MMSYSERR_NOERROR;
}

/* ------------------------------------------------------------------ mixer */

#define MIXER_OBJECTF_HANDLE 0x80000000u
#define MIXER_OBJECTF_TYPEMASK 0x70000000u
#define MIXER_OBJECTF_WAVEOUT 0x10000000u
#define MIXER_OBJECTF_WAVEIN 0x20000000u

typedef struct {
	uint16_t wMid, wPid;
	uint32_t vDriverVersion;
	char szPname[32];
	uint32_t fdwSupport, cDestinations;
} MIXERCAPSA;

typedef struct {
	uint32_t cbStruct, dwDestination, dwSource, dwLineID, fdwLine;
	uintptr_t dwUser;
	uint32_t dwComponentType, cChannels, cConnections, cControls;
	char szShortName[16], szName[64];
	struct { uint32_t dwType, dwDeviceID; uint16_t wMid, wPid; uint32_t vDriverVersion; char szPname[32]; } Target;
} MIXERLINEA;

typedef struct {
	uint32_t cbStruct, dwControlID, dwControlType, fdwControl, cMultipleItems;
	char szShortName[16], szName[64];
	int32_t Bounds[6];
	uint32_t Metrics[6];
} MIXERCONTROLA;

typedef struct {
	uint32_t cbStruct, dwLineID, dwControlID, cControls, cbmxctrl;
	MIXERCONTROLA *pamxctrl;
} MIXERLINECONTROLSA;

typedef struct {
	uint32_t cbStruct, dwControlID, cChannels;
	uintptr_t cMultipleItems; /* shares its place with hwndOwner */
	uint32_t cbDetails;
	void *paDetails;
} MIXERCONTROLDETAILS;

typedef struct { uint32_t dwParam1, dwParam2; char szName[64]; } MIXERCONTROLDETAILS_LISTTEXTA;

static int mixer_open_count;

/* The one mixer answers to its ID 0, to a handle from mixerOpen and to the wave devices. */
static int resolve_mixer(uint32_t obj, uint32_t flags)
{
	switch (flags & MIXER_OBJECTF_TYPEMASK) {
	case MIXER_OBJECTF_WAVEOUT:
		return (flags & MIXER_OBJECTF_HANDLE) ? (get_dev((int32_t)obj, 0) ? 0 : MMSYSERR_INVALHANDLE)
			: (obj == 0 || obj == 0xFFFFFFFFu) ? 0 : MMSYSERR_BADDEVICEID;
	case MIXER_OBJECTF_WAVEIN:
		return (flags & MIXER_OBJECTF_HANDLE) ? (get_dev((int32_t)obj, 1) ? 0 : MMSYSERR_INVALHANDLE)
			: (obj == 0 || obj == 0xFFFFFFFFu) ? 0 : MMSYSERR_BADDEVICEID;
	case 0:
		return (obj == 0 || obj == MIXER_HANDLE) ? 0 : MMSYSERR_BADDEVICEID;
	default:
		return MMSYSERR_NOTSUPPORTED;
	}
}

EXPORT int mixerGetNumDevs(void) { return 1; }

EXPORT int mixerGetDevCapsA(uint32_t id, MIXERCAPSA *caps, int cb)
{
	if (id != 0 && id != MIXER_HANDLE) return MMSYSERR_BADDEVICEID;
	if (!caps || cb < (int)sizeof(*caps)) return MMSYSERR_INVALPARAM;
	memset(caps, 0, sizeof(*caps));
	copy_text(caps->szPname, 32, "Stand-in Mixer");
	caps->vDriverVersion = 0x0100;
	caps->cDestinations = 2;
	return MMSYSERR_NOERROR;
}

/* Accepts a window callback too; control changes are then not announced (no window messages). */
EXPORT int mixerOpen(int32_t *ph, int32_t id, uintptr_t cb, uintptr_t inst, uint32_t flags)
{
	(void)cb; (void)inst;
	int r = resolve_mixer((uint32_t)id, flags);
	if (r != 0) return r;
	if (!ph) return MMSYSERR_INVALPARAM;
	mixer_open_count++;
	*ph = MIXER_HANDLE;
	return MMSYSERR_NOERROR;
}

EXPORT int mixerClose(int32_t h)
{
	if (h != MIXER_HANDLE || mixer_open_count == 0) return MMSYSERR_INVALHANDLE;
	mixer_open_count--;
	return MMSYSERR_NOERROR;
}

EXPORT int mixerGetID(int32_t obj, int32_t *id, uint32_t flags)
{
	int r = resolve_mixer((uint32_t)obj, flags);
	if (r != 0) return r;
	if (!id) return MMSYSERR_INVALPARAM;
	*id = 0;
	return MMSYSERR_NOERROR;
}

static void fill_line(MIXERLINEA *ml, const LINE *l)
{
	uint32_t cb = ml->cbStruct;
	memset(ml, 0, sizeof(*ml));
	ml->cbStruct = cb;
	ml->dwDestination = l->dest;
	ml->dwSource = l->src < 0 ? 0 : l->src;
	ml->dwLineID = l->lineID;
	ml->fdwLine = 1; /* active */
	ml->dwComponentType = l->type;
	ml->cChannels = 2;
	ml->cConnections = l->connections;
	ml->cControls = l->ncontrols;
	copy_text(ml->szShortName, 16, l->shortName);
	copy_text(ml->szName, 64, l->name);
	copy_text(ml->Target.szPname, 32, "Stand-in Mixer");
}

EXPORT int mixerGetLineInfoA(uint32_t obj, MIXERLINEA *ml, uint32_t flags)
{
	int r = resolve_mixer(obj, flags);
	if (r != 0) return r;
	if (!ml || ml->cbStruct < sizeof(*ml)) return MMSYSERR_INVALPARAM;
	for (int i = 0; i < NLINES; i++) {
		const LINE *l = &lines[i];
		int match;
		switch (flags & 0xF) {
		case 0: match = l->src < 0 && (uint32_t)l->dest == ml->dwDestination; break;
		case 1: match = l->src >= 0 && (uint32_t)l->dest == ml->dwDestination && (uint32_t)l->src == ml->dwSource; break;
		case 2: match = l->lineID == ml->dwLineID; break;
		case 3: match = l->type == ml->dwComponentType; break;
		default: return MMSYSERR_INVALFLAG;
		}
		if (match) { fill_line(ml, l); return MMSYSERR_NOERROR; }
	}
	return MIXERR_INVALLINE;
}

static void fill_control(MIXERCONTROLA *mc, const CONTROL *c)
{
	memset(mc, 0, sizeof(*mc));
	mc->cbStruct = sizeof(*mc);
	mc->dwControlID = c->id;
	mc->dwControlType = c->type;
	mc->fdwControl = c->items ? 3 : 1; /* uniform, multiple for the multiplexer */
	mc->cMultipleItems = c->items;
	copy_text(mc->szShortName, 16, c->shortName);
	copy_text(mc->szName, 64, c->name);
	mc->Bounds[1] = c->type == CT_VOLUME ? 65535 : 1;
	mc->Metrics[0] = c->type == CT_VOLUME ? 192 : 0;
}

EXPORT int mixerGetLineControlsA(int32_t obj, MIXERLINECONTROLSA *mlc, uint32_t flags)
{
	int r = resolve_mixer((uint32_t)obj, flags & 0xFFFF0000u);
	if (r != 0) return r;
	if (!mlc || !mlc->pamxctrl || mlc->cbmxctrl < sizeof(MIXERCONTROLA)) return MMSYSERR_INVALPARAM;
	if ((flags & 0xF) == 1) {
		CONTROL *c = find_control(mlc->dwControlID);
		if (!c) return MIXERR_INVALCONTROL;
		fill_control(mlc->pamxctrl, c);
		return MMSYSERR_NOERROR;
	}
	for (int i = 0; i < NLINES; i++) {
		const LINE *l = &lines[i];
		if (l->lineID != mlc->dwLineID) continue;
		int n = 0;
		for (int k = 0; k < l->ncontrols; k++) {
			const CONTROL *c = find_control(l->controls[k]);
			if ((flags & 0xF) == 2 && c->type != mlc->dwControlID) continue;
			if ((flags & 0xF) == 0 && n >= (int)mlc->cControls) break;
			fill_control((MIXERCONTROLA *)((char *)mlc->pamxctrl + n * mlc->cbmxctrl), c);
			n++;
			if ((flags & 0xF) == 2) break;
		}
		return n > 0 || l->ncontrols == 0 ? MMSYSERR_NOERROR : MIXERR_INVALCONTROL;
	}
	return MIXERR_INVALLINE;
}

static int control_details(int32_t obj, MIXERCONTROLDETAILS *d, uint32_t flags, int set)
{
	int r = resolve_mixer((uint32_t)obj, flags & 0xFFFF0000u);
	if (r != 0) return r;
	if (!d || !d->paDetails) return MMSYSERR_INVALPARAM;
	CONTROL *c = find_control(d->dwControlID);
	if (!c) return MIXERR_INVALCONTROL;
	int items = c->items ? c->items : 1;
	if (c->items && (int)d->cMultipleItems != c->items) return MMSYSERR_INVALPARAM;
	if ((flags & 0xF) == 1) { /* list text */
		if (set || !c->items || d->cbDetails < sizeof(MIXERCONTROLDETAILS_LISTTEXTA)) return MMSYSERR_INVALPARAM;
		for (int i = 0; i < items; i++) {
			MIXERCONTROLDETAILS_LISTTEXTA *t = (MIXERCONTROLDETAILS_LISTTEXTA *)((char *)d->paDetails + i * d->cbDetails);
			const LINE *l = &lines[3 + i];
			memset(t, 0, sizeof(*t));
			t->dwParam1 = l->lineID;
			t->dwParam2 = l->type;
			copy_text(t->szName, 64, l->name);
		}
		return MMSYSERR_NOERROR;
	}
	if ((flags & 0xF) != 0 || d->cbDetails < 4) return MMSYSERR_INVALFLAG;
	int channels = d->cChannels ? d->cChannels : 1;
	pthread_mutex_lock(&table_lock);
	for (int ch = 0; ch < channels; ch++)
		for (int i = 0; i < items; i++) {
			int32_t *v = (int32_t *)((char *)d->paDetails + (ch * items + i) * d->cbDetails);
			if (!set) *v = c->value[i];
			else if (ch == 0) c->value[i] = c->type == CT_VOLUME ? (*v < 0 ? 0 : *v > 65535 ? 65535 : *v) : (*v != 0);
		}
	pthread_mutex_unlock(&table_lock);
	return MMSYSERR_NOERROR;
}

EXPORT int mixerGetControlDetailsA(int32_t obj, MIXERCONTROLDETAILS *d, uint32_t flags) { return control_details(obj, d, flags, 0); }
EXPORT int mixerSetControlDetails(int32_t obj, MIXERCONTROLDETAILS *d, uint32_t flags) { return control_details(obj, d, flags, 1); }

/* ------------------------------------------------------------------ MCI waveaudio recorder */

typedef struct {
	char alias[64];
	WAVEFORMATEX fmt;
	int recording;
	struct timespec since;
	uint64_t bytes;
} MCIDEV;

static MCIDEV mcidevs[8];

static MCIDEV *find_alias(const char *alias)
{
	for (int i = 0; i < 8; i++) if (mcidevs[i].alias[0] && strcasecmp(mcidevs[i].alias, alias) == 0) return &mcidevs[i];
	return NULL;
}

static uint64_t recorded_bytes(MCIDEV *m)
{
	uint64_t b = m->bytes;
	if (m->recording) {
		struct timespec now;
		clock_gettime(CLOCK_REALTIME, &now);
		long ms = (now.tv_sec - m->since.tv_sec) * 1000 + (now.tv_nsec - m->since.tv_nsec) / 1000000;
		b += (uint64_t)ms * m->fmt.nAvgBytesPerSec / 1000 / m->fmt.nBlockAlign * m->fmt.nBlockAlign;
	}
	return b;
}

static int mci_save(MCIDEV *m, const char *name)
{
	FILE *f = fopen(name, "wb");
	if (!f) return MCIERR_FILE_NOT_SAVED;
	uint32_t data = (uint32_t)recorded_bytes(m), fmtSize = 16, riff = 4 + 8 + fmtSize + 8 + data;
	char *buf = calloc(1, data ? data : 1);
	uint64_t frame = 0;
	fill_input(buf, data, &m->fmt, &frame);
	fwrite("RIFF", 1, 4, f); fwrite(&riff, 4, 1, f); fwrite("WAVEfmt ", 1, 8, f);
	fwrite(&fmtSize, 4, 1, f); fwrite(&m->fmt, 1, fmtSize, f);
	fwrite("data", 1, 4, f); fwrite(&data, 4, 1, f); fwrite(buf, 1, data, f);
	free(buf);
	return fclose(f) == 0 ? 0 : MCIERR_FILE_NOT_SAVED;
}

/* Splits a command into words; a quoted argument stays one word. */
static int split(const char *cmd, char words[][260], int max)
{
	int n = 0;
	while (*cmd && n < max) {
		while (*cmd == ' ') cmd++;
		if (!*cmd) break;
		int k = 0;
		if (*cmd == '"') { cmd++; while (*cmd && *cmd != '"' && k < 259) words[n][k++] = *cmd++; if (*cmd) cmd++; }
		else while (*cmd && *cmd != ' ' && k < 259) words[n][k++] = *cmd++;
		words[n++][k] = 0;
	}
	return n;
}

EXPORT int mciSendStringA(const char *cmd, char *ret, int retLen, int32_t hwnd)
{
	(void)hwnd;
	char w[24][260];
	int n = cmd ? split(cmd, w, 24) : 0;
	if (ret && retLen > 0) ret[0] = 0;
	if (n < 2) return MCIERR_MISSING_PARAMETER;
	if (strcasecmp(w[0], "open") == 0) {
		if (n < 6 || strcasecmp(w[1], "new") || strcasecmp(w[2], "type") || strcasecmp(w[3], "waveaudio") || strcasecmp(w[4], "alias"))
			return MCIERR_UNRECOGNIZED_COMMAND;
		if (find_alias(w[5])) return MCIERR_DUPLICATE_ALIAS;
		for (int i = 0; i < 8; i++)
			if (!mcidevs[i].alias[0]) {
				MCIDEV *m = &mcidevs[i];
				memset(m, 0, sizeof(*m));
				copy_text(m->alias, 64, w[5]);
				WAVEFORMATEX f = { 1, 1, 11025, 11025, 1, 8, 0 };
				m->fmt = f;
				return 0;
			}
		return MMSYSERR_NOMEM;
	}
	MCIDEV *m = find_alias(w[1]);
	if (!m) return MCIERR_INVALID_DEVICE_NAME;
	if (strcasecmp(w[0], "set") == 0) {
		for (int i = 2; i + 1 < n; i++) {
			long v = atol(w[i + 1]);
			if (strcasecmp(w[i], "channels") == 0) m->fmt.nChannels = (uint16_t)v;
			else if (strcasecmp(w[i], "samplespersec") == 0) m->fmt.nSamplesPerSec = (uint32_t)v;
			else if (strcasecmp(w[i], "bytespersec") == 0) m->fmt.nAvgBytesPerSec = (uint32_t)v;
			else if (strcasecmp(w[i], "alignment") == 0) m->fmt.nBlockAlign = (uint16_t)v;
			else if (strcasecmp(w[i], "bitspersample") == 0) m->fmt.wBitsPerSample = (uint16_t)v;
		}
		return valid_pcm(&m->fmt) ? 0 : MCIERR_UNRECOGNIZED_COMMAND;
	}
	if (strcasecmp(w[0], "record") == 0) {
		if (!m->recording) { m->recording = 1; clock_gettime(CLOCK_REALTIME, &m->since); }
		return 0;
	}
	if (strcasecmp(w[0], "stop") == 0) {
		m->bytes = recorded_bytes(m);
		m->recording = 0;
		return 0;
	}
	if (strcasecmp(w[0], "save") == 0) return n < 3 ? MCIERR_MISSING_PARAMETER : mci_save(m, w[2]);
	if (strcasecmp(w[0], "status") == 0) {
		if (n < 3 || strcasecmp(w[2], "mode")) return MCIERR_UNRECOGNIZED_COMMAND;
		copy_text(ret, retLen, m->recording ? "recording" : "stopped");
		return 0;
	}
	if (strcasecmp(w[0], "close") == 0) { m->alias[0] = 0; return 0; }
	return MCIERR_UNRECOGNIZED_COMMAND;
}

EXPORT int mciGetErrorStringA(int err, char *buf, int len)
{
	const char *t;
	switch (err) {
	case 0: t = "The specified command was carried out."; break;
	case MCIERR_UNRECOGNIZED_COMMAND: t = "The driver cannot recognize the specified command."; break;
	case MCIERR_INVALID_DEVICE_NAME: t = "The specified device is not open or is not recognized by MCI."; break;
	case MCIERR_FILE_NOT_SAVED: t = "The file was not saved."; break;
	case MCIERR_DUPLICATE_ALIAS: t = "The specified alias is already being used in this application."; break;
	case MCIERR_MISSING_PARAMETER: t = "The specified command requires a parameter."; break;
	default: t = "Unknown MCI error."; break;
	}
	if (!buf || len <= 0) return 0;
	copy_text(buf, len, t);
	return 1;
}

/* ------------------------------------------------------------------ ACM: PCM only */

typedef struct {
	uint32_t cbStruct, dwFormatTagIndex, dwFormatTag, cbFormatSize, fdwSupport, cStandardFormats;
	char szFormatTag[48];
} ACMFORMATTAGDETAILSA;

typedef struct {
	uint32_t cbStruct, dwFormatIndex, dwFormatTag, fdwSupport;
	WAVEFORMATEX *pwfx;
	uint32_t cbwfx;
	char szFormat[128];
} ACMFORMATDETAILSA;

typedef struct {
	uint32_t cbStruct, fdwStatus;
	uintptr_t dwUser;
	uint8_t *pbSrc;
	uint32_t cbSrcLength, cbSrcLengthUsed;
	uintptr_t dwSrcUser;
	uint8_t *pbDst;
	uint32_t cbDstLength, cbDstLengthUsed;
	uintptr_t dwDstUser;
	uint32_t dwReservedDriver[10];
} ACMSTREAMHEADER;

typedef int (*ACMFORMATENUMCB)(uintptr_t hadid, ACMFORMATDETAILSA *pafd, uintptr_t inst, uint32_t support);
typedef struct { WAVEFORMATEX src, dst; } ACMSTREAM;

#define ACM_DRIVER_ID 1
#define ACMSTREAMHEADER_STATUSF_DONE 0x00010000u
#define ACMSTREAMHEADER_STATUSF_PREPARED 0x00020000u
#define ACMDRIVERDETAILS_SUPPORTF_CONVERTER 0x00000002u

static const uint32_t rates[] = { 8000, 11025, 22050, 44100, 48000 };
#define NPCM (int)(sizeof(rates) / sizeof(rates[0]) * 4)

static WAVEFORMATEX pcm_format(uint16_t ch, uint16_t bits, uint32_t rate)
{
	WAVEFORMATEX f = { 1, ch, rate, 0, (uint16_t)(ch * bits / 8), bits, 0 };
	f.nAvgBytesPerSec = rate * f.nBlockAlign;
	return f;
}

static WAVEFORMATEX pcm_standard(int i)
{
	return pcm_format((uint16_t)(i % 2 + 1), (uint16_t)((i / 2) % 2 ? 16 : 8), rates[i / 4]);
}

EXPORT int acmMetrics(uintptr_t obj, uint32_t metric, void *value)
{
	(void)obj;
	if (!value) return MMSYSERR_INVALPARAM;
	switch (metric) {
	case 1: case 3: *(uint32_t *)value = 1; return 0;  /* drivers, converters */
	case 50: *(uint32_t *)value = sizeof(WAVEFORMATEX); return 0; /* largest format: PCM */
	default: return MMSYSERR_NOTSUPPORTED;
	}
}

EXPORT int acmFormatTagDetailsA(uintptr_t had, ACMFORMATTAGDETAILSA *d, uint32_t flags)
{
	(void)had;
	if (!d) return MMSYSERR_INVALPARAM;
	switch (flags & 0xF) {
	case 0: if (d->dwFormatTagIndex != 0) return ACMERR_NOTPOSSIBLE; break;
	case 1: if (d->dwFormatTag != 1) return ACMERR_NOTPOSSIBLE; break;
	case 2: break;
	default: return MMSYSERR_INVALFLAG;
	}
	d->dwFormatTagIndex = 0;
	d->dwFormatTag = 1;
	d->cbFormatSize = 16;
	d->fdwSupport = ACMDRIVERDETAILS_SUPPORTF_CONVERTER;
	d->cStandardFormats = NPCM;
	copy_text(d->szFormatTag, 48, "PCM");
	return 0;
}

EXPORT int acmFormatEnumA(uintptr_t had, ACMFORMATDETAILSA *d, ACMFORMATENUMCB cb, uintptr_t inst, uint32_t flags)
{
	(void)had;
	if (!d || !d->pwfx || !cb || d->cbwfx < 16) return MMSYSERR_INVALPARAM;
	WAVEFORMATEX t = *d->pwfx;
	if ((flags & 0x10000) && t.wFormatTag != 1) return 0;
	for (int i = 0; i < NPCM; i++) {
		WAVEFORMATEX f = pcm_standard(i);
		if ((flags & 0x20000) && f.nChannels != t.nChannels) continue;
		if ((flags & 0x40000) && f.nSamplesPerSec != t.nSamplesPerSec) continue;
		if ((flags & 0x80000) && f.wBitsPerSample != t.wBitsPerSample) continue;
		memcpy(d->pwfx, &f, d->cbwfx < sizeof(f) ? d->cbwfx : sizeof(f));
		d->dwFormatIndex = i;
		d->dwFormatTag = 1;
		d->fdwSupport = ACMDRIVERDETAILS_SUPPORTF_CONVERTER;
		snprintf(d->szFormat, 128, "%u.%03u kHz, %u Bit, %s", f.nSamplesPerSec / 1000, f.nSamplesPerSec % 1000,
			f.wBitsPerSample, f.nChannels == 1 ? "Mono" : "Stereo");
		if (!cb(ACM_DRIVER_ID, d, inst, d->fdwSupport)) break;
	}
	return 0;
}

EXPORT int acmFormatSuggest(uintptr_t had, const WAVEFORMATEX *src, WAVEFORMATEX *dst, uint32_t cb, uint32_t flags)
{
	(void)had;
	if (!src || !dst || cb < 16) return MMSYSERR_INVALPARAM;
	if (!valid_pcm(src) || ((flags & 0x10000) && dst->wFormatTag != 1)) return ACMERR_NOTPOSSIBLE;
	WAVEFORMATEX f = pcm_format((flags & 0x20000) ? dst->nChannels : src->nChannels,
		(flags & 0x80000) ? dst->wBitsPerSample : src->wBitsPerSample,
		(flags & 0x40000) ? dst->nSamplesPerSec : src->nSamplesPerSec);
	if (!valid_pcm(&f)) return ACMERR_NOTPOSSIBLE;
	memcpy(dst, &f, cb < sizeof(f) ? cb : sizeof(f));
	return 0;
}

EXPORT int acmStreamOpen(uintptr_t *phas, int32_t had, const WAVEFORMATEX *src, const WAVEFORMATEX *dst,
	uintptr_t filter, uintptr_t cb, uintptr_t inst, uint32_t flags)
{
	(void)had; (void)cb; (void)inst;
	if (!src || !dst) return MMSYSERR_INVALPARAM;
	if (filter || !valid_pcm(src) || !valid_pcm(dst)) return ACMERR_NOTPOSSIBLE;
	if (flags & 1) return 0; /* query */
	if (!phas) return MMSYSERR_INVALPARAM;
	ACMSTREAM *s = malloc(sizeof(*s));
	if (!s) return MMSYSERR_NOMEM;
	s->src = *src;
	s->dst = *dst;
	*phas = (uintptr_t)s;
	return 0;
}

EXPORT int acmStreamClose(uintptr_t has, uint32_t flags)
{
	(void)flags;
	if (!has) return MMSYSERR_INVALHANDLE;
	free((ACMSTREAM *)has);
	return 0;
}

EXPORT int acmStreamSize(uintptr_t has, uint32_t cbInput, uint32_t *out, uint32_t flags)
{
	ACMSTREAM *s = (ACMSTREAM *)has;
	if (!s) return MMSYSERR_INVALHANDLE;
	if (!out) return MMSYSERR_INVALPARAM;
	const WAVEFORMATEX *a = (flags & 0xF) ? &s->dst : &s->src, *b = (flags & 0xF) ? &s->src : &s->dst;
	uint64_t frames = (uint64_t)(cbInput / a->nBlockAlign) * b->nSamplesPerSec;
	frames = (frames + a->nSamplesPerSec - 1) / a->nSamplesPerSec;
	*out = (uint32_t)(frames * b->nBlockAlign);
	return 0;
}

EXPORT int acmStreamPrepareHeader(uintptr_t has, ACMSTREAMHEADER *h, uint32_t flags)
{
	(void)flags;
	if (!has) return MMSYSERR_INVALHANDLE;
	if (!h || h->cbStruct < sizeof(*h)) return MMSYSERR_INVALPARAM;
	h->fdwStatus |= ACMSTREAMHEADER_STATUSF_PREPARED;
	return 0;
}

EXPORT int acmStreamUnprepareHeader(uintptr_t has, ACMSTREAMHEADER *h, uint32_t flags)
{
	(void)flags;
	if (!has) return MMSYSERR_INVALHANDLE;
	if (!h || h->cbStruct < sizeof(*h)) return MMSYSERR_INVALPARAM;
	if (!(h->fdwStatus & ACMSTREAMHEADER_STATUSF_PREPARED)) return ACMERR_UNPREPARED;
	h->fdwStatus &= ~(ACMSTREAMHEADER_STATUSF_PREPARED | ACMSTREAMHEADER_STATUSF_DONE);
	return 0;
}

static int read_sample(const uint8_t *p, const WAVEFORMATEX *f, int ch)
{
	if (ch >= f->nChannels) ch = f->nChannels - 1;
	p += ch * (f->wBitsPerSample / 8);
	if (f->wBitsPerSample == 8) return (p[0] - 128) << 8;
	int16_t s; memcpy(&s, p, 2); return s;
}

/* PCM to PCM: nearest-sample rate change, 8/16-bit, mono/stereo (stereo to mono averages). */
EXPORT int acmStreamConvert(uintptr_t has, ACMSTREAMHEADER *h, uint32_t flags)
{
	(void)flags;
	ACMSTREAM *s = (ACMSTREAM *)has;
	if (!s) return MMSYSERR_INVALHANDLE;
	if (!h || h->cbStruct < sizeof(*h)) return MMSYSERR_INVALPARAM;
	if (!(h->fdwStatus & ACMSTREAMHEADER_STATUSF_PREPARED)) return ACMERR_UNPREPARED;
	const WAVEFORMATEX *a = &s->src, *b = &s->dst;
	uint32_t inFrames = h->cbSrcLength / a->nBlockAlign;
	uint64_t outFrames = (uint64_t)inFrames * b->nSamplesPerSec / a->nSamplesPerSec;
	if (outFrames > h->cbDstLength / b->nBlockAlign) outFrames = h->cbDstLength / b->nBlockAlign;
	for (uint64_t j = 0; j < outFrames; j++) {
		const uint8_t *in = h->pbSrc + (j * a->nSamplesPerSec / b->nSamplesPerSec) * a->nBlockAlign;
		uint8_t *o = h->pbDst + j * b->nBlockAlign;
		for (int c = 0; c < b->nChannels; c++) {
			int v = (b->nChannels == 1 && a->nChannels == 2) ? (read_sample(in, a, 0) + read_sample(in, a, 1)) / 2 : read_sample(in, a, c);
			if (b->wBitsPerSample == 8) o[c] = (uint8_t)((v >> 8) + 128);
			else { int16_t t = (int16_t)v; memcpy(o + c * 2, &t, 2); }
		}
	}
	h->cbSrcLengthUsed = (uint32_t)((outFrames * a->nSamplesPerSec + b->nSamplesPerSec - 1) / b->nSamplesPerSec * a->nBlockAlign);
	if (h->cbSrcLengthUsed > inFrames * a->nBlockAlign || outFrames == (uint64_t)inFrames * b->nSamplesPerSec / a->nSamplesPerSec)
		h->cbSrcLengthUsed = inFrames * a->nBlockAlign;
	h->cbDstLengthUsed = (uint32_t)(outFrames * b->nBlockAlign);
	h->fdwStatus |= ACMSTREAMHEADER_STATUSF_DONE;
	return 0;
}
