/* Stand-in for the native AVRCPSupportLib COM component and for the Bluetooth remote it drives.
 * The real component is a Windows COM server on top of the Bluetooth stack; it can't be had here.
 * Built as libole32.so, it gives Mono the CoCreateInstance that a [ComImport] class calls and serves
 * only what the library calls: _IAVRCP, IAVRCP and the connection point of _IAVRCPEvents.
 * AVRCPStubPress and AVRCPStubShown stand for the remote: its buttons and its display. */
#define _GNU_SOURCE
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef int16_t VARIANT_BOOL;
typedef struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define VARIANT_TRUE ((VARIANT_BOOL)-1)
#define VARIANT_FALSE ((VARIANT_BOOL)0)

/* The profile version the stand-in remote speaks: AVRCP 1.4. */
#define STUB_AVRCP_VERSION 0x0104

static const GUID CLSID_AVRCPClass = {0x1463200E, 0x15C3, 0x4F49, {0x8F, 0x46, 0x06, 0xE6, 0xE0, 0xFA, 0x5E, 0x7D}};
static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46}};
static const GUID IID__IAVRCP = {0x59E038F5, 0xCBC6, 0x4053, {0xB1, 0xF7, 0x19, 0xCF, 0x67, 0xCC, 0xB8, 0xC3}};
static const GUID IID_IAVRCP = {0x0849B37E, 0xE377, 0x435B, {0xBA, 0xC6, 0xEA, 0x9F, 0xC0, 0x32, 0x40, 0x56}};
static const GUID IID__IAVRCPEvents = {0xD8FF198E, 0x6841, 0x4E4A, {0xBD, 0xE6, 0xBC, 0xB6, 0xE6, 0xA1, 0xEF, 0x2F}};
static const GUID IID_IConnectionPointContainer = {0xB196B284, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};
static const GUID IID_IConnectionPoint = {0xB196B286, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};

/* SongData as the library lays it out: six UTF-16 string pointers, then Track and Duration. */
typedef struct {
    const uint16_t *szPath, *szArtist, *szTitle, *szAlbum, *szGenre, *szComment;
    int32_t Track, Duration;
} SongData;

typedef struct { int cookie; void **sink; } Advised;

/* One component object: an interface pointer is the address of one of its vtable fields. */
typedef struct Component {
    void *avrcp_vtbl, *iavrcp_vtbl, *cpc_vtbl, *cp_vtbl;
    int refs, connected, next_cookie, nsinks;
    Advised *sinks;
    struct Component *next;
} Component;

static pthread_mutex_t lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
static Component *components;     /* every live component, for the remote's buttons */
static int registered;            /* the component's registration entries */
static char *shown;               /* the remote's display: the last track sent, as UTF-8 */

#define FROM(p, field) ((Component *)((char *)(p) - offsetof(Component, field)))
#define CALL(p, slot, type) ((type)(*(void ***)(p))[slot])

static int same(const GUID *x, const GUID *y) { return memcmp(x, y, sizeof(GUID)) == 0; }

static uint32_t add_ref(Component *c) { return __sync_add_and_fetch(&c->refs, 1); }

static HRESULT query(Component *c, const GUID *iid, void **out)
{
    if (!out)
        return E_POINTER;
    if (same(iid, &IID_IUnknown) || same(iid, &IID__IAVRCP))
        *out = &c->avrcp_vtbl;
    else if (same(iid, &IID_IAVRCP))
        *out = &c->iavrcp_vtbl;
    else if (same(iid, &IID_IConnectionPointContainer))
        *out = &c->cpc_vtbl;
    else {
        *out = NULL;
        return E_NOINTERFACE;
    }
    add_ref(c);
    return S_OK;
}

static uint32_t release(Component *c)
{
    int left = __sync_sub_and_fetch(&c->refs, 1);
    if (left)
        return left;
    pthread_mutex_lock(&lock);
    for (Component **p = &components; *p; p = &(*p)->next)
        if (*p == c) {
            *p = c->next;
            break;
        }
    for (int i = 0; i < c->nsinks; i++)
        CALL(c->sinks[i].sink, 2, uint32_t (*)(void *))(c->sinks[i].sink);
    pthread_mutex_unlock(&lock);
    free(c->sinks);
    free(c);
    return 0;
}

/* IUnknown of each interface, by the field its pointer names. */
#define UNKNOWN(field) \
    static HRESULT field##_qi(void *p, const GUID *iid, void **out) { return query(FROM(p, field), iid, out); } \
    static uint32_t field##_add_ref(void *p) { return add_ref(FROM(p, field)); } \
    static uint32_t field##_release(void *p) { return release(FROM(p, field)); }
