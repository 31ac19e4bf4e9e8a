/*
 * Stand-in for the native market data component (CLSID E93362D9-DF7E-49D2-9B82-8D838BC0A031) and
 * its quote server, which can't be had here. Built as libole32.so, it answers the CoCreateInstance
 * that Mono calls for `new GWMktAPClass()` (see README.md). It opens no network connection: the
 * quote server's data is the feed file named by MKT_FEED, read at logon, one event a line: the
 * event's name, then its arguments in the event's order, separated by white space. Lines of other
 * names (such as comments) are skipped.
 *
 * OnMktStatusChange status: 1 logged on, 0 logon refused (the message says why).
 * Error codes: 1 not logged on, 2 symbol has no such lines in the feed, 3 symbol not registered.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

enum { ERR_LOGON = 1, ERR_SYMBOL = 2, ERR_NOT_REGISTERED = 3 };
#define E_NOTIMPL ((int) 0x80004001)
#define E_NOINTERFACE ((int) 0x80004002)
#define REGDB_E_CLASSNOTREG ((int) 0x80040154)
#define CONNECT_E_NOCONNECTION ((int) 0x80040200)
#define CONNECT_E_CANNOTCONNECT ((int) 0x80040202)

typedef uint16_t WCHAR;
typedef struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } GUID;
static const GUID CLSID_GWMktAP = { 0xE93362D9, 0xDF7E, 0x49D2, { 0x9B, 0x82, 0x8D, 0x83, 0x8B, 0xC0, 0xA0, 0x31 } };
static const GUID IID_IUnknown = { 0, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_DGWMktAP = { 0xB0942468, 0x55D1, 0x4FB5, { 0xB5, 0xBF, 0x8B, 0xFD, 0x8B, 0xD2, 0x89, 0xC1 } };
static const GUID IID_DGWMktAPEvents = { 0x9759CAB6, 0x2946, 0x469C, { 0xBE, 0x6A, 0xFB, 0xD3, 0x96, 0x9C, 0xF8, 0x11 } };
static const GUID IID_IConnectionPointContainer = { 0xB196B284, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };
static const GUID IID_IConnectionPoint = { 0xB196B286, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };

typedef struct { void **vtbl; } Obj;                 /* any COM object: a sink */
typedef struct Comp Comp;
typedef struct { void **vtbl; Comp *c; } Iface;      /* one of the component's interfaces */
typedef struct { char *buf, *sym, *arg[19]; int slot, argc, tick, reg; } Line;
struct Comp {
    Iface api, cpc, cp;
    int refs, logged, log, detail, timeout, nlines, nsinks;
    unsigned cookies;
    Line *lines;
    struct { Obj *sink; unsigned cookie; } *sinks;
};

/* The feed's events: their _DGWMktAPEvents slot, argument count and which argument is the symbol. */
static const struct { const char *name; int slot, argc, sym; } kinds[] = {
    { "OnGetMktAll", 8, 19, 0 }, { "OnGetBreakResume", 9, 3, 0 }, { "OnGetDelayClose", 10, 2, 0 },
    { "OnGetMktData", 11, 4, 1 }, { "OnGetMktQuote", 12, 3, 0 }, { "OnGetTradeStatus", 14, 2, 0 },
    { "OnGetTickData", 18, 10, 0 } };

static int same(const GUID *x, const GUID *y) { return !memcmp(x, y, sizeof *x); }

static WCHAR *bstr(const char *s)
{
    size_t n = strlen(s);
    char *p = malloc(4 + 2 * n + 2);
    WCHAR *w = (WCHAR *) (p + 4);
    *(uint32_t *) p = 2 * n;
    for (size_t i = 0; i <= n; i++)
        w[i] = (unsigned char) s[i];
    return w;
}

#define bfree(w) free((char *) (w) - 4)
#define P void *
typedef int (*F0)(P);
typedef int (*F2)(P, P, P);
typedef int (*F3)(P, P, P, P);
typedef int (*F4)(P, P, P, P, P);
typedef int (*F5)(P, P, P, P, P, P);
typedef int (*F10)(P, P, P, P, P, P, P, P, P, P, P);
typedef int (*F19)(P, P, P, P, P, P, P, P, P, P, P, P, P, P, P, P, P, P, P, P);

