/*
 * Stand-in for the SDK's wallet (BralatraSdk, connect and init_logging): one wallet per storage
 * directory. Compiled as part of bralatra_sdk_spark.c, whose helpers it uses. The outside world
 * (the chain, fee estimates, funds received other ways, the Stable Balance holding) is read from
 * <storageDir>/world.txt, one fact a line ('#' starts a comment):
 *   balance <sats>                                  sats received other than by deposit
 *   fees <fastest> <halfHour> <hour> <economy> <minimum>   sat/vB
 *   deposit <txid> <vout> <amountSats> <confirmations>     to the static deposit address
 *   stable <baseUnits> <decimals>                   the Stable Balance token held
 * What the wallet does itself goes to <storageDir>/wallet.txt (issued, claimed, refused lines).
 * A deposit with 3 confirmations is claimed once: its fee is fastest * 200 vB, and it is claimed
 * if that is within the limit (Fixed sats, Rate * 200, or (halfHour + leeway) * 200; none: 1 sat/vB),
 * otherwise it stays unclaimed with the fee and rate it needed, until a claim by hand.
 */
#include <errno.h>
#include <sys/stat.h>
#include <time.h>

enum { CLAIM_VBYTES = 200, CONFIRMATIONS = 3, QUOTE_SECONDS = 900 };
enum { LIMIT_NONE, LIMIT_FIXED, LIMIT_RATE, LIMIT_RECOMMENDED };

typedef struct { char txid[80]; uint32_t vout; uint64_t amount; uint32_t conf; } Deposit;
typedef struct { uint64_t balance, fees[5]; int has_fees; Deposit *deps; size_t ndeps; u128 stable; unsigned stable_dec; } World;
typedef struct { char txid[80]; uint32_t vout; int claimed; uint64_t amount, fee, rate, limit; } Record;
typedef struct {
    char *dir, *mnemonic, *active_label;
    int mainnet, limit_kind;
    uint64_t limit, quotes;
    void *obj; /* the object of the current connection, not counted; a freed one is never reused */
} Wallet;

static pthread_mutex_t wallet_lock = PTHREAD_MUTEX_INITIALIZER;
static Wallet **wallets;
static size_t nwallets;
static void *const *logger_vtable;
static uint64_t logger_handle;

typedef void (*LogMethod)(uint64_t, RustBuffer, void *, RustCallStatus *);

void uniffi_bralatra_sdk_spark_fn_init_callback_vtable_logger(void *const *vtable) {
    __atomic_store_n(&logger_vtable, vtable, __ATOMIC_RELEASE);
}

void uniffi_bralatra_sdk_spark_fn_func_init_logging(uint64_t handle, RustCallStatus *status) {
    (void)status;
    void *const *vt = __atomic_load_n(&logger_vtable, __ATOMIC_ACQUIRE);
    uint64_t old = __atomic_exchange_n(&logger_handle, handle, __ATOMIC_ACQ_REL);
    if (old && vt) ((void (*)(uint64_t))vt[1])(old);
}

static void wlog(const char *level, const char *fmt, ...) {
    void *const *vt = __atomic_load_n(&logger_vtable, __ATOMIC_ACQUIRE);
    uint64_t h = __atomic_load_n(&logger_handle, __ATOMIC_ACQUIRE);
    if (!vt || !h) return;
    char line[300];
    va_list args;
    va_start(args, fmt);
    vsnprintf(line, sizeof line, fmt, args);
    va_end(args);
    Writer w = { 0 };
    put_str(&w, level);
    put_str(&w, line);
    RustCallStatus status = { 0 };
    ((LogMethod)vt[0])(h, writer_buffer(&w), NULL, &status);
    free(status.error_buf.data);
}

static uint64_t fnv(const char *s, uint64_t h) {
    for (h = h ? h : 14695981039346656037ULL; *s; s++) h = (h ^ (uint8_t)*s) * 1099511628211ULL;
    return h;
}

static FILE *wallet_file(const Wallet *w, const char *name, const char *mode) {
    char path[4096];
    snprintf(path, sizeof path, "%s/%s", w->dir, name);
    return fopen(path, mode);
}