UNKNOWN(avrcp_vtbl)
UNKNOWN(iavrcp_vtbl)
UNKNOWN(cpc_vtbl)

/* The connection point is an object of its own to the caller: IUnknown and IConnectionPoint. */
static HRESULT cp_vtbl_qi(void *p, const GUID *iid, void **out)
{
    if (!same(iid, &IID_IUnknown) && !same(iid, &IID_IConnectionPoint)) {
        *out = NULL;
        return E_NOINTERFACE;
    }
    add_ref(FROM(p, cp_vtbl));
    *out = p;
    return S_OK;
}
static uint32_t cp_vtbl_add_ref(void *p) { return add_ref(FROM(p, cp_vtbl)); }
static uint32_t cp_vtbl_release(void *p) { return release(FROM(p, cp_vtbl)); }

/* IDispatch: Mono binds these interfaces by vtable slot, so only the slots must be there. */
static HRESULT not_implemented(void) { return E_NOTIMPL; }
#define DISPATCH(field) field##_qi, field##_add_ref, field##_release, \
    (void *)not_implemented, (void *)not_implemented, (void *)not_implemented, (void *)not_implemented

static VARIANT_BOOL answer(int yes) { return yes ? VARIANT_TRUE : VARIANT_FALSE; }

/* _IAVRCP, in the slots of its declaration order. */
static HRESULT player_disconnect(void *p)
{
    FROM(p, avrcp_vtbl)->connected = 0;
    return S_OK;
}

static HRESULT verify_reg_entries(void *p, VARIANT_BOOL update, VARIANT_BOOL *ok)
{
    (void)p;
    pthread_mutex_lock(&lock);
    if (update)
        registered = 1;
    *ok = answer(registered);
    pthread_mutex_unlock(&lock);
    return S_OK;
}

static HRESULT avrcp_version(void *p, int32_t *version)
{
    (void)p;
    *version = STUB_AVRCP_VERSION;
    return S_OK;
}

static HRESULT register_for_notification(void *p, VARIANT_BOOL *ok)
{
    *ok = answer(FROM(p, avrcp_vtbl)->connected);
    return S_OK;
}

static HRESULT player_connect(void *p, VARIANT_BOOL *ok)
{
    FROM(p, avrcp_vtbl)->connected = 1;
    *ok = VARIANT_TRUE;
    return S_OK;
}

/* Appends a UTF-16 string to out as UTF-8; returns the new end. */
static char *utf8(char *out, const uint16_t *s)
{
    for (; s && *s; s++) {
        uint32_t u = *s;
        if (u >= 0xD800 && u < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            u = 0x10000 + ((u - 0xD800) << 10) + (*++s - 0xDC00);
        if (u < 0x80)
            *out++ = (char)u;
        else if (u < 0x800) {
            *out++ = (char)(0xC0 | u >> 6);
            *out++ = (char)(0x80 | (u & 0x3F));
        } else if (u < 0x10000) {
            *out++ = (char)(0xE0 | u >> 12);
            *out++ = (char)(0x80 | (u >> 6 & 0x3F));
            *out++ = (char)(0x80 | (u & 0x3F));
        } else {
            *out++ = (char)(0xF0 | u >> 18);
            *out++ = (char)(0x80 | (u >> 12 & 0x3F));
            *out++ = (char)(0x80 | (u >> 6 & 0x3F));
            *out++ = (char)(0x80 | (u & 0x3F));
        }
    }
    return out;
}

static size_t length(const uint16_t *s)
{
    size_t n = 0;
    while (s && s[n])
        n++;
    return n;
}

static HRESULT set_track_data(void *p, SongData *song, VARIANT_BOOL *ok)
{
    if (!FROM(p, avrcp_vtbl)->connected) {
        *ok = VARIANT_FALSE;
        return S_OK;
    }
    const uint16_t *text[] = {song->szPath, song->szArtist, song->szTitle, song->szAlbum, song->szGenre, song->szComment};
    size_t size = 64;
    for (int i = 0; i < 6; i++)
        size += 3 * length(text[i]) + 3;
    char *line = malloc(size), *end = line;
    if (!line)
        return E_OUTOFMEMORY;
    for (int i = 0; i < 6; i++) {
        end = utf8(end, text[i]);
        end += sprintf(end, " | ");
    }
    sprintf(end, "%d | %d", song->Track, song->Duration);
    pthread_mutex_lock(&lock);
    free(shown);
    shown = line;
    fprintf(stderr, "remote shows: %s\n", shown);
    pthread_mutex_unlock(&lock);
    *ok = VARIANT_TRUE;
    return S_OK;
}

/* IAVRCP */
static HRESULT initialize(void *p)
{
    (void)p;
    fprintf(stderr, "stand-in stack started\n");
    return S_OK;
}

static HRESULT terminate(void *p)
{
    FROM(p, iavrcp_vtbl)->connected = 0;
    fprintf(stderr, "stand-in stack stopped\n");
    return S_OK;
}

/* IConnectionPointContainer */
static HRESULT find_connection_point(void *p, const GUID *iid, void **point)
{
    Component *c = FROM(p, cpc_vtbl);
    if (!same(iid, &IID__IAVRCPEvents)) {
        *point = NULL;
        return CONNECT_E_NOCONNECTION;
    }
    add_ref(c);
    *point = &c->cp_vtbl;
    return S_OK;
}

/* IConnectionPoint */
static HRESULT advise(void *p, void *unknown, int *cookie)
{
    Component *c = FROM(p, cp_vtbl);
    void **sink;
    HRESULT hr = CALL(unknown, 0, HRESULT (*)(void *, const GUID *, void **))(unknown, &IID__IAVRCPEvents, (void **)&sink);
    if (hr < 0)
        return hr;
    pthread_mutex_lock(&lock);
    Advised *grown = realloc(c->sinks, (c->nsinks + 1) * sizeof(Advised));
    if (grown) {
        c->sinks = grown;
        c->sinks[c->nsinks].cookie = *cookie = ++c->next_cookie;
        c->sinks[c->nsinks++].sink = sink;
    }
    pthread_mutex_unlock(&lock);
    if (!grown) {
        CALL(sink, 2, uint32_t (*)(void *))(sink);
        return E_OUTOFMEMORY;
    }
    return S_OK;
}

static HRESULT unadvise(void *p, int cookie)
{
    Component *c = FROM(p, cp_vtbl);
    void **sink = NULL;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < c->nsinks; i++)
        if (c->sinks[i].cookie == cookie) {
            sink = c->sinks[i].sink;
            c->sinks[i] = c->sinks[--c->nsinks];
            break;
        }
    pthread_mutex_unlock(&lock);
    if (!sink)
        return CONNECT_E_NOCONNECTION;
    CALL(sink, 2, uint32_t (*)(void *))(sink);
    return S_OK;
}

