/*
 * Stand-in for the native library bralatra_sdk_spark (the SDK's native core, which can't be had
 * here). It exports the functions the C# bindings declare in _UniFFILib, with the same buffer,
 * call-status, future and callback-vtable protocol. Objects are reference-counted ids that are
 * never reused, so a freed or unknown one is refused. A method of an object that wraps a C#
 * callback object goes to the vtable C# registered; BridgingClient stands for a bridge service
 * that answers from the request, its own route list and the bridges created so far.
 * Functions named bralatra_stub_* are the stand-in's own; only tests call them.
 */
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    uint64_t capacity;
    uint64_t len;
    uint8_t *data;
} RustBuffer;

typedef struct {
    int8_t code;
    RustBuffer error_buf;
} RustCallStatus;

enum { CALL_SUCCESS = 0, CALL_ERROR = 1, CALL_UNEXPECTED_ERROR = 2 };
enum { POLL_READY = 0 };

static RustBuffer buffer_alloc(uint64_t size) {
    RustBuffer buf = { size, 0, malloc(size ? size : 1) };
    return buf;
}

RustBuffer ffi_bralatra_sdk_spark_rustbuffer_alloc(uint64_t size, RustCallStatus *status) {
    (void)status;
    return buffer_alloc(size);
}

void ffi_bralatra_sdk_spark_rustbuffer_free(RustBuffer buf, RustCallStatus *status) {
    (void)status;
    free(buf.data);
}

/* The wire format: big-endian numbers, a string as i32 length + UTF-8, an optional as a 0/1 byte. */
typedef unsigned __int128 u128;
typedef struct { uint8_t *data; size_t len, cap; } Writer;
typedef struct { const uint8_t *p; uint64_t len, pos; int bad; } Reader;
typedef struct { const char *s; uint32_t n; } Str;

static void put(Writer *w, const void *src, size_t n) {
    if (w->len + n > w->cap) w->data = realloc(w->data, w->cap = (w->len + n) * 2);
    if (n) memcpy(w->data + w->len, src, n);
    w->len += n;
}

static void put_be(Writer *w, u128 v, int bytes) {
    uint8_t b[16];
    for (int i = bytes - 1; i >= 0; i--, v >>= 8) b[i] = (uint8_t)v;
    put(w, b, bytes);
}

static void put_str(Writer *w, const char *s) {
    put_be(w, strlen(s), 4);
    put(w, s, strlen(s));
}

static void put_opt_str(Writer *w, const char *s) {
    put_be(w, s != NULL, 1);
    if (s) put_str(w, s);
}

static void put_opt_num(Writer *w, u128 v, int bytes) {
    put_be(w, 1, 1);
    put_be(w, v, bytes);
}

static RustBuffer writer_buffer(Writer *w) {
    RustBuffer b = { w->cap, w->len, w->data };
    return b;
}

static u128 get_be(Reader *r, int bytes) {
    u128 v = 0;
    if (r->pos + bytes > r->len) r->bad = 1;
    for (int i = 0; i < bytes && !r->bad; i++) v = v << 8 | r->p[r->pos++];
    return v;
}

static Str get_str(Reader *r) {
    Str s = { "", 0 };
    uint32_t n = (uint32_t)get_be(r, 4);
    if (r->bad || r->pos + n > r->len) {
        r->bad = 1;
        return s;
    }
    s.s = (const char *)r->p + r->pos;
    s.n = n;
    r->pos += n;
    return s;
}

static int str_is(Str s, const char *t) {
    return s.n == strlen(t) && memcmp(s.s, t, s.n) == 0;
}

static void set_unexpected(RustCallStatus *status, const char *message) {
    Writer w = { 0 };
    put(&w, message, strlen(message));
    status->code = CALL_UNEXPECTED_ERROR;
    status->error_buf = writer_buffer(&w);
}

/* Objects. Those that wrap a C# callback object keep its handle and give it back through the
 * vtable's uniffiFree (the slot after its methods) when their last reference goes. */