static World world_read(const Wallet *w) {
    World world = { 0 };
    char line[512], word[16];
    Deposit d;
    unsigned long long a, b, c, e, f;
    FILE *in = wallet_file(w, "world.txt", "r");
    while (in && fgets(line, sizeof line, in)) {
        if (sscanf(line, "%15s", word) != 1 || word[0] == '#') continue;
        if (!strcmp(word, "balance") && sscanf(line, "%*s %llu", &a) == 1) world.balance = a;
        if (!strcmp(word, "fees") && sscanf(line, "%*s %llu %llu %llu %llu %llu", &a, &b, &c, &e, &f) == 5)
            world.has_fees = 1, world.fees[0] = a, world.fees[1] = b, world.fees[2] = c, world.fees[3] = e, world.fees[4] = f;
        if (!strcmp(word, "stable") && sscanf(line, "%*s %llu %llu", &a, &b) == 2) world.stable = a, world.stable_dec = (unsigned)b;
        if (!strcmp(word, "deposit") && sscanf(line, "%*s %79s %u %llu %u", d.txid, &d.vout, &a, &d.conf) == 4) {
            d.amount = a;
            world.deps = realloc(world.deps, (world.ndeps + 1) * sizeof d);
            world.deps[world.ndeps++] = d;
        }
    }
    if (in) fclose(in);
    return world;
}

/* The wallet's last record of a deposit (claimed, or refused with what it needed), if any. */
static int record_find(const Wallet *w, const char *txid, uint32_t vout, Record *out) {
    char line[512], kind[16];
    Record r;
    unsigned long long a, b, c;
    int found = 0;
    FILE *in = wallet_file(w, "wallet.txt", "r");
    while (in && fgets(line, sizeof line, in)) {
        memset(&r, 0, sizeof r);
        if (sscanf(line, "%15s %79s %u %llu %llu %llu", kind, r.txid, &r.vout, &a, &b, &c) != 6) continue;
        if (strcmp(r.txid, txid) || r.vout != vout) continue;
        r.claimed = !strcmp(kind, "claimed");
        if (r.claimed) r.amount = a, r.fee = b;
        else r.fee = a, r.rate = b, r.limit = c;
        *out = r;
        found = 1;
    }
    if (in) fclose(in);
    return found;
}

static uint64_t limit_sats(int kind, uint64_t value, const World *world) {
    switch (kind) {
    case LIMIT_FIXED: return value;
    case LIMIT_RATE: return value * CLAIM_VBYTES;
    case LIMIT_RECOMMENDED: return (world->fees[1] + value) * CLAIM_VBYTES;
    default: return CLAIM_VBYTES;
    }
}

/* Claims the deposit if its fee is within limit; otherwise records what it needed. */
static int try_claim(const Wallet *w, const Deposit *d, const World *world, uint64_t limit) {
    uint64_t rate = world->fees[0], fee = rate * CLAIM_VBYTES;
    int ok = fee <= limit && fee <= d->amount;
    FILE *out = wallet_file(w, "wallet.txt", "a");
    if (out) {
        if (ok) fprintf(out, "claimed %s %u %llu %llu 0\n", d->txid, d->vout, (unsigned long long)d->amount, (unsigned long long)fee);
        else fprintf(out, "refused %s %u %llu %llu %llu\n", d->txid, d->vout, (unsigned long long)fee, (unsigned long long)rate, (unsigned long long)limit);
        fclose(out);
    }
    if (ok) wlog("info", "claimed deposit %s:%u, %llu sats for a fee of %llu", d->txid, d->vout, (unsigned long long)d->amount, (unsigned long long)fee);
    else wlog("warn", "deposit %s:%u needs %llu sats at %llu sat/vB, over the limit of %llu", d->txid, d->vout,
              (unsigned long long)fee, (unsigned long long)rate, (unsigned long long)limit);
    return ok;
}