/* Sends an event whose arguments are all strings to every advised sink. */
static void fire(Comp *c, int slot, int argc, char **arg)
{
    WCHAR *b[19];
    for (int i = 0; i < argc; i++)
        b[i] = bstr(arg[i]);
    for (int k = 0; k < c->nsinks; k++) {
        Obj *s = c->sinks[k].sink;
        void *f = s->vtbl[slot];
        switch (argc) {
        case 0: ((F0) f)(s); break;
        case 2: ((F2) f)(s, b[0], b[1]); break;
        case 3: ((F3) f)(s, b[0], b[1], b[2]); break;
        case 4: ((F4) f)(s, b[0], b[1], b[2], b[3]); break;
        case 5: ((F5) f)(s, b[0], b[1], b[2], b[3], b[4]); break;
        case 10: ((F10) f)(s, b[0], b[1], b[2], b[3], b[4], b[5], b[6], b[7], b[8], b[9]); break;
        case 19: ((F19) f)(s, b[0], b[1], b[2], b[3], b[4], b[5], b[6], b[7], b[8], b[9], b[10], b[11], b[12], b[13], b[14], b[15], b[16], b[17], b[18]); break;
        }
    }
    for (int i = 0; i < argc; i++)
        bfree(b[i]);
}

/* OnRegError (16) and OnTickRegError (20) take the mode and the code, OnTickRangeDataError (19) the code. */
static void error(Comp *c, int slot, const char *symbol, int mode, int code)
{
    WCHAR *b = bstr(symbol);
    for (int k = 0; k < c->nsinks; k++) {
        Obj *s = c->sinks[k].sink;
        if (slot == 19)
            ((int (*)(P, P, int)) s->vtbl[slot])(s, b, code);
        else
            ((int (*)(P, P, int, int)) s->vtbl[slot])(s, b, mode, code);
    }
    bfree(b);
}

static void status(Comp *c, int st, const char *msg)
{
    WCHAR *b = bstr(msg);
    for (int k = 0; k < c->nsinks; k++)
        ((int (*)(P, int, P)) c->sinks[k].sink->vtbl[15])(c->sinks[k].sink, st, b);
    bfree(b);
}

static void trace(Comp *c, const char *name, char (*a)[256], int n)
{
    if (!c->log)
        return;
    fprintf(stderr, "stand-in: %s", name);
    for (int i = 0; c->detail && i < n; i++)
        fprintf(stderr, " \"%s\"", a[i]);
    fputc('\n', stderr);
}

/* Copies a call's string arguments into a as 8-bit text, then logs the call. */
static Comp *enter(Iface *self, const char *name, char (*a)[256], int n, ...)
{
    va_list ap;
    va_start(ap, n);
    for (int i = 0; i < n; i++) {
        const WCHAR *w = va_arg(ap, const WCHAR *);
        int k = 0;
        for (; w && w[k] && k < 255; k++)
            a[i][k] = w[k] < 128 ? (char) w[k] : '?';
        a[i][k] = 0;
    }
    va_end(ap);
    trace(self->c, name, a, n);
    return self->c;
}

static void drop(Comp *c)
{
    for (int i = 0; i < c->nlines; i++)
        free(c->lines[i].buf);
    free(c->lines);
    c->lines = NULL;
    c->nlines = 0;
}

static int load(Comp *c, const char *path)
{
    FILE *f = path ? fopen(path, "r") : NULL;
    char *buf = NULL;
    size_t cap = 0;
    if (!f)
        return 0;
    drop(c);
    while (getline(&buf, &cap, f) > 0) {
        Line l = { strdup(buf) };
        char *name = strtok(l.buf, " \t\r\n"), *t;
        int k = 0;
        while (l.argc < 19 && (t = strtok(NULL, " \t\r\n")))
            l.arg[l.argc++] = t;
        while (name && k < 7 && strcmp(name, kinds[k].name))
            k++;
        if (!name || k == 7 || l.argc != kinds[k].argc) {
            free(l.buf);
            continue;
        }
        l.slot = kinds[k].slot;
        l.sym = l.arg[kinds[k].sym];
        l.tick = k == 6;
        c->lines = realloc(c->lines, ++c->nlines * sizeof l);
        c->lines[c->nlines - 1] = l;
    }
    free(buf);
    fclose(f);
    return 1;
}

/* pass is NULL for SetMktConnection, which takes none. */
static void logon(Comp *c, const char *user, const char *pass, const char *ip, const char *port)
{
    char msg[700];
    const char *path = getenv("MKT_FEED");
    int ok = 0;
    if (!*user)
        snprintf(msg, sizeof msg, "logon refused: empty user");
    else if (pass && !*pass)
        snprintf(msg, sizeof msg, "logon refused: empty password");
    else if (!load(c, path))
        snprintf(msg, sizeof msg, "logon refused: cannot read the feed MKT_FEED=%s", path ? path : "");
    else {
        c->logged = ok = 1;
        snprintf(msg, sizeof msg, "logged on to %s:%s, timeout %d s", ip, port, c->timeout);
    }
    status(c, ok, msg);
}