enum { K_BRIDGING, K_CPFP, K_BRALATRA, K_SIGNING, K_PRF, K_RESOLVED, K_SDKCONTEXT, K_SESSION, K_SPARK, K_WALLET, K_PASSKEY, K_COUNT };
static const int free_slot[K_COUNT] = { [K_CPFP] = 1, [K_BRALATRA] = 7, [K_SIGNING] = 4, [K_PRF] = 4, [K_SESSION] = 2, [K_SPARK] = 20 };
static void *const *vtables[K_COUNT];

typedef struct { int kind; int64_t refs; uint64_t handle; } Object;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Object **objects;
static size_t nobjects;

static void *const *vtable_of(int kind) {
    return __atomic_load_n(&vtables[kind], __ATOMIC_ACQUIRE);
}

static void *object_new(int kind, uint64_t handle) {
    Object *o = malloc(sizeof *o);
    o->kind = kind;
    o->refs = 1;
    o->handle = handle;
    pthread_mutex_lock(&lock);
    objects = realloc(objects, (nobjects + 1) * sizeof *objects);
    objects[nobjects++] = o;
    void *id = (void *)(uintptr_t)nobjects;
    pthread_mutex_unlock(&lock);
    return id;
}

/* The live object of this kind behind an id, or NULL. Called with the lock held. */
static Object *object_at(void *ptr, int kind) {
    uintptr_t id = (uintptr_t)ptr;
    Object *o = id && id <= nobjects ? objects[id - 1] : NULL;
    return o && o->kind == kind ? o : NULL;
}

static int object_release(void *ptr, int kind) {
    pthread_mutex_lock(&lock);
    Object *o = object_at(ptr, kind), *gone = NULL;
    if (o && --o->refs == 0) {
        objects[(uintptr_t)ptr - 1] = NULL;
        gone = o;
    }
    pthread_mutex_unlock(&lock);
    if (gone) {
        void *const *vt = vtable_of(kind);
        if (vt && free_slot[kind]) ((void (*)(uint64_t))vt[free_slot[kind]])(gone->handle);
        free(gone);
    }
    return o != NULL;
}

static void *object_clone(void *ptr, int kind, RustCallStatus *status) {
    pthread_mutex_lock(&lock);
    Object *o = object_at(ptr, kind);
    if (o) o->refs++;
    pthread_mutex_unlock(&lock);
    if (!o) set_unexpected(status, "unknown object");
    return o ? ptr : NULL;
}

static void object_free(void *ptr, int kind, RustCallStatus *status) {
    if (!object_release(ptr, kind)) set_unexpected(status, "unknown object");
}

#define OBJECT(name, kind) \
    void *uniffi_bralatra_sdk_spark_fn_clone_##name(void *ptr, RustCallStatus *status) { return object_clone(ptr, kind, status); } \
    void uniffi_bralatra_sdk_spark_fn_free_##name(void *ptr, RustCallStatus *status) { object_free(ptr, kind, status); }
#define VTABLE(name, kind) \
    void uniffi_bralatra_sdk_spark_fn_init_callback_vtable_##name(void *const *vtable) { __atomic_store_n(&vtables[kind], vtable, __ATOMIC_RELEASE); }
/* Stand-in only: the native object wrapping a callback handle lowered by C#. */
#define WRAP(name, kind) \
    void *bralatra_stub_wrap_##name(uint64_t handle) { return object_new(kind, handle); }