/* Reads the world and claims each newly confirmed deposit once, as the wallet does in the background. */
static World wallet_sync(const Wallet *w) {
    World world = world_read(w);
    Record r;
    for (size_t i = 0; i < world.ndeps && world.has_fees; i++)
        if (world.deps[i].conf >= CONFIRMATIONS && !record_find(w, world.deps[i].txid, world.deps[i].vout, &r))
            try_claim(w, &world.deps[i], &world, limit_sats(w->limit_kind, w->limit, &world));
    return world;
}

static const char bech32[] = "qpzry9x8gf2tvdw0s3jn54khce6mua7l";

static void wallet_address(const Wallet *w, char out[64]) {
    uint64_t h = fnv(w->mnemonic, 0);
    int n = sprintf(out, "%s", w->mainnet ? "bc1q" : "bcrt1q");
    for (int i = 0; i < 38; i++, h = h * 6364136223846793005ULL + 1442695040888963407ULL) out[n++] = bech32[h >> 59];
    out[n] = 0;
}

static const Deposit *deposit_find(const World *world, Str txid, uint32_t vout) {
    for (size_t i = 0; i < world->ndeps; i++)
        if (str_is(txid, world->deps[i].txid) && world->deps[i].vout == vout) return &world->deps[i];
    return NULL;
}

/* The chains a stablecoin can be sent from to land in this wallet as USDB. */
#define USDB_TOKEN "btkn1usdbstandin"
typedef struct { const char *chain, *chain_id, *asset, *contract; uint32_t fee_bps; } RecvRoute;
static const RecvRoute recv_routes[] = {
    { "ethereum", "1", "USDC", "0xA0b86991c6218b36c1d19D4a2e9Eb0cE3606eB48", 30 },
    { "base", "8453", "USDC", "0x833589fCD6eDb6E08f4c7C32D4f71b54bdA02913", 20 },
    { "arbitrum", "42161", "USDC", "0xaf88d065e77c8cC2239327C5EDb3A432268e5831", 20 },
    { "ethereum", "1", "USDT", "0xdAC17F958D2ee523a2206206994597C13D831ec7", 30 },
    { "polygon", "137", "USDT", "0xc2132D05D31c914a87a9687Ff1a2bd5fB7d56aD7", 25 },
};
enum { NRECV = sizeof recv_routes / sizeof recv_routes[0], RECV_DECIMALS = 6 };
static const u128 recv_min = 1000000, recv_max = 100000000000ULL;

enum { M_BALANCE, M_STABLE, M_DEPOSITS, M_CLAIM, M_FEES, M_ADDRESS, M_ROUTES, M_RECEIVE, M_DISCONNECT };