static int reg(Iface *self, const char *name, int tick, const WCHAR *symbol, const WCHAR *updmode)
{
    char a[2][256];
    Comp *c = enter(self, name, a, 2, symbol, updmode);
    int found = 0;
    if (!c->logged)
        return ERR_LOGON;
    for (Line *l = c->lines; l < c->lines + c->nlines; l++)
        if (l->tick == tick && !strcmp(l->sym, a[0])) {
            l->reg = found = 1;
            fire(c, l->slot, l->argc, l->arg);
        }
    if (found)
        return 0;
    error(c, tick ? 20 : 16, a[0], atoi(a[1]), ERR_SYMBOL);
    return ERR_SYMBOL;
}

static int del(Iface *self, const char *name, int tick, const WCHAR *symbol)
{
    char a[1][256];
    Comp *c = enter(self, name, a, 1, symbol);
    int found = 0;
    for (Line *l = c->lines; l < c->lines + c->nlines; l++)
        if (l->tick == tick && l->reg && !strcmp(l->sym, a[0]))
            found = 1, l->reg = 0;
    return found ? 0 : ERR_NOT_REGISTERED;
}

static int AboutBox(Iface *self) { char a[1][256]; fire(enter(self, "AboutBox", a, 0), 7, 0, NULL); return 0; }
static int AddMktReg(Iface *self, WCHAR *s, WCHAR *m) { return reg(self, "AddMktReg", 0, s, m); }
static int AddMktRegLimit(Iface *self, WCHAR *s, WCHAR *m) { return reg(self, "AddMktRegLimit", 0, s, m); }
static int AddTickReg(Iface *self, WCHAR *s, WCHAR *m) { return reg(self, "AddTickReg", 1, s, m); }
static int AddTickRegLimit(Iface *self, WCHAR *s, WCHAR *m) { return reg(self, "AddTickRegLimit", 1, s, m); }
static int DelMktReg(Iface *self, WCHAR *s) { return del(self, "DelMktReg", 0, s); }
static int DelTickReg(Iface *self, WCHAR *s) { return del(self, "DelTickReg", 1, s); }

static int GetTickRangeData(Iface *self, WCHAR *symbol, WCHAR *start, WCHAR *end)
{
    char a[5][256];
    Comp *c = enter(self, "GetTickRangeData", a, 3, symbol, start, end);
    char *arg[5] = { a[0], a[1], a[2], a[3], a[4] };
    double qty = 0, amt = 0;
    int found = 0;
    for (Line *l = c->lines; l < c->lines + c->nlines; l++)
        if (l->tick && !strcmp(l->sym, a[0])) {
            found = 1;
            if (strcmp(l->arg[2], a[1]) >= 0 && strcmp(l->arg[2], a[2]) <= 0)
                qty += atof(l->arg[6]), amt += atof(l->arg[8]);
        }
    if (!found) {
        error(c, 19, a[0], 0, ERR_SYMBOL);
        return ERR_SYMBOL;
    }
    snprintf(a[3], 256, "%.15g", qty);
    snprintf(a[4], 256, "%.15g", amt);
    fire(c, 17, 5, arg);
    return 0;
}

static int SetDetailLog(Iface *self, int n) { self->c->detail = n != 0; self->c->log |= n != 0; return 0; }
static int SetLog(Iface *self, int n) { self->c->log = n != 0; return 0; }

static int SetConnectionTimeOutSec(Iface *self, int n)
{
    char a[1][256];
    snprintf(a[0], 256, "%d", n);
    trace(self->c, "SetConnectionTimeOutSec", a, 1);
    self->c->timeout = n;
    return 0;
}

static int SetMktConnection(Iface *self, WCHAR *user, WCHAR *ip, WCHAR *port)
{
    char a[3][256];
    logon(enter(self, "SetMktConnection", a, 3, user, ip, port), a[0], NULL, a[1], a[2]);
    return 0;
}

static int SetMktLogon(Iface *self, WCHAR *user, WCHAR *pass, WCHAR *ip, WCHAR *port)
{
    char a[4][256];
    logon(enter(self, "SetMktLogon", a, 4, user, pass, ip, port), a[0], a[1], a[2], a[3]);
    return 0;
}