OBJECT(bridgingclient, K_BRIDGING)
OBJECT(cpfpsigner, K_CPFP)
OBJECT(externalbreezsigner, K_BRALATRA)
OBJECT(externalsigningsigner, K_SIGNING)
OBJECT(passkeylabels, K_PASSKEY)
OBJECT(prfprovider, K_PRF)
OBJECT(resolvedstores, K_RESOLVED)
OBJECT(sdkcontext, K_SDKCONTEXT)
OBJECT(sessionstore, K_SESSION)
VTABLE(cpfpsigner, K_CPFP)
VTABLE(externalbreezsigner, K_BRALATRA)
VTABLE(externalsigningsigner, K_SIGNING)
VTABLE(externalsparksigner, K_SPARK)
VTABLE(prfprovider, K_PRF)
VTABLE(sessionstore, K_SESSION)
WRAP(cpfpsigner, K_CPFP)
WRAP(externalbreezsigner, K_BRALATRA)
WRAP(externalsigningsigner, K_SIGNING)
WRAP(prfprovider, K_PRF)
WRAP(sessionstore, K_SESSION)

/* Futures: one kind serves every variant (a buffer, or a word for i8, u64 and pointer). A future
 * holds the reference its method call was given until it completes. */
typedef void (*Wake)(void *data, int8_t pollResult);

typedef struct {
    pthread_mutex_t lock;
    int ready;
    Wake wake;
    void *wake_data;
    RustBuffer value;
    uint64_t word;
    RustCallStatus status;
    void *obj;
    int kind;
} Future;

static Future *future_new(void *obj, int kind) {
    Future *f = calloc(1, sizeof *f);
    pthread_mutex_init(&f->lock, NULL);
    f->obj = obj;
    f->kind = kind;
    return f;
}

static void future_finish(Future *f, RustBuffer value, uint64_t word, RustCallStatus status) {
    pthread_mutex_lock(&f->lock);
    f->value = value;
    f->word = word;
    f->status = status;
    f->ready = 1;
    Wake wake = f->wake;
    void *data = f->wake_data, *obj = f->obj;
    int kind = f->kind;
    pthread_mutex_unlock(&f->lock);
    if (obj) object_release(obj, kind);
    if (wake) wake(data, POLL_READY);
}

static void future_poll(Future *f, Wake wake, void *data) {
    pthread_mutex_lock(&f->lock);
    int ready = f->ready;
    if (!ready) {
        f->wake = wake;
        f->wake_data = data;
    }
    pthread_mutex_unlock(&f->lock);
    if (ready) wake(data, POLL_READY);
}

static RustBuffer future_complete(Future *f, RustCallStatus *status, uint64_t *word) {
    pthread_mutex_lock(&f->lock);
    RustBuffer value = f->value, none = { 0 };
    *status = f->status;
    *word = f->word;
    f->value = f->status.error_buf = none;
    pthread_mutex_unlock(&f->lock);
    return value;
}

static void future_free(Future *f) {
    free(f->value.data);
    free(f->status.error_buf.data);
    pthread_mutex_destroy(&f->lock);
    free(f);
}

#define FUTURE(suffix) \
    void ffi_bralatra_sdk_spark_rust_future_poll_##suffix(void *f, Wake wake, void *data) { future_poll(f, wake, data); } \
    void ffi_bralatra_sdk_spark_rust_future_free_##suffix(void *f) { future_free(f); }
FUTURE(rust_buffer)
FUTURE(i8)
FUTURE(void)
FUTURE(u64)
FUTURE(pointer)

RustBuffer ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(void *f, RustCallStatus *status) {
    uint64_t word;
    return future_complete(f, status, &word);
}

#define COMPLETE(suffix, type) \
    type ffi_bralatra_sdk_spark_rust_future_complete_##suffix(void *f, RustCallStatus *status) { \
        uint64_t word; \
        future_complete(f, status, &word); \
        return (type)word; \
    }
COMPLETE(i8, int8_t)
COMPLETE(u64, uint64_t)
COMPLETE(pointer, void *)

void ffi_bralatra_sdk_spark_rust_future_complete_void(void *f, RustCallStatus *status) {
    uint64_t word;
    future_complete(f, status, &word);
}