/* Writes the answer to out (or *word for a number), or returns the SdkError variant and its reason. */
static int wallet_answer(Wallet *w, void *ptr, int m, Reader *a, Reader *b, uint32_t vout, Writer *out, uint64_t *word, char *why) {
    if (w->obj != ptr) return refuse(why, SDK_GENERIC, "the wallet in %s is disconnected", w->dir);
    World world = wallet_sync(w);
    Record rec;
    char addr[64], text[200];
    int rc = 0;
    if (m == M_BALANCE) {
        *word = world.balance;
        for (size_t i = 0; i < world.ndeps; i++)
            if (record_find(w, world.deps[i].txid, world.deps[i].vout, &rec) && rec.claimed) *word += rec.amount - rec.fee;
    } else if (m == M_STABLE) {
        put_be(out, w->active_label ? 1 : 2, 4);
        if (w->active_label) put_str(out, w->active_label);
        put_be(out, world.stable, 16);
        put_be(out, world.stable_dec, 1);
    } else if (m == M_DEPOSITS) {
        Writer items = { 0 };
        uint32_t n = 0;
        for (size_t i = 0; i < world.ndeps; i++) {
            const Deposit *d = &world.deps[i];
            int known = record_find(w, d->txid, d->vout, &rec);
            if (known && rec.claimed) continue;
            n++;
            put_str(&items, d->txid);
            put_be(&items, d->vout, 4);
            put_be(&items, d->amount, 8);
            put_be(&items, d->conf, 4);
            put_be(&items, known, 1);
            if (!known) continue;
            snprintf(text, sizeof text, "claim needs %llu sats at %llu sat/vB, over the limit of %llu sats",
                     (unsigned long long)rec.fee, (unsigned long long)rec.rate, (unsigned long long)rec.limit);
            put_str(&items, text);
            put_be(&items, rec.fee, 8);
            put_be(&items, rec.rate, 8);
        }
        put_be(out, n, 4);
        put(out, items.data, items.len);
        free(items.data);
    } else if (m == M_CLAIM) {
        Str txid = { (const char *)a->p, (uint32_t)a->len };
        const Deposit *d = a->bad ? NULL : deposit_find(&world, txid, vout);
        int known = d && record_find(w, d->txid, d->vout, &rec);
        uint64_t limit = limit_sats(w->limit_kind, w->limit, &world), fee = world.fees[0] * CLAIM_VBYTES;
        if (get_be(b, 1)) {
            int kind = (int)get_be(b, 4);
            uint64_t value = (uint64_t)get_be(b, 8);
            limit = limit_sats(kind, value, &world);
            if (d && get_be(b, 1)) {
                uint64_t share = d->amount * (uint64_t)get_be(b, 4) / 1000000;
                if (share < limit) limit = share;
            }
        }
        if (a->bad || b->bad) rc = refuse(why, SDK_INVALID_INPUT, "malformed request");
        else if (!d) rc = refuse(why, SDK_GENERIC, "no deposit %.*s:%u to this wallet", (int)txid.n, txid.s, vout);
        else if (known && rec.claimed) rc = refuse(why, SDK_INVALID_INPUT, "deposit %s:%u is already claimed", d->txid, vout);
        else if (!world.has_fees) rc = refuse(why, SDK_GENERIC, "no fee estimates available");
        else if (d->conf < CONFIRMATIONS) {
            put_be(out, 3, 4);
            put_be(out, 2, 4);
        } else if (try_claim(w, d, &world, limit)) {
            put_be(out, 1, 4);
        } else {
            put_be(out, 3, 4);
            put_be(out, 1, 4);
            put_be(out, fee, 8);
            put_be(out, limit, 8);
        }
    } else if (m == M_FEES) {
        if (!world.has_fees) rc = refuse(why, SDK_GENERIC, "no fee estimates available");
        for (int i = 0; i < 5 && !rc; i++) put_be(out, world.fees[i], 8);
    } else if (m == M_ADDRESS) {
        char line[64];
        unsigned long long issued = 0;
        FILE *in = wallet_file(w, "wallet.txt", "r");
        while (in && fgets(line, sizeof line, in) && sscanf(line, "issued %llu", &issued) != 1) {}
        if (in) fclose(in);
        wallet_address(w, addr);
        put_str(out, addr);
        put_be(out, issued, 8);
        put_be(out, world.ndeps > 0, 1);
    } else if (m == M_ROUTES) {
        int tag = (int)get_be(a, 4);
        Str contract = { NULL, 0 };
        if (tag == 2 && get_be(a, 1)) contract = get_str(a);
        int all = !contract.s || str_is(contract, USDB_TOKEN);
        if (a->bad || tag != 2) rc = refuse(why, SDK_INVALID_INPUT, "only receive routes are served");
        put_be(out, all ? NRECV : 0, 4);
        for (int i = 0; i < NRECV && all && !rc; i++) {
            const RecvRoute *r = &recv_routes[i];
            put_be(out, ORCHESTRA, 4);
            put_str(out, r->chain);
            put_opt_str(out, r->chain_id);
            put_str(out, r->asset);
            put_opt_str(out, r->contract);
            put_be(out, RECV_DECIMALS, 1);
            put_be(out, 0, 1);
            put_be(out, 1, 4);
            put_be(out, 2, 4);
            put_str(out, USDB_TOKEN);
            put_be(out, 1, 1);
            put_opt_num(out, recv_min, 16);
            put_opt_num(out, recv_max, 16);
            put_opt_num(out, recv_min / 10000, 8);
            put_opt_num(out, recv_max / 10000, 8);
            put_be(out, 0, 4);
        }
    } else if (m == M_RECEIVE) {
        int provider = (int)get_be(a, 4);
        Str chain = get_str(a);
        if (get_be(a, 1)) get_str(a);
        Str asset = get_str(a);
        u128 amount = get_be(b, 16);
        const RecvRoute *r = NULL;
        for (int i = 0; i < NRECV && !a->bad; i++)
            if (provider == ORCHESTRA && str_is(chain, recv_routes[i].chain) && str_is(asset, recv_routes[i].asset)) r = &recv_routes[i];
        char x[40], lo[40], hi[40];
        if (a->bad || b->bad) rc = refuse(why, SDK_INVALID_INPUT, "malformed request");
        else if (!r) rc = refuse(why, SDK_INVALID_INPUT, "no receive route for %.*s on %.*s", (int)asset.n, asset.s, (int)chain.n, chain.s);
        else if (amount < recv_min || amount > recv_max)
            rc = refuse(why, SDK_INVALID_INPUT, "amount %s is outside %s..%s", u128_text(amount, x), u128_text(recv_min, lo), u128_text(recv_max, hi));
        else {
            u128 fee = (amount * r->fee_bps + 9999) / 10000;
            uint64_t h = fnv(w->mnemonic, 0);
            snprintf(text, sizeof text, "q%08llx-%llu", (unsigned long long)(h & 0xffffffff), (unsigned long long)++w->quotes);
            h = fnv(text, h);
            int n = sprintf(addr, "0x");
            for (int i = 0; i < 40; i++, h = h * 6364136223846793005ULL + 1442695040888963407ULL) n += sprintf(addr + n, "%x", (unsigned)(h >> 60));
            put_str(out, text);
            put_str(out, addr);
            put_be(out, amount, 16);
            put_be(out, amount - fee, 16);
            put_str(out, "USDB");
            put_opt_str(out, USDB_TOKEN);
            put_be(out, fee, 16);
            put_opt_str(out, r->asset);
            put_opt_num(out, RECV_DECIMALS, 4);
            put_be(out, (uint64_t)time(NULL) + QUOTE_SECONDS, 8);
            wlog("info", "receive quote %s: %s %s on %s to %s", text, u128_text(amount, x), r->asset, r->chain, addr);
        }
    } else if (m == M_DISCONNECT) {
        w->obj = NULL;
        wlog("info", "wallet in %s disconnected", w->dir);
    }
    free(world.deps);
    return rc;
}