static void *avrcp_vtbl[] = {DISPATCH(avrcp_vtbl), player_disconnect, verify_reg_entries, avrcp_version,
                             register_for_notification, player_connect, set_track_data};
static void *iavrcp_vtbl[] = {DISPATCH(iavrcp_vtbl), initialize, terminate};
static void *cpc_vtbl[] = {cpc_vtbl_qi, cpc_vtbl_add_ref, cpc_vtbl_release, not_implemented, find_connection_point};
static void *cp_vtbl[] = {cp_vtbl_qi, cp_vtbl_add_ref, cp_vtbl_release, not_implemented,
                          not_implemented, advise, unadvise, not_implemented};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
    (void)outer;
    (void)context;
    if (!same(clsid, &CLSID_AVRCPClass)) {
        *out = NULL;
        return REGDB_E_CLASSNOTREG;
    }
    Component *c = calloc(1, sizeof(Component));
    if (!c)
        return E_OUTOFMEMORY;
    c->avrcp_vtbl = avrcp_vtbl;
    c->iavrcp_vtbl = iavrcp_vtbl;
    c->cpc_vtbl = cpc_vtbl;
    c->cp_vtbl = cp_vtbl;
    c->refs = 1;
    pthread_mutex_lock(&lock);
    c->next = components;
    components = c;
    pthread_mutex_unlock(&lock);
    HRESULT hr = query(c, iid, out);
    release(c);
    return hr;
}

/* The remote's buttons, by the DispId of their event in _IAVRCPEvents. */
static const char *buttons[] = {"fastforward", "fastreverse", "next", "previous", "pause", "play", "stop"};

int AVRCPStubPress(const char *name)
{
    int d = 0, reached = 0;
    while (d < 7 && strcmp(name, buttons[d]) != 0)
        d++;
    if (d == 7)
        return -1;
    d++;
    pthread_mutex_lock(&lock);
    for (Component *c = components; c; c = c->next)
        for (int i = 0; c->connected && i < c->nsinks; i++, reached++)
            CALL(c->sinks[i].sink, 6 + d, HRESULT (*)(void *))(c->sinks[i].sink);
    pthread_mutex_unlock(&lock);
    return reached;
}

/* The track on the remote's display as one UTF-8 line, in memory the caller frees. */
char *AVRCPStubShown(void)
{
    pthread_mutex_lock(&lock);
    char *line = strdup(shown ? shown : "");
    pthread_mutex_unlock(&lock);
    return line;
}