/* A C# callback answers through these: the foreign future's result or error completes ours. */
typedef struct { RustBuffer returnValue; RustCallStatus callStatus; } ForeignResultRustBuffer;
typedef struct { int8_t returnValue; RustCallStatus callStatus; } ForeignResultI8;
typedef struct { RustCallStatus callStatus; } ForeignResultVoid;
static const RustBuffer no_value;

static void done_rust_buffer(uint64_t f, ForeignResultRustBuffer r) {
    future_finish((Future *)(uintptr_t)f, r.returnValue, 0, r.callStatus);
}

static void done_i8(uint64_t f, ForeignResultI8 r) {
    future_finish((Future *)(uintptr_t)f, no_value, (uint8_t)r.returnValue, r.callStatus);
}

static void done_void(uint64_t f, ForeignResultVoid r) {
    future_finish((Future *)(uintptr_t)f, no_value, 0, r.callStatus);
}

typedef void (*Method0)(uint64_t, void *, uint64_t);
typedef void (*Method1)(uint64_t, RustBuffer, void *, uint64_t);
typedef void (*Method2)(uint64_t, RustBuffer, RustBuffer, void *, uint64_t);

/* Starts a vtable call for the object behind ptr (or, with no object, for *handle). Returns the
 * method to call, or NULL when the future has already failed. */
static void *call_start(Future **f, int kind, void *ptr, int slot, uint64_t *handle) {
    int known = 1;
    if (ptr) {
        pthread_mutex_lock(&lock);
        Object *o = object_at(ptr, kind);
        if (o) *handle = o->handle;
        known = o != NULL;
        pthread_mutex_unlock(&lock);
    }
    void *const *vt = vtable_of(kind);
    *f = future_new(known ? ptr : NULL, kind);
    if (known && vt) return vt[slot];
    RustCallStatus status = { 0 };
    set_unexpected(&status, known ? "callback interface not registered" : "unknown object");
    future_finish(*f, no_value, 0, status);
    return NULL;
}

static void *call0(int kind, void *ptr, int slot, void *done) {
    Future *f;
    uint64_t h = 0;
    void *m = call_start(&f, kind, ptr, slot, &h);
    if (m) ((Method0)m)(h, done, (uint64_t)(uintptr_t)f);
    return f;
}

static void *call1(int kind, void *ptr, uint64_t h, int slot, void *done, RustBuffer a) {
    Future *f;
    void *m = call_start(&f, kind, ptr, slot, &h);
    if (m) ((Method1)m)(h, a, done, (uint64_t)(uintptr_t)f);
    else free(a.data);
    return f;
}

static void *call2(int kind, void *ptr, int slot, void *done, RustBuffer a, RustBuffer b) {
    Future *f;
    uint64_t h = 0;
    void *m = call_start(&f, kind, ptr, slot, &h);
    if (m) ((Method2)m)(h, a, b, done, (uint64_t)(uintptr_t)f);
    else free(a.data), free(b.data);
    return f;
}

#define METHOD0(name, kind, slot, done) \
    void *uniffi_bralatra_sdk_spark_fn_method_##name(void *p) { return call0(kind, p, slot, (void *)done); }
#define METHOD1(name, kind, slot, done) \
    void *uniffi_bralatra_sdk_spark_fn_method_##name(void *p, RustBuffer a) { return call1(kind, p, 0, slot, (void *)done, a); }
#define METHOD2(name, kind, slot, done) \
    void *uniffi_bralatra_sdk_spark_fn_method_##name(void *p, RustBuffer a, RustBuffer b) { return call2(kind, p, slot, (void *)done, a, b); }