/* Answers a method call at once: the future holds the call's reference until it is finished. */
static void *wallet_call(void *ptr, int m, RustBuffer a, RustBuffer b, uint32_t vout) {
    Reader ra = { a.data, a.len, 0, 0 }, rb = { b.data, b.len, 0, 0 };
    Writer out = { 0 };
    RustCallStatus status = { 0 };
    uint64_t word = 0;
    char why[200];
    int tag = 0;
    pthread_mutex_lock(&wallet_lock);
    pthread_mutex_lock(&lock);
    Object *obj = object_at(ptr, K_WALLET);
    Wallet *w = obj ? wallets[obj->handle] : NULL;
    pthread_mutex_unlock(&lock);
    if (w) tag = wallet_answer(w, ptr, m, &ra, &rb, vout, &out, &word, why);
    else set_unexpected(&status, "unknown object");
    pthread_mutex_unlock(&wallet_lock);
    free(a.data);
    free(b.data);
    if (tag) set_sdk_error(&status, tag, why);
    if (status.code || m == M_BALANCE) free(out.data);
    Future *f = future_new(w ? ptr : NULL, K_WALLET);
    future_finish(f, status.code || m == M_BALANCE ? no_value : writer_buffer(&out), word, status);
    return f;
}

OBJECT(bralatrasdk, K_WALLET)

#define WALLET0(name, m) \
    void *uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_##name(void *p) { return wallet_call(p, m, no_value, no_value, 0); }
#define WALLET1(name, m) \
    void *uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_##name(void *p, RustBuffer a) { return wallet_call(p, m, a, no_value, 0); }
#define WALLET2(name, m) \
    void *uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_##name(void *p, RustBuffer a, RustBuffer b) { return wallet_call(p, m, a, b, 0); }