static int SetSendTimePack(Iface *self, WCHAR *type, WCHAR *st)
{
    char a[3][256];
    Comp *c = enter(self, "SetSendTimePack", a, 2, type, st);
    char *arg[2] = { a[0], a[2] };
    time_t now = time(NULL);
    if (strcmp(a[1], "1"))
        return 0;
    strftime(a[2], 256, "%H:%M:%S", localtime(&now));
    fire(c, 13, 2, arg);
    return 0;
}

/* The connection point is an object of its own: it answers IUnknown and IConnectionPoint. */
static int QueryInterface(Iface *self, const GUID *iid, void **out)
{
    Comp *c = self->c;
    if (self == &c->cp)
        *out = same(iid, &IID_IUnknown) || same(iid, &IID_IConnectionPoint) ? &c->cp : NULL;
    else
        *out = same(iid, &IID_IUnknown) || same(iid, &IID_DGWMktAP) ? &c->api
            : same(iid, &IID_IConnectionPointContainer) ? &c->cpc : NULL;
    if (!*out)
        return E_NOINTERFACE;
    c->refs++;
    return 0;
}

static int AddRef(Iface *self) { return ++self->c->refs; }

static int Release(Iface *self)
{
    Comp *c = self->c;
    int refs = --c->refs;
    if (refs)
        return refs;
    for (int k = 0; k < c->nsinks; k++)
        ((int (*)(P)) c->sinks[k].sink->vtbl[2])(c->sinks[k].sink);
    drop(c);
    free(c->sinks);
    free(c);
    return 0;
}

static int NotImpl(void) { return E_NOTIMPL; }

static int FindConnectionPoint(Iface *self, const GUID *iid, void **out)
{
    *out = same(iid, &IID_DGWMktAPEvents) ? &self->c->cp : NULL;
    if (!*out)
        return CONNECT_E_NOCONNECTION;
    self->c->refs++;
    return 0;
}

static int Advise(Iface *self, Obj *unk, unsigned *cookie)
{
    Comp *c = self->c;
    Obj *sink;
    if (((int (*)(P, const GUID *, P)) unk->vtbl[0])(unk, &IID_DGWMktAPEvents, &sink))
        return CONNECT_E_CANNOTCONNECT;
    c->sinks = realloc(c->sinks, (c->nsinks + 1) * sizeof *c->sinks);
    c->sinks[c->nsinks].sink = sink;
    c->sinks[c->nsinks++].cookie = *cookie = ++c->cookies;
    return 0;
}

static int Unadvise(Iface *self, unsigned cookie)
{
    Comp *c = self->c;
    for (int k = 0; k < c->nsinks; k++)
        if (c->sinks[k].cookie == cookie) {
            ((int (*)(P)) c->sinks[k].sink->vtbl[2])(c->sinks[k].sink);
            memmove(c->sinks + k, c->sinks + k + 1, (--c->nsinks - k) * sizeof *c->sinks);
            return 0;
        }
    return CONNECT_E_NOCONNECTION;
}

/* Slots 3-6 (IDispatch) and the members nobody calls hold NotImpl, to keep the slots in place. */
static void *api_vtbl[] = { QueryInterface, AddRef, Release, NotImpl, NotImpl, NotImpl, NotImpl,
    AboutBox, AddMktReg, AddMktRegLimit, AddTickReg, AddTickRegLimit, DelMktReg, DelTickReg, GetTickRangeData,
    SetDetailLog, SetMktConnection, SetMktLogon, SetConnectionTimeOutSec, SetLog, SetSendTimePack };
static void *cpc_vtbl[] = { QueryInterface, AddRef, Release, NotImpl, FindConnectionPoint };
static void *cp_vtbl[] = { QueryInterface, AddRef, Release, NotImpl, NotImpl, Advise, Unadvise, NotImpl };

int CoCreateInstance(const GUID *clsid, void *outer, unsigned ctx, const GUID *iid, void **out)
{
    Comp *c;
    int hr;
    *out = NULL;
    if (!same(clsid, &CLSID_GWMktAP))
        return REGDB_E_CLASSNOTREG;
    c = calloc(1, sizeof *c);
    c->api = (Iface) { api_vtbl, c };
    c->cpc = (Iface) { cpc_vtbl, c };
    c->cp = (Iface) { cp_vtbl, c };
    c->refs = 1;
    hr = QueryInterface(&c->api, iid, out);
    Release(&c->api);
    return hr;
}