METHOD1(cpfpsigner_sign_psbt, K_CPFP, 0, done_rust_buffer)
METHOD1(externalbreezsigner_derive_public_key, K_BRALATRA, 0, done_rust_buffer)
METHOD2(externalbreezsigner_sign_ecdsa, K_BRALATRA, 1, done_rust_buffer)
METHOD2(externalbreezsigner_sign_ecdsa_recoverable, K_BRALATRA, 2, done_rust_buffer)
METHOD2(externalbreezsigner_encrypt_ecies, K_BRALATRA, 3, done_rust_buffer)
METHOD2(externalbreezsigner_decrypt_ecies, K_BRALATRA, 4, done_rust_buffer)
METHOD2(externalbreezsigner_sign_hash_schnorr, K_BRALATRA, 5, done_rust_buffer)
METHOD2(externalbreezsigner_hmac_sha256, K_BRALATRA, 6, done_rust_buffer)
METHOD1(externalsigningsigner_derive_public_key, K_SIGNING, 0, done_rust_buffer)
METHOD2(externalsigningsigner_sign_ecdsa, K_SIGNING, 1, done_rust_buffer)
METHOD2(externalsigningsigner_sign_ecdsa_recoverable, K_SIGNING, 2, done_rust_buffer)
METHOD2(externalsigningsigner_sign_hash_schnorr, K_SIGNING, 3, done_rust_buffer)
METHOD1(prfprovider_derive_seeds, K_PRF, 0, done_rust_buffer)
METHOD0(prfprovider_is_supported, K_PRF, 1, done_i8)
METHOD2(prfprovider_create_passkey, K_PRF, 2, done_rust_buffer)
METHOD0(prfprovider_check_domain_association, K_PRF, 3, done_rust_buffer)
METHOD1(sessionstore_get_session, K_SESSION, 0, done_rust_buffer)
METHOD2(sessionstore_set_session, K_SESSION, 1, done_void)

/* Stand-in only: the SDK's own call of a C# ExternalSparkSigner's signMessage (vtable slot 6). */
void *bralatra_stub_externalsparksigner_sign_message(uint64_t handle, RustBuffer message) {
    return call1(K_SPARK, NULL, handle, 6, (void *)done_rust_buffer, message);
}

/* The bridge service: its routes, its prices (US cents per whole unit) and the bridges made. */
enum { BOLTZ = 1, ORCHESTRA = 2 };
enum { SDK_GENERIC = 1, SDK_INVALID_INPUT = 2 };
enum { OP_CREATE, OP_FROM_CASH_APP, OP_TO_CASH_APP, OP_STATUS, OP_ROUTES };

typedef struct { const char *chain, *chain_id, *asset; uint8_t decimals; } Side;
typedef struct { int provider; Side source, destination; u128 min, max; uint32_t fee_bps; } Route;
typedef struct { const Route *route; u128 in, out; } Bridge;

static const Route routes[] = {
    { ORCHESTRA, { "lightning", NULL, "BTC", 8 }, { "ethereum", "1", "USDC", 6 }, 1000, 10000000, 30 },
    { ORCHESTRA, { "lightning", NULL, "BTC", 8 }, { "solana", NULL, "USDC", 6 }, 1000, 10000000, 30 },
    { BOLTZ, { "lightning", NULL, "BTC", 8 }, { "arbitrum", "42161", "USDT", 6 }, 25000, 25000000, 50 },
    { ORCHESTRA, { "ethereum", "1", "USDC", 6 }, { "lightning", NULL, "BTC", 8 }, 1000000, 10000000000ULL, 30 },
};
enum { NROUTES = sizeof routes / sizeof routes[0] };
static Bridge *bridges;
static size_t nbridges;

static u128 cents(const char *asset) {
    return strcmp(asset, "BTC") ? 100 : 10000000;
}

static u128 pow10_(int n) {
    u128 v = 1;
    while (n-- > 0) v *= 10;
    return v;
}

static const char *u128_text(u128 v, char buf[40]) {
    char *p = buf + 39;
    *p = 0;
    do *--p = (char)('0' + (int)(v % 10)); while (v /= 10);
    return p;
}