WALLET0(get_balance, M_BALANCE)
WALLET0(get_stable_balance, M_STABLE)
WALLET0(list_unclaimed_deposits, M_DEPOSITS)
WALLET0(get_recommended_fees, M_FEES)
WALLET0(get_static_deposit_address, M_ADDRESS)
WALLET1(fetch_cross_chain_routes, M_ROUTES)
WALLET2(fetch_cross_chain_receive_quote, M_RECEIVE)
WALLET0(disconnect, M_DISCONNECT)

void *uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_claim_deposit(void *p, RustBuffer txid, uint32_t vout, RustBuffer max_fee) {
    return wallet_call(p, M_CLAIM, txid, max_fee, vout);
}

/* Opens the wallet of a storage directory: the one already connected there, or a new connection. */
void *uniffi_bralatra_sdk_spark_fn_func_connect(RustBuffer config, RustBuffer seed, RustBuffer dir_buf) {
    Reader c = { config.data, config.len, 0, 0 }, s = { seed.data, seed.len, 0, 0 };
    RustCallStatus status = { 0 };
    char *dir = strndup((const char *)dir_buf.data, dir_buf.len), why[200];
    int mainnet = get_be(&c, 4) == 1, kind = LIMIT_NONE, tag = 0;
    uint64_t limit = 0;
    char *label = NULL;
    if (get_be(&c, 1)) kind = (int)get_be(&c, 4), limit = (uint64_t)get_be(&c, 8);
    if (get_be(&c, 1)) {
        for (uint32_t i = 0, n = (uint32_t)get_be(&c, 4); i < n && !c.bad; i++) get_str(&c), get_str(&c);
        if (get_be(&c, 1)) {
            Str l = get_str(&c);
            label = strndup(l.s, l.n);
        }
    }
    Str mnemonic = get_str(&s);
    void *obj = NULL;
    pthread_mutex_lock(&wallet_lock);
    Wallet *w = NULL;
    size_t at = 0;
    while (at < nwallets && strcmp(wallets[at]->dir, dir)) at++;
    if (at < nwallets) w = wallets[at];
    if (w && w->obj) {
        pthread_mutex_lock(&lock);
        Object *o = object_at(w->obj, K_WALLET);
        if (o) o->refs++, obj = w->obj;
        pthread_mutex_unlock(&lock);
    }
    if (c.bad || s.bad) {
        tag = refuse(why, SDK_INVALID_INPUT, "malformed config or seed");
    } else if (!obj && mkdir(dir, 0700) && errno != EEXIST) {
        tag = refuse(why, SDK_GENERIC, "cannot use storage directory %s: %s", dir, strerror(errno));
    } else if (!obj) {
        if (!w) {
            wallets = realloc(wallets, (nwallets + 1) * sizeof *wallets);
            w = wallets[nwallets++] = calloc(1, sizeof *w);
            w->dir = strdup(dir);
        }
        free(w->mnemonic);
        free(w->active_label);
        w->mnemonic = strndup(mnemonic.s, mnemonic.n);
        w->active_label = label, label = NULL;
        w->mainnet = mainnet, w->limit_kind = kind, w->limit = limit;
        FILE *f = wallet_file(w, "wallet.txt", "r");
        if (f) fclose(f);
        else if ((f = wallet_file(w, "wallet.txt", "w"))) fprintf(f, "issued %llu\n", (unsigned long long)time(NULL)), fclose(f);
        obj = w->obj = object_new(K_WALLET, at);
        char addr[64];
        wallet_address(w, addr);
        wlog("info", "wallet connected in %s on %s, deposit address %s", dir, mainnet ? "mainnet" : "regtest", addr);
    }
    pthread_mutex_unlock(&wallet_lock);
    if (tag) set_sdk_error(&status, tag, why);
    free(label);
    free(dir);
    free(config.data);
    free(seed.data);
    free(dir_buf.data);
    Future *f = future_new(NULL, K_WALLET);
    future_finish(f, no_value, (uint64_t)(uintptr_t)obj, status);
    return f;
}