/* Lightning takes a $cashtag or an ln… request, solana a base58 address, the rest 0x addresses. */
static int recipient_fits(Str r, const char *chain) {
    static const char base58[] = "123456789ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz";
    int solana = !strcmp(chain, "solana");
    if (!strcmp(chain, "lightning")) return r.n > 1 && (r.s[0] == '$' || !strncmp(r.s, "ln", 2));
    if (solana ? r.n < 32 || r.n > 44 : r.n != 42 || strncmp(r.s, "0x", 2)) return 0;
    for (uint32_t i = solana ? 0 : 2; i < r.n; i++)
        if (!memchr(solana ? base58 : "0123456789abcdefABCDEF", r.s[i], solana ? 58 : 22)) return 0;
    return 1;
}

static void put_side(Writer *w, const Side *s) {
    put_str(w, s->chain);
    put_opt_str(w, s->chain_id);
    put_str(w, s->asset);
    put_opt_str(w, NULL);
    put_be(w, s->decimals, 1);
}

static void put_route(Writer *w, const Route *r) {
    u128 unit = pow10_(r->source.decimals), price = cents(r->source.asset);
    put_be(w, r->provider, 4);
    put_side(w, &r->source);
    put_side(w, &r->destination);
    put_be(w, 1, 1);
    put_opt_num(w, r->min, 16);
    put_opt_num(w, r->max, 16);
    put_opt_num(w, r->min * price / unit, 8);
    put_opt_num(w, r->max * price / unit, 8);
}

static void get_side(Reader *r, Str *chain, Str *asset) {
    *chain = get_str(r);
    if (get_be(r, 1)) get_str(r);
    *asset = get_str(r);
    if (get_be(r, 1)) get_str(r);
    get_be(r, 1);
}

static int refuse(char *why, int tag, const char *fmt, ...) {
    va_list args;
    va_start(args, fmt);
    vsnprintf(why, 200, fmt, args);
    va_end(args);
    return tag;
}

/* Fails the call with an SdkError variant and its reason. */
static void set_sdk_error(RustCallStatus *status, int tag, const char *why) {
    Writer err = { 0 };
    put_be(&err, tag, 4);
    put_str(&err, why);
    status->code = CALL_ERROR;
    status->error_buf = writer_buffer(&err);
}

/* Writes the answer to out, or returns the SdkError variant and its reason. Runs under the lock. */
static int bridge_answer(int op, Reader *r, Writer *out, char *why) {
    Str to = get_str(r);
    if (op == OP_ROUTES) {
        uint32_t n = 0;
        for (int i = 0; i < NROUTES; i++) n += recipient_fits(to, routes[i].destination.chain);
        put_be(out, n, 4);
        for (int i = 0; i < NROUTES; i++)
            if (recipient_fits(to, routes[i].destination.chain)) put_route(out, &routes[i]);
        return 0;
    }
    if (op == OP_STATUS) {
        size_t n = 0;
        int ok = to.n > 7 && !memcmp(to.s, "bridge-", 7);
        for (uint32_t i = 7; ok && i < to.n; i++) {
            ok = to.s[i] >= '0' && to.s[i] <= '9' && n <= nbridges;
            n = n * 10 + (size_t)(to.s[i] - '0');
        }
        if (!ok || !n || n > nbridges) return refuse(why, SDK_GENERIC, "unknown bridge id '%.*s'", (int)to.n, to.s);
        const Bridge *b = &bridges[n - 1];
        char text[64], order[32];
        snprintf(text, sizeof text, "awaiting deposit on %s", b->route->source.chain);
        snprintf(order, sizeof order, "%s-%zu", b->route->provider == BOLTZ ? "boltz" : "orchestra", n);
        put_be(out, 1, 4);
        put_opt_str(out, text);
        put_opt_str(out, order);
        put_opt_num(out, b->in, 16);
        put_opt_num(out, b->out, 16);
        for (int i = 0; i < 4; i++) put_opt_str(out, NULL);
        return 0;
    }
    Str sc, sa, dc, da;
    int provider = (int)get_be(r, 4);
    get_side(r, &sc, &sa);
    get_side(r, &dc, &da);
    if (get_be(r, 1))
        for (int i = 0; i < 4; i++)
            if (get_be(r, 1)) get_be(r, i < 2 ? 16 : 8);
    u128 amount = get_be(r, 16);
    const Route *route = NULL;
    for (int i = 0; i < NROUTES && !r->bad; i++)
        if (routes[i].provider == provider && str_is(sc, routes[i].source.chain) && str_is(sa, routes[i].source.asset)
            && str_is(dc, routes[i].destination.chain) && str_is(da, routes[i].destination.asset))
            route = &routes[i];
    char a[40], lo[40], hi[40];
    if (r->bad) return 0;
    if (!route)
        return refuse(why, SDK_INVALID_INPUT, "no route from %.*s %.*s to %.*s %.*s",
                      (int)sc.n, sc.s, (int)sa.n, sa.s, (int)dc.n, dc.s, (int)da.n, da.s);
    if (op == OP_FROM_CASH_APP && strcmp(route->source.chain, "lightning"))
        return refuse(why, SDK_INVALID_INPUT, "Cash App pays over lightning, not %s", route->source.chain);
    if (op == OP_TO_CASH_APP && strcmp(route->destination.chain, "lightning"))
        return refuse(why, SDK_INVALID_INPUT, "Cash App is paid over lightning, not %s", route->destination.chain);
    if (!recipient_fits(to, route->destination.chain))
        return refuse(why, SDK_INVALID_INPUT, "recipient '%.*s' does not fit %s", (int)to.n, to.s, route->destination.chain);
    if (amount < route->min || amount > route->max)
        return refuse(why, SDK_INVALID_INPUT, "amount %s is outside %s..%s",
                      u128_text(amount, a), u128_text(route->min, lo), u128_text(route->max, hi));
    u128 out_amount = amount * cents(route->source.asset) * pow10_(route->destination.decimals)
                      / (cents(route->destination.asset) * pow10_(route->source.decimals));
    out_amount = out_amount * (10000 - route->fee_bps) / 10000;
    bridges = realloc(bridges, (nbridges + 1) * sizeof *bridges);
    bridges[nbridges++] = (Bridge){ route, amount, out_amount };
    char id[32];
    snprintf(id, sizeof id, "bridge-%zu", nbridges);
    put_str(out, id);
    put_be(out, out_amount, 16);
    return 0;
}

static void *bridge_call(void *ptr, RustBuffer request, int op) {
    Reader r = { request.data, request.len, 0, 0 };
    Writer out = { 0 };
    RustCallStatus status = { 0 };
    char why[200];
    int tag = 0;
    pthread_mutex_lock(&lock);
    int known = object_at(ptr, K_BRIDGING) != NULL;
    if (known) tag = bridge_answer(op, &r, &out, why);
    pthread_mutex_unlock(&lock);
    free(request.data);
    if (!known || r.bad) {
        set_unexpected(&status, known ? "malformed request" : "unknown object");
    } else if (tag) {
        set_sdk_error(&status, tag, why);
    }
    if (status.code) free(out.data);
    Future *f = future_new(known ? ptr : NULL, K_BRIDGING);
    future_finish(f, status.code ? no_value : writer_buffer(&out), 0, status);
    return f;
}

#define BRIDGE(name, op) \
    void *uniffi_bralatra_sdk_spark_fn_method_bridgingclient_##name(void *p, RustBuffer request) { return bridge_call(p, request, op); }
BRIDGE(create_bridge, OP_CREATE)
BRIDGE(bridge_from_cash_app, OP_FROM_CASH_APP)
BRIDGE(bridge_to_cash_app, OP_TO_CASH_APP)
BRIDGE(get_bridge_status, OP_STATUS)
BRIDGE(get_routes, OP_ROUTES)

/* Stand-in only: the SDK hands BridgingClient out; here tests get one directly. */
void *bralatra_stub_new_bridging_client(void) {
    return object_new(K_BRIDGING, 0);
}

#include "wallet.c"
