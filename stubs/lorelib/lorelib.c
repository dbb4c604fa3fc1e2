/* Stand-in for the native lorelib engine, which cannot be had here (see README). It exports
 * every entry point that src/LoreVcs/Interop/Native.cs binds, reads its args, sends the events of
 * its operation through the callback, then COMPLETE and END.
 * It holds in memory only what a later call reads back (branches, logins, metadata, locks, layers,
 * links, dependencies, storage items, revision trees, notifications) and echoes everything else. */
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <pthread.h>

enum { K_UINT, K_INT, K_FLOAT, K_PTR, K_STR, K_BIN, K_FIXED, K_ARR, K_STRUCT, K_META };
typedef struct Desc Desc;
typedef struct { const char* name; int kind; size_t offset, size; const Desc* desc; } Field;
struct Desc { const char* name; size_t size; const Field* fields; int count; int elem_kind; const Desc* elem; };
typedef struct { const char* name; uint32_t value; const Desc* payload; } TagInfo;
#include "lore_types.h"

#define EXPORT __attribute__((visibility("default")))
/* The event record: its tag (LoreEventTag), then the payload of that tag at offset 8, in a record as
 * large as the bindings' _LoreEvent union. */
typedef struct { uint32_t tag; uint8_t payload[LORE_EVENT_SIZE - 8] __attribute__((aligned(8))); } LoreEvent;
typedef struct { uint64_t user_context; void (*func)(LoreEvent* event, uint64_t user_context); } LoreCallbackConfig;

/* ---------- the call being built: its events and the memory they own ---------- */
typedef struct Op Op;
typedef struct {
    const Op* op;
    const LoreGlobalArgs* globals;
    const void* args;
    LoreEvent** events; int n_events, cap_events;
    void** owned; int n_owned, cap_owned;
    int status;
    char error[256];
} Ctx;
struct Op { const char* name; const Desc* args; const char* required; const char* list; const char* script; int (*handler)(Ctx*); };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uint32_t log_level;

static void* own(Ctx* c, size_t size) {
    if (c->n_owned == c->cap_owned) { c->cap_owned = c->cap_owned ? c->cap_owned * 2 : 16; c->owned = realloc(c->owned, c->cap_owned * sizeof(void*)); }
    return c->owned[c->n_owned++] = calloc(1, size ? size : 1);
}
static LoreString str(Ctx* c, const char* s, size_t len) {
    char* p = own(c, len + 1);
    if (len) memcpy(p, s, len);
    return (LoreString){ p, len };
}
static LoreString cstr(Ctx* c, const char* s) { return str(c, s, strlen(s)); }
static LoreString sdup(Ctx* c, LoreString s) { return str(c, s.ptr, s.ptr ? s.len : 0); }
static int eq(LoreString a, LoreString b) { return a.len == b.len && (!a.len || !memcmp(a.ptr, b.ptr, a.len)); }
static int eqs(LoreString a, const char* s) { return eq(a, (LoreString){ s, strlen(s) }); }
/* A heap copy that outlives the call, for what the stand-in holds. */
static char* keep(LoreString s) { char* p = calloc(1, s.len + 1); if (s.len) memcpy(p, s.ptr, s.len); return p; }
static LoreString view(const char* s) { return (LoreString){ s, s ? strlen(s) : 0 }; }

/* The stand-in's own deterministic digest (FNV-1a, stretched) of a name or path. */
static void digest(const void* data, size_t len, uint8_t* out, size_t out_len) {
    uint64_t h = 1469598103934665603ULL;
    for (size_t i = 0; i < len; i++) h = (h ^ ((const uint8_t*)data)[i]) * 1099511628211ULL;
    for (size_t i = 0; i < out_len; i++) { if (i % 8 == 0) h = (h ^ (i + 1)) * 1099511628211ULL; out[i] = (uint8_t)(h >> (8 * (i % 8))); }
}
static LoreHash hash_of(LoreString s) { LoreHash h; digest(s.ptr, s.len, h.data, 32); return h; }
static LoreContext id_of(LoreString s) { LoreContext h; digest(s.ptr, s.len, h.data, 16); return h; }
static uint64_t now(void) { return (uint64_t)time(NULL); }

static const TagInfo* tag_info(const char* name) {
    for (size_t i = 0; i < sizeof(TAGS) / sizeof(TAGS[0]); i++) if (!strcmp(TAGS[i].name, name)) return &TAGS[i];
    fprintf(stderr, "lorelib stand-in: unknown event %s\n", name);
    abort();
}
/* Appends an event of that tag and returns its zeroed payload (at offset 8). */
static void* event(Ctx* c, const char* tag) {
    LoreEvent* e = calloc(1, sizeof(LoreEvent));
    e->tag = tag_info(tag)->value;
    if (c->n_events == c->cap_events) { c->cap_events = c->cap_events ? c->cap_events * 2 : 16; c->events = realloc(c->events, c->cap_events * sizeof(void*)); }
    c->events[c->n_events++] = e;
    return e->payload;
}

/* ---------- filling an event from the args ---------- */
static const Field* field(const Desc* d, const char* name) {
    for (int i = 0; d && d->fields && i < d->count; i++) if (!strcmp(d->fields[i].name, name)) return &d->fields[i];
    return NULL;
}
#define AT(base, f) ((uint8_t*)(base) + (f)->offset)

static void copy_value(Ctx* c, void* dst, const void* src, int kind, size_t size, const Desc* d);
static void copy_struct(Ctx* c, void* dst, const void* src, const Desc* d) {
    for (int i = 0; i < d->count; i++) copy_value(c, AT(dst, &d->fields[i]), AT(src, &d->fields[i]), d->fields[i].kind, d->fields[i].size, d->fields[i].desc);
}
static void copy_value(Ctx* c, void* dst, const void* src, int kind, size_t size, const Desc* d) {
    if (kind == K_STR || kind == K_BIN) { *(LoreString*)dst = sdup(c, *(const LoreString*)src); return; }
    if (kind == K_STRUCT) { copy_struct(c, dst, src, d); return; }
    if (kind == K_ARR) {
        const LoreStringArray* s = src; LoreStringArray* t = dst;
        uint8_t* items = own(c, d->size * s->count);
        for (size_t i = 0; i < s->count; i++) copy_value(c, items + i * d->size, (uint8_t*)s->ptr + i * d->size, d->elem_kind, d->size, d->elem);
        t->ptr = (void*)items; t->count = s->count;
        return;
    }
    memcpy(dst, src, size);
}
static int named_time(const char* n) {
    return !strcmp(n, "created") || !strcmp(n, "expires") || !strcmp(n, "date") || strstr(n, "time") || strstr(n, "_at") || !strcmp(n, "last_access");
}
static size_t list_count(Ctx* c) {
    const Field* f = c->op->list ? field(c->op->args, c->op->list) : NULL;
    return f ? ((const LoreStringArray*)AT(c->args, f))->count : 1;
}
/* The element of the op's list that item i names, and its layout. */
static const void* list_item(Ctx* c, long item, const Desc** d) {
    const Field* f = c->op->list && item >= 0 ? field(c->op->args, c->op->list) : NULL;
    if (!f || (size_t)item >= ((const LoreStringArray*)AT(c->args, f))->count) return NULL;
    *d = f->desc;
    return (uint8_t*)((const LoreStringArray*)AT(c->args, f))->ptr + item * f->desc->size;
}
/* An args string array named as the plural of name, read at item. */
static const LoreString* plural(Ctx* c, const char* name, long item) {
    char buf[96];
    const char* forms[] = { "%ss", "%ses", NULL };
    for (int k = 0; forms[k] && item >= 0; k++) {
        snprintf(buf, sizeof buf, forms[k], name);
        const Field* f = field(c->op->args, buf);
        if (f && f->kind == K_ARR && f->desc->elem_kind == K_STR && (size_t)item < ((const LoreStringArray*)AT(c->args, f))->count)
            return &((const LoreStringArray*)AT(c->args, f))->ptr[item];
    }
    return NULL;
}
static LoreString related_name(const Desc* d, const void* p) {
    for (int i = 0; i < d->count; i++) if (d->fields[i].kind == K_STR && ((const LoreString*)AT(p, &d->fields[i]))->len) return *(const LoreString*)AT(p, &d->fields[i]);
    return (LoreString){ "", 0 };
}
static LoreString input_name(Ctx* c, long item) {
    const Desc* d; const void* e = list_item(c, item, &d);
    if (e && d->elem_kind == K_STR && ((const LoreString*)e)->len) return *(const LoreString*)e;
    if (e && d->elem_kind == K_STRUCT && related_name(d->elem, e).len) return related_name(d->elem, e);
    return related_name(c->op->args, c->args);
}
static void fill(Ctx* c, const Desc* d, void* p, long item, LoreString name) {
    const Desc* ed = NULL; const void* elem = list_item(c, item, &ed);
    for (int i = 0; i < d->count; i++) {
        const Field* f = &d->fields[i]; const Field* a;
        void* dst = AT(p, f);
        if (elem && ed->elem_kind == K_STRUCT && (a = field(ed->elem, f->name)) && a->kind == f->kind && a->size == f->size)
            copy_value(c, dst, AT(elem, a), f->kind, f->size, f->desc);
        else if ((a = field(c->op->args, f->name)) && a->kind == f->kind && a->size == f->size)
            copy_value(c, dst, AT(c->args, a), f->kind, f->size, f->desc);
        else if (f->kind == K_STR && plural(c, f->name, item))
            *(LoreString*)dst = sdup(c, *plural(c, f->name, item));
        else if (f->kind == K_STR && elem && ed->elem_kind == K_STR && !strcmp(f->name, "path"))
            *(LoreString*)dst = sdup(c, *(const LoreString*)elem);
        else if (f->kind == K_FIXED && (a = field(c->op->args, f->name)) && a->kind == K_STR)
            digest(((const LoreString*)AT(c->args, a))->ptr, ((const LoreString*)AT(c->args, a))->len, dst, f->size);
        else if (f->kind == K_STRUCT)
            fill(c, f->desc, dst, item, name);
        else if (f->kind == K_STR && (!strcmp(f->name, "name") || !strcmp(f->name, "branch_name")))
            *(LoreString*)dst = sdup(c, name);
        else if ((f->kind == K_UINT || f->kind == K_INT) && named_time(f->name))
            memcpy(dst, &(uint64_t){ now() }, f->size < 8 ? f->size : 8);
        else if ((f->kind == K_UINT || f->kind == K_INT) && (strstr(f->name, "count") || !strcmp(f->name, "total")) && f->size >= 4)
            memcpy(dst, &(uint64_t){ list_count(c) }, f->size < 8 ? f->size : 8);
    }
    LoreString own_name = related_name(d, p);
    if (own_name.len) name = own_name;
    for (int i = 0; i < d->count; i++)
        if (d->fields[i].kind == K_FIXED && !field(c->op->args, d->fields[i].name) && !(elem && ed->elem_kind == K_STRUCT && field(ed->elem, d->fields[i].name))) digest(name.ptr, name.len, AT(p, &d->fields[i]), d->fields[i].size);
}
/* Appends an event of that tag filled from the args (item >= 0: from that item of the op's list). */
static void* echo(Ctx* c, const char* tag, long item) {
    void* p = event(c, tag);
    fill(c, tag_info(tag)->payload, p, item, input_name(c, item));
    return p;
}
/* Runs a script: event names, a trailing * sends one per item of the op's list. */
static void script(Ctx* c, const char* s) {
    char name[96];
    while (s && *s) {
        while (*s == ' ') s++;
        size_t n = strcspn(s, " ");
        if (!n) break;
        snprintf(name, sizeof name, "%.*s", (int)n, s);
        s += n;
        if (name[n - 1] == '*') { name[n - 1] = 0; for (size_t i = 0; i < list_count(c); i++) echo(c, name, (long)i); }
        else echo(c, name, -1);
    }
}
static int fail(Ctx* c, int status, const char* fmt, const char* what) {
    snprintf(c->error, sizeof c->error, fmt, what);
    return c->status = status;
}
static int fail_s(Ctx* c, int status, const char* fmt, LoreString what) {
    char buf[200]; snprintf(buf, sizeof buf, "%.*s", (int)(what.len > 190 ? 190 : what.len), what.ptr ? what.ptr : "");
    return fail(c, status, fmt, buf);
}
#define ARGS(T) const T* a = (const T*)c->args

/* ---------- delivery ---------- */
typedef struct { Ctx c; LoreCallbackConfig cb; } Job;
static void deliver(Job* j) {
    for (int i = 0; i < j->c.n_events; i++) { j->cb.func(j->c.events[i], j->cb.user_context); free(j->c.events[i]); }
    for (int i = 0; i < j->c.n_owned; i++) free(j->c.owned[i]);
    free(j->c.events); free(j->c.owned); free(j);
}
static void* deliver_thread(void* j) { deliver(j); return NULL; }

static int required_empty(Ctx* c, const Field* f) {
    const uint8_t* p = AT(c->args, f);
    if (f->kind == K_STR || f->kind == K_ARR) return ((const LoreStringArray*)p)->count == 0;
    for (size_t i = 0; i < f->size; i++) if (p[i]) return 0;
    return 1;
}
static int run(const Op* op, const LoreGlobalArgs* g, const void* args, LoreCallbackConfig cb, int async) {
    Job* j = calloc(1, sizeof(Job));
    Ctx* c = &j->c;
    c->op = op; c->globals = g; c->args = args; j->cb = cb;
    pthread_mutex_lock(&lock);
    if (log_level && log_level <= 3) {
        _LoreLogEventData* l = event(c, "LOG");
        l->level = 3; l->timestamp = now(); l->location = cstr(c, op->name);
        char msg[128]; snprintf(msg, sizeof msg, "running %s", op->name); l->message = cstr(c, msg);
    }
    char req[128]; snprintf(req, sizeof req, "%s", op->required ? op->required : "");
    for (char* r = strtok(req, " "); r && !c->status; r = strtok(NULL, " "))
        if (required_empty(c, field(op->args, r))) fail(c, 1, "%s is empty", r);
    if (!c->status) { if (op->handler) op->handler(c); else script(c, op->script); }
    if (c->status) { _LoreErrorEventData* e = event(c, "ERROR"); e->error_type = c->status; e->error_inner = cstr(c, c->error); }
    ((_LoreCompleteEventData*)event(c, "COMPLETE"))->status = c->status;
    event(c, "END");
    pthread_mutex_unlock(&lock);
    int status = c->status;
    if (!async) { deliver(j); return status; }
    pthread_t t;
    pthread_create(&t, NULL, deliver_thread, j);
    pthread_detach(t);
    return status;
}

/* ---------- what it holds ---------- */
static int notifications;

typedef struct { char* name; char* category; LoreContext id; uint64_t created; uint8_t archived, protected; } Branch;
static Branch* branches; static int n_branches; static int current_branch = -1;

static Branch* find_branch(LoreString name) {
    for (int i = 0; i < n_branches; i++) if (eqs(name, branches[i].name)) return &branches[i];
    return NULL;
}
static Branch* held_branch(Ctx* c, LoreString name) {
    Branch* b = find_branch(name);
    if (!b) fail_s(c, 2, "branch %s not found", name);
    return b;
}

static int h_branch_create(Ctx* c) {
    ARGS(LoreBranchCreateArgs);
    if (find_branch(a->branch)) return fail_s(c, 1, "branch %s exists already", a->branch);
    branches = realloc(branches, (n_branches + 1) * sizeof(Branch));
    Branch* b = &branches[n_branches++];
    memset(b, 0, sizeof *b);
    b->name = keep(a->branch); b->category = keep(a->category); b->created = now();
    b->id = a->id.len ? id_of(a->id) : id_of(a->branch);
    echo(c, "BRANCH_CREATE", -1);
    if (notifications) memcpy(((_LoreNotificationBranchCreatedEventData*)event(c, "NOTIFICATION_BRANCH_CREATED"))->branch.data, b->id.data, 16);
    return 0;
}
static void branch_entry(Ctx* c, Branch* b, LoreBranchId* id, LoreString* name, LoreString* category, LoreHash* latest, LoreString* creator, uint64_t* created) {
    memcpy(id->data, b->id.data, 16);
    *name = cstr(c, b->name); *category = cstr(c, b->category);
    *latest = hash_of(view(b->name));
    *creator = sdup(c, c->globals->identity); *created = b->created;
}
static int h_branch_list(Ctx* c) {
    ARGS(LoreBranchListArgs);
    uint64_t count = 0;
    event(c, "BRANCH_LIST_BEGIN");
    for (int i = 0; i < n_branches; i++) {
        Branch* b = &branches[i];
        if (b->archived && !a->archived) continue;
        _LoreBranchListEntryEventData* e = event(c, "BRANCH_LIST_ENTRY");
        branch_entry(c, b, &e->id, &e->name, &e->category, &e->latest, &e->creator, &e->created);
        e->is_current = i == current_branch; e->archived = b->archived;
        count++;
    }
    ((_LoreBranchListEndEventData*)event(c, "BRANCH_LIST_END"))->count = count;
    return 0;
}
static int h_branch_info(Ctx* c) {
    ARGS(LoreBranchInfoArgs);
    Branch* b = held_branch(c, a->branch);
    if (!b) return c->status;
    _LoreBranchInfoEventData* e = event(c, "BRANCH_INFO");
    branch_entry(c, b, &e->id, &e->name, &e->category, &e->latest, &e->creator, &e->created);
    e->latest_remote = e->latest; e->branch_point = e->latest; e->archived = b->archived;
    return 0;
}

static void* last(Ctx* c, const char* tag) {
    uint32_t v = tag_info(tag)->value;
    for (int i = c->n_events - 1; i >= 0; i--) if (c->events[i]->tag == v) return c->events[i]->payload;
    return NULL;
}
static LoreStringArray str_array(Ctx* c, char** items, int n) {
    LoreString* p = own(c, n * sizeof(LoreString));
    for (int i = 0; i < n; i++) p[i] = cstr(c, items[i]);
    return (LoreStringArray){ p, (size_t)n };
}
static void grow(void** array, int n, size_t size) { *array = realloc(*array, (n + 1) * size); memset((uint8_t*)*array + n * size, 0, size); }

static int h_branch_archive(Ctx* c) {
    ARGS(LoreBranchArchiveArgs);
    Branch* b = held_branch(c, a->branch);
    if (!b) return c->status;
    b->archived = 1;
    echo(c, "BRANCH_ARCHIVE", -1);
    if (notifications) memcpy(((_LoreNotificationBranchDeletedEventData*)event(c, "NOTIFICATION_BRANCH_DELETED"))->branch.data, b->id.data, 16);
    return 0;
}
static int h_branch_protect(Ctx* c) {
    ARGS(LoreBranchProtectArgs);
    Branch* b = held_branch(c, a->branch);
    if (!b) return c->status;
    b->protected = !strcmp(c->op->name, "branch_protect");
    echo(c, b->protected ? "BRANCH_PROTECT" : "BRANCH_UNPROTECT", -1);
    return 0;
}
static int h_branch_reset(Ctx* c) {
    ARGS(LoreBranchResetArgs);
    Branch* b = held_branch(c, a->branch);
    if (!b) return c->status;
    _LoreBranchResetEventData* e = echo(c, "BRANCH_RESET", -1);
    e->id = b->id; e->name = sdup(c, a->branch);
    return 0;
}
static int h_branch_switch(Ctx* c) {
    ARGS(LoreBranchSwitchArgs);
    Branch* b = held_branch(c, a->branch);
    if (!b) return c->status;
    _LoreBranchSwitchBeginEventData* e = echo(c, "BRANCH_SWITCH_BEGIN", -1);
    memcpy(e->branch.id.data, b->id.data, 16);
    current_branch = (int)(b - branches);
    ((_LoreBranchSwitchEndEventData*)event(c, "BRANCH_SWITCH_END"))->branch = e->branch;
    return 0;
}
static int h_branch_push(Ctx* c) {
    ARGS(LoreBranchPushArgs);
    Branch* b = held_branch(c, a->branch);
    if (!b) return c->status;
    _LoreBranchPushEventData* e = echo(c, "BRANCH_PUSH", -1);
    memcpy(e->branch.data, b->id.data, 16);
    script(c, "BRANCH_PUSH_REVISION_UPDATE_BEGIN BRANCH_PUSH_REVISION_UPDATE_END BRANCH_PUSH_FRAGMENT_BEGIN BRANCH_PUSH_FRAGMENT_PROGRESS BRANCH_PUSH_FRAGMENT_END BRANCH_PUSH_BRANCH_CREATE_BEGIN BRANCH_PUSH_BRANCH_CREATE_END BRANCH_PUSH_REVISION_PUSH_BEGIN BRANCH_PUSH_REVISION_PUSH_UPDATE BRANCH_PUSH_REVISION_PUSH_END");
    ((_LoreBranchPushRevisionPushEndEventData*)last(c, "BRANCH_PUSH_REVISION_PUSH_END"))->fast_forward_merged = a->fast_forward_merge;
    if (notifications) {
        _LoreNotificationBranchPushedEventData* n = event(c, "NOTIFICATION_BRANCH_PUSHED");
        n->revision = e->local_revision; memcpy(n->branch.data, b->id.data, 16); n->user_id = sdup(c, c->globals->identity);
    }
    return 0;
}
static int h_path_pair(Ctx* c) {
    ARGS(LoreFileDirtyMoveArgs);
    script(c, c->op->script);
    _LoreFileStageFileEventData* e = last(c, "FILE_STAGE_FILE");
    e->path = sdup(c, a->to_path);
    e->action = strstr(c->op->name, "copy") ? 4 : 3;
    return 0;
}
/* Stage, unstage and reset: their counts are of the files asked for (moved, for a move). */
static int h_file_counts(Ctx* c) {
    int move = !strcmp(c->op->name, "file_stage_move");
    if (move) h_path_pair(c); else script(c, c->op->script);
    uint64_t n = list_count(c);
    for (int i = 0; i < c->n_events; i++) {
        uint32_t tag = c->events[i]->tag;
        void* p = c->events[i]->payload;
        if (tag == tag_info("FILE_STAGE_PROGRESS")->value || tag == tag_info("FILE_STAGE_END")->value) {
            LoreFileStageCountData* k = p; memset(k, 0, sizeof *k);
            if (move) k->file_move_count = n; else k->file_modify_count = n;
            k->total_count = n;
        } else if (tag == tag_info("FILE_UNSTAGE_PROGRESS")->value || tag == tag_info("FILE_UNSTAGE_END")->value) {
            LoreFileUnstageCountData* k = p; memset(k, 0, sizeof *k);
            k->file_unstaged_count = k->total_count = n;
        } else if (tag == tag_info("FILE_RESET_PROGRESS")->value || tag == tag_info("FILE_RESET_END")->value) {
            LoreFileResetCountData* k = p; memset(k, 0, sizeof *k);
            k->file_reset_count = n;
        }
    }
    return 0;
}

/* ---------- logins ---------- */
typedef struct { char *auth_url, *resource, *user_id, *token; uint64_t expires; } Login;
static Login* logins; static int n_logins;

static void identity(Ctx* c, Login* l, int with_token) {
    _LoreAuthIdentityEventData* e = event(c, "AUTH_IDENTITY");
    e->auth_url = cstr(c, l->auth_url); e->resource = cstr(c, l->resource); e->user_id = cstr(c, l->user_id);
    e->authorized_domains = cstr(c, l->resource); e->expires = l->expires;
    if (with_token) e->token = cstr(c, l->token);
}
static void drop_login(int i) {
    free(logins[i].auth_url); free(logins[i].resource); free(logins[i].user_id); free(logins[i].token);
    logins[i] = logins[--n_logins];
}
static int h_auth_login_with_token(Ctx* c) {
    ARGS(LoreAuthLoginWithTokenArgs);
    uint8_t d[4]; digest(a->token.ptr, a->token.len, d, 4);
    char user[16]; snprintf(user, sizeof user, "user-%02x%02x%02x%02x", d[0], d[1], d[2], d[3]);
    for (int i = n_logins - 1; i >= 0; i--) if (!strcmp(logins[i].user_id, user)) drop_login(i);
    grow((void**)&logins, n_logins, sizeof(Login));
    Login* l = &logins[n_logins++];
    l->auth_url = keep(a->auth_url); l->resource = keep(a->remote_url); l->user_id = keep(view(user)); l->token = keep(a->token);
    l->expires = now() + 3600;
    _LoreAuthUserTokenEventData* t = echo(c, "AUTH_USER_TOKEN", -1);
    t->id = cstr(c, user); t->name = cstr(c, user); t->preferred_username = cstr(c, user); t->expires = l->expires;
    identity(c, l, 1);
    return 0;
}
static int h_auth_list(Ctx* c) {
    ARGS(LoreAuthListArgs);
    for (int i = 0; i < n_logins; i++) identity(c, &logins[i], a->with_token);
    return 0;
}
static void user_info(Ctx* c, const char* id) {
    _LoreAuthUserInfoEventData* e = event(c, "AUTH_USER_INFO");
    e->id = cstr(c, id); e->name = cstr(c, id);
}
static int h_auth_local_user_info(Ctx* c) {
    ARGS(LoreAuthLocalUserInfoArgs);
    for (int i = 0; i < n_logins; i++) {
        int wanted = a->user_ids.count == 0;
        for (size_t k = 0; k < a->user_ids.count; k++) wanted |= eqs(a->user_ids.ptr[k], logins[i].user_id);
        if (wanted) user_info(c, logins[i].user_id);
    }
    return 0;
}
static int h_auth_user_info(Ctx* c) {
    ARGS(LoreAuthUserInfoArgs);
    for (size_t k = 0; k < a->user_ids.count; k++) {
        _LoreAuthUserInfoEventData* e = event(c, "AUTH_USER_INFO");
        e->id = sdup(c, a->user_ids.ptr[k]); e->name = sdup(c, a->user_ids.ptr[k]);
    }
    return 0;
}
static int h_auth_login_interactive(Ctx* c) {
    ARGS(LoreAuthLoginInteractiveArgs);
    char url[512]; snprintf(url, sizeof url, "%.*s/login", (int)(a->remote_url.len > 400 ? 400 : a->remote_url.len), a->remote_url.ptr);
    ((_LoreAuthUrlEventData*)event(c, "AUTH_URL"))->url = cstr(c, url);
    return 0;
}
static int h_auth_logout(Ctx* c) {
    ARGS(LoreAuthLogoutArgs);
    int removed = 0;
    for (int i = n_logins - 1; i >= 0; i--)
        if (eqs(a->user_id, logins[i].user_id) && (!a->auth_url.len || eqs(a->auth_url, logins[i].auth_url))) { identity(c, &logins[i], 0); drop_login(i); removed++; }
    return removed ? 0 : fail_s(c, 2, "no login of %s", a->user_id);
}
static int h_auth_clear(Ctx* c) {
    while (n_logins) { identity(c, &logins[n_logins - 1], 0); drop_login(n_logins - 1); }
    return 0;
}
static int h_notification(Ctx* c) {
    notifications = !strcmp(c->op->name, "notification_subscribe");
    echo(c, notifications ? "NOTIFICATION_SUBSCRIBED" : "NOTIFICATION_UNSUBSCRIBED", -1);
    digest(c->globals->repository_path.ptr, c->globals->repository_path.len, ((_LoreNotificationSubscribedEventData*)last(c, notifications ? "NOTIFICATION_SUBSCRIBED" : "NOTIFICATION_UNSUBSCRIBED"))->repository.data, 16);
    return 0;
}

/* ---------- metadata, per scope ---------- */
typedef struct { char *scope, *key; uint32_t tag; uint8_t* data; size_t len; } Meta;
static Meta* metas; static int n_metas;

/* The scope that the op names: repository, branch (held), revision, file (path) or tree. */
static int meta_scope(Ctx* c, char* out, size_t size, LoreString path) {
    const char* op = c->op->name;
    if (!strncmp(op, "branch", 6)) {
        LoreString b = *(const LoreString*)c->args;
        if (!held_branch(c, b)) return 0;
        snprintf(out, size, "branch:%.*s", (int)b.len, b.ptr);
    } else if (!strncmp(op, "file", 4)) snprintf(out, size, "file:%.*s", (int)path.len, path.ptr);
    else snprintf(out, size, "%.*s", (int)strcspn(op, "_"), op);
    return 1;
}
static Meta* find_meta(const char* scope, LoreString key) {
    for (int i = 0; i < n_metas; i++) if (!strcmp(metas[i].scope, scope) && eqs(key, metas[i].key)) return &metas[i];
    return NULL;
}
static Meta* meta_store(const char* scope, LoreString key, LoreString v, uint32_t format, uint64_t number) {
    Meta* m = find_meta(scope, key);
    if (!m) { grow((void**)&metas, n_metas, sizeof(Meta)); m = &metas[n_metas++]; m->scope = keep(view(scope)); m->key = keep(key); }
    free(m->data);
    m->tag = format == 0 ? 2 : format == 1 ? 5 : 6;
    if (format == 1) { m->data = malloc(8); memcpy(m->data, &number, 8); m->len = 8; }
    else { m->data = (uint8_t*)keep(v); m->len = v.len; }
    return m;
}
static LoreMetadata meta_value(Ctx* c, Meta* m) {
    LoreMetadata value; memset(&value, 0, sizeof value);
    value.tag = m->tag;
    if (m->tag == 5) memcpy(&value.value.numeric, m->data, 8);
    else value.value.string_ = str(c, (const char*)m->data, m->len);
    return value;
}
static void meta_event(Ctx* c, Meta* m) {
    _LoreMetadataEventData* e = event(c, "METADATA");
    e->key = cstr(c, m->key);
    e->value = meta_value(c, m);
}
/* Stores keys[from, from + n) with their values and formats; 0 when a value does not parse. */
static int meta_set(Ctx* c, const char* scope, const LoreStringArray* keys, const LoreStringArray* values, const LoreMetadataTypeArray* formats, size_t from, size_t n, int check) {
    for (size_t i = from; i < from + n && i < keys->count; i++) {
        LoreString v = i < values->count ? values->ptr[i] : (LoreString){ "", 0 };
        uint32_t format = i < formats->count ? formats->ptr[i] : 2;
        char buf[32]; char* end = NULL; unsigned long long number = 0;
        if (format == 1) { snprintf(buf, sizeof buf, "%.*s", (int)(v.len > 30 ? 30 : v.len), v.ptr); number = strtoull(buf, &end, 10); }
        if (format == 1 && (!v.len || v.len > 30 || *end || v.ptr[0] < '0' || v.ptr[0] > '9')) { fail_s(c, 1, "value of %s is not numeric", keys->ptr[i]); return 0; }
        if (!check) meta_event(c, meta_store(scope, keys->ptr[i], v, format, number));
    }
    return 1;
}
static int h_metadata_set(Ctx* c) {
    char scope[600];
    if (!strcmp(c->op->name, "file_metadata_set")) {
        ARGS(LoreFileMetadataSetArgs);
        for (int check = 1; check >= 0; check--) {
            size_t from = 0;
            for (size_t p = 0; p < a->paths.count; p++) {
                size_t n = a->entries.count ? (p < a->entries.count ? a->entries.ptr[p] : 0) : a->keys.count;
                meta_scope(c, scope, sizeof scope, a->paths.ptr[p]);
                if (!meta_set(c, scope, &a->keys, &a->values, &a->formats, a->entries.count ? from : 0, n, check)) return c->status;
                from += n;
            }
        }
        return 0;
    }
    const Field* k = field(c->op->args, "keys");
    const LoreStringArray* keys = (const void*)AT(c->args, k);
    if (!meta_scope(c, scope, sizeof scope, (LoreString){ 0 })) return c->status;
    if (!meta_set(c, scope, keys, keys + 1, (const void*)(keys + 2), 0, keys->count, 1)) return c->status;
    meta_set(c, scope, keys, keys + 1, (const void*)(keys + 2), 0, keys->count, 0);
    return 0;
}
static int h_metadata_get(Ctx* c) {
    char scope[600];
    const Field* pf = field(c->op->args, "path");
    LoreString key = *(const LoreString*)AT(c->args, field(c->op->args, "key"));
    if (!meta_scope(c, scope, sizeof scope, pf ? *(const LoreString*)AT(c->args, pf) : (LoreString){ 0 })) return c->status;
    Meta* m = find_meta(scope, key);
    if (!m) return fail_s(c, 2, "metadata key %s not found", key);
    meta_event(c, m);
    return 0;
}
static int h_metadata_list(Ctx* c) {
    char scope[600];
    const Field* pf = field(c->op->args, "path");
    if (!meta_scope(c, scope, sizeof scope, pf ? *(const LoreString*)AT(c->args, pf) : (LoreString){ 0 })) return c->status;
    for (int i = 0; i < n_metas; i++) if (!strcmp(metas[i].scope, scope)) meta_event(c, &metas[i]);
    return 0;
}
static int h_metadata_clear(Ctx* c) {
    char scope[600];
    const Field* pf = field(c->op->args, "path");
    const Field* kf = field(c->op->args, "keys");
    const LoreStringArray* keys = kf ? (const void*)AT(c->args, kf) : NULL;
    if (!meta_scope(c, scope, sizeof scope, pf ? *(const LoreString*)AT(c->args, pf) : (LoreString){ 0 })) return c->status;
    for (int i = n_metas - 1; i >= 0; i--) {
        int wanted = !keys || !keys->count;
        for (size_t k = 0; keys && k < keys->count; k++) wanted |= eqs(keys->ptr[k], metas[i].key);
        if (strcmp(metas[i].scope, scope) || !wanted) continue;
        free(metas[i].scope); free(metas[i].key); free(metas[i].data);
        metas[i] = metas[--n_metas];
    }
    if (pf) echo(c, "METADATA_CLEAR_FILE", -1);
    if (!strcmp(c->op->name, "revision_metadata_clear")) echo(c, "METADATA_CLEAR_REVISION", -1);
    return 0;
}

/* ---------- file dependencies ---------- */
typedef struct { char *path, *dependency; char** tags; int n_tags; } Dep;
static Dep* deps; static int n_deps;

/* Pairs each path with its slice of dependencies and tags (dep_counts, tag_counts). */
static int h_dependency_change(Ctx* c) {
    ARGS(LoreFileDependencyRemoveArgs);
    int add = !strcmp(c->op->name, "file_dependency_add");
    _LoreFileDependencyAddBeginEventData* begin = event(c, add ? "FILE_DEPENDENCY_ADD_BEGIN" : "FILE_DEPENDENCY_REMOVE_BEGIN");
    begin->path_count = a->paths.count; begin->dependency_count = a->dependencies.count;
    uint64_t changed = 0;
    for (int check = 1; check >= 0; check--) {
        size_t d0 = 0, t0 = 0;
        for (size_t p = 0; p < a->paths.count; p++) {
            size_t nd = a->dep_counts.count ? (p < a->dep_counts.count ? a->dep_counts.ptr[p] : 0) : a->dependencies.count;
            size_t nt = a->tag_counts.count ? (p < a->tag_counts.count ? a->tag_counts.ptr[p] : 0) : a->tags.count;
            size_t ds = a->dep_counts.count ? d0 : 0, ts = a->tag_counts.count ? t0 : 0;
            if (ds + nd > a->dependencies.count || ts + nt > a->tags.count) return fail(c, 1, "%s do not match the dependencies and tags", "dep_counts and tag_counts");
            for (size_t d = ds; d < ds + nd; d++) {
                int held = -1;
                for (int i = 0; i < n_deps; i++) if (eqs(a->paths.ptr[p], deps[i].path) && eqs(a->dependencies.ptr[d], deps[i].dependency)) held = i;
                if (check) { if (!add && held < 0) return fail_s(c, 2, "dependency %s not found", a->dependencies.ptr[d]); continue; }
                _LoreFileDependencyAddEntryEventData* e = event(c, add ? "FILE_DEPENDENCY_ADD_ENTRY" : "FILE_DEPENDENCY_REMOVE_ENTRY");
                e->path = sdup(c, a->paths.ptr[p]); e->dependency = sdup(c, a->dependencies.ptr[d]);
                LoreStringArray tags = { a->tags.ptr + ts, nt };
                copy_value(c, &e->tags, &tags, K_ARR, sizeof tags, &D_LoreStringArray);
                if (held >= 0) { Dep* x = &deps[held]; for (int t = 0; t < x->n_tags; t++) free(x->tags[t]); free(x->tags); free(x->path); free(x->dependency); deps[held] = deps[--n_deps]; }
                if (add) {
                    grow((void**)&deps, n_deps, sizeof(Dep));
                    Dep* x = &deps[n_deps++];
                    x->path = keep(a->paths.ptr[p]); x->dependency = keep(a->dependencies.ptr[d]);
                    x->tags = calloc(nt + 1, sizeof(char*)); x->n_tags = (int)nt;
                    for (size_t t = 0; t < nt; t++) x->tags[t] = keep(a->tags.ptr[ts + t]);
                }
                changed++;
            }
            d0 += nd; t0 += nt;
        }
    }
    ((_LoreFileDependencyAddEndEventData*)event(c, add ? "FILE_DEPENDENCY_ADD_END" : "FILE_DEPENDENCY_REMOVE_END"))->added_count = changed;
    return 0;
}
static int h_dependency_list(Ctx* c) {
    ARGS(LoreFileDependencyListArgs);
    uint64_t total = 0;
    ((_LoreFileDependencyListBeginEventData*)event(c, "FILE_DEPENDENCY_LIST_BEGIN"))->file_count = a->paths.count;
    for (size_t p = 0; p < a->paths.count; p++) {
        _LoreFileDependencyListFileEventData* f = event(c, "FILE_DEPENDENCY_LIST_FILE");
        f->path = sdup(c, a->paths.ptr[p]);
        for (int i = 0; i < n_deps; i++) {
            if (!eqs(a->paths.ptr[p], deps[i].path)) continue;
            _LoreFileDependencyListEntryEventData* e = event(c, "FILE_DEPENDENCY_LIST_ENTRY");
            e->path = cstr(c, deps[i].dependency); e->tags = str_array(c, deps[i].tags, deps[i].n_tags); e->depth = 1;
            f->entry_count++; total++;
        }
        ((_LoreFileDependencyListFileEndEventData*)event(c, "FILE_DEPENDENCY_LIST_FILE_END"))->path = sdup(c, a->paths.ptr[p]);
    }
    ((_LoreFileDependencyListEndEventData*)event(c, "FILE_DEPENDENCY_LIST_END"))->total_entry_count = total;
    return 0;
}

/* ---------- layers and links ---------- */
typedef struct { char *target_path, *source_repository, *source_path, *metadata; } Layer;
static Layer* layers; static int n_layers;
typedef struct { char *link, *link_path, *source_path, *pin; } Link;
static Link* links; static int n_links;

static void layer_event(Ctx* c, const char* tag, Layer* l) {
    _LoreLayerEntryEventData* e = event(c, tag);
    e->target_path = cstr(c, l->target_path); e->source_path = cstr(c, l->source_path);
    digest(l->source_repository, strlen(l->source_repository), e->source_repository.data, 16);
    /* LAYER_REMOVE has no metadata: its revision stands where the others hold metadata. */
    if (!strcmp(tag, "LAYER_REMOVE")) { ((_LoreLayerRemoveEventData*)e)->revision = hash_of(view(l->target_path)); return; }
    e->metadata = cstr(c, l->metadata); e->revision = hash_of(view(l->target_path));
}
static int find_layer(LoreString target) {
    for (int i = 0; i < n_layers; i++) if (eqs(target, layers[i].target_path)) return i;
    return -1;
}
static int h_layer_add(Ctx* c) {
    ARGS(LoreLayerAddArgs);
    int i = find_layer(a->target_path);
    if (i < 0) { grow((void**)&layers, n_layers, sizeof(Layer)); i = n_layers++; }
    else { free(layers[i].target_path); free(layers[i].source_repository); free(layers[i].source_path); free(layers[i].metadata); }
    layers[i] = (Layer){ keep(a->target_path), keep(a->source_repository), keep(a->source_path), keep(a->metadata) };
    layer_event(c, "LAYER_ADD", &layers[i]);
    return 0;
}
static int h_layer_remove(Ctx* c) {
    ARGS(LoreLayerRemoveArgs);
    int i = find_layer(a->target_path);
    if (i < 0) return fail_s(c, 2, "layer %s not found", a->target_path);
    layer_event(c, "LAYER_REMOVE", &layers[i]);
    ((_LoreLayerRemoveEventData*)last(c, "LAYER_REMOVE"))->purged = a->purge;
    free(layers[i].target_path); free(layers[i].source_repository); free(layers[i].source_path); free(layers[i].metadata);
    layers[i] = layers[--n_layers];
    return 0;
}
static int h_layer_list(Ctx* c) {
    for (int i = 0; i < n_layers; i++) layer_event(c, "LAYER_ENTRY", &layers[i]);
    return 0;
}
static int find_link(LoreString path) {
    for (int i = 0; i < n_links; i++) if (eqs(path, links[i].link_path)) return i;
    return -1;
}
static void link_change(Ctx* c, Link* l, uint32_t action) {
    _LoreLinkChangeEventData* e = event(c, "LINK_CHANGE");
    e->link_path = cstr(c, l->link_path); e->action = action;
    digest(l->link, strlen(l->link), e->link_repository.data, 16);
    digest(l->pin, strlen(l->pin), e->branch.data, 16);
    e->revision = hash_of(view(l->pin));
}
static int h_link_add(Ctx* c) {
    ARGS(LoreLinkAddArgs);
    if (find_link(a->link_path) >= 0) return fail_s(c, 1, "link %s exists already", a->link_path);
    grow((void**)&links, n_links, sizeof(Link));
    Link* l = &links[n_links++];
    *l = (Link){ keep(a->link), keep(a->link_path), keep(a->source_path), keep(a->pin) };
    link_change(c, l, 1);
    return 0;
}
static int h_link_update(Ctx* c) {
    ARGS(LoreLinkUpdateArgs);
    int i = find_link(a->link_path);
    if (i < 0) return fail_s(c, 2, "link %s not found", a->link_path);
    free(links[i].pin); links[i].pin = keep(a->pin);
    link_change(c, &links[i], 0);
    return 0;
}
static int h_link_remove(Ctx* c) {
    ARGS(LoreLinkRemoveArgs);
    int i = find_link(a->link_path);
    if (i < 0) return fail_s(c, 2, "link %s not found", a->link_path);
    link_change(c, &links[i], 2);
    free(links[i].link); free(links[i].link_path); free(links[i].source_path); free(links[i].pin);
    links[i] = links[--n_links];
    return 0;
}
static int h_link_list(Ctx* c) {
    for (int i = 0; i < n_links; i++) {
        Link* l = &links[i];
        _LoreLinkEntryEventData* e = event(c, "LINK_ENTRY");
        digest(l->link, strlen(l->link), e->link.data, 16);
        e->link_node = (uint32_t)i + 1; e->source_node = (uint32_t)i + 1;
        e->link_path = cstr(c, l->link_path); e->source_path = cstr(c, l->source_path);
        digest(l->pin, strlen(l->pin), e->branch.data, 16);
        e->branch_name = cstr(c, l->pin); e->revision = hash_of(view(l->pin));
    }
    return 0;
}

/* ---------- locks ---------- */
typedef struct { char *branch, *path, *owner; uint64_t locked_at; } Lock;
static Lock* locks; static int n_locks;

static int find_lock(LoreString branch, LoreString path) {
    for (int i = 0; i < n_locks; i++) if (eqs(branch, locks[i].branch) && eqs(path, locks[i].path)) return i;
    return -1;
}
static void lock_notification(Ctx* c, const char* tag, LoreString branch, char** paths, int n) {
    if (!notifications || !n) return;
    _LoreNotificationResourceLockedEventData* e = event(c, tag);
    e->user_id = sdup(c, c->globals->identity);
    digest(branch.ptr, branch.len, e->branch.data, 16);
    e->paths = str_array(c, paths, n);
}
static int h_lock_acquire(Ctx* c) {
    ARGS(LoreLockFileAcquireArgs);
    char** done = own(c, a->paths.count * sizeof(char*)); int n = 0;
    for (size_t p = 0; p < a->paths.count; p++) {
        if (find_lock(a->branch, a->paths.ptr[p]) >= 0) { ((_LoreLockFileAcquireIgnoreEventData*)event(c, "LOCK_FILE_ACQUIRE_IGNORE"))->path = sdup(c, a->paths.ptr[p]); continue; }
        grow((void**)&locks, n_locks, sizeof(Lock));
        locks[n_locks++] = (Lock){ keep(a->branch), keep(a->paths.ptr[p]), keep(c->globals->identity), now() };
        ((_LoreLockFileAcquireEventData*)event(c, "LOCK_FILE_ACQUIRE"))->path = sdup(c, a->paths.ptr[p]);
        done[n++] = (char*)sdup(c, a->paths.ptr[p]).ptr;
    }
    lock_notification(c, "NOTIFICATION_RESOURCE_LOCKED", a->branch, done, n);
    return 0;
}
static int h_lock_release(Ctx* c) {
    ARGS(LoreLockFileReleaseArgs);
    char** done = own(c, a->paths.count * sizeof(char*)); int n = 0;
    for (size_t p = 0; p < a->paths.count; p++) {
        int i = find_lock(a->branch, a->paths.ptr[p]);
        if (i < 0) { event(c, "LOCK_FILE_RELEASE_NOT_FOUND"); continue; }
        free(locks[i].branch); free(locks[i].path); free(locks[i].owner);
        locks[i] = locks[--n_locks];
        ((_LoreLockFileReleaseEventData*)event(c, "LOCK_FILE_RELEASE"))->path = sdup(c, a->paths.ptr[p]);
        done[n++] = (char*)sdup(c, a->paths.ptr[p]).ptr;
    }
    lock_notification(c, "NOTIFICATION_RESOURCE_UNLOCKED", a->branch, done, n);
    return 0;
}
static int h_lock_query(Ctx* c) {
    ARGS(LoreLockFileQueryArgs);
    _LoreLockFileQueryBeginEventData* begin = event(c, "LOCK_FILE_QUERY_BEGIN");
    for (int i = 0; i < n_locks; i++) {
        Lock* l = &locks[i];
        if ((a->branch.len && !eqs(a->branch, l->branch)) || (a->owner.len && !eqs(a->owner, l->owner)) || (a->path.len && !eqs(a->path, l->path))) continue;
        _LoreLockFileQueryEventData* e = event(c, "LOCK_FILE_QUERY");
        digest(l->branch, strlen(l->branch), e->branch.data, 16);
        e->path = cstr(c, l->path); e->owner = cstr(c, l->owner); e->locked_at = l->locked_at;
        begin->count++;
    }
    return 0;
}
static int h_lock_status(Ctx* c) {
    ARGS(LoreLockFileStatusArgs);
    ((_LoreLockFileStatusBeginEventData*)event(c, "LOCK_FILE_STATUS_BEGIN"))->count = a->paths.count;
    for (size_t p = 0; p < a->paths.count; p++) {
        int i = find_lock(a->branch, a->paths.ptr[p]);
        _LoreLockFileStatusEventData* e = event(c, "LOCK_FILE_STATUS");
        e->path = sdup(c, a->paths.ptr[p]);
        if (i >= 0) { e->owner = cstr(c, locks[i].owner); e->locked_at = locks[i].locked_at; }
    }
    return 0;
}

/* ---------- repository and revision ---------- */
static int h_verify_state(Ctx* c) {
    script(c, "REPOSITORY_VERIFY_STATE_BEGIN REPOSITORY_VERIFY_FRAGMENT");
    _LoreRepositoryVerifyFragmentEventData* f = last(c, "REPOSITORY_VERIFY_FRAGMENT");
    _LoreRepositoryVerifyFragmentMatchEventData* m = own(c, sizeof *m);
    fill(c, &D__LoreRepositoryVerifyFragmentMatchEventData, m, -1, input_name(c, -1));
    m->index = 1; m->size_payload = m->size_content = 1;
    f->Matches.ptr = m; f->Matches.count = 1; f->match_count = 1; f->entry_count = 1;
    f->index_path = sdup(c, ((const LoreRepositoryVerifyStateArgs*)c->args)->path);
    script(c, "REPOSITORY_VERIFY_FRAGMENT_MATCH REPOSITORY_VERIFY_FRAGMENT_REMOTE REPOSITORY_VERIFY_STATE_END");
    return 0;
}
/* Repository data and status: the URL asked for, the repository's path, the files counted. */
static int h_repository(Ctx* c) {
    script(c, c->op->script);
    _LoreRepositoryDataEventData* data = last(c, "REPOSITORY_DATA");
    if (data && !strcmp(c->op->name, "repository_info")) data->remote_url = sdup(c, ((const LoreRepositoryInfoArgs*)c->args)->repository_url);
    if (data) { data->name = sdup(c, c->globals->repository_path); digest(data->name.ptr, data->name.len, data->id.data, 16); }
    _LoreRepositoryCreateEventData* created = last(c, "REPOSITORY_CREATE");
    if (created) created->path = sdup(c, c->globals->repository_path);
    _LoreRepositoryCloneBeginEventData* clone = last(c, "REPOSITORY_CLONE_BEGIN");
    if (clone) clone->path = sdup(c, c->globals->repository_path);
    _LoreRepositoryStatusCountEventData* count = last(c, "REPOSITORY_STATUS_COUNT");
    if (count) count->files = list_count(c);
    return 0;
}
/* A commit's revision is the digest of its message with its link and layer paths and messages. */
static int h_commit(Ctx* c) {
    static const char* lists[] = { "link_paths", "link_messages", "layer_paths", "layer_messages" };
    char text[4096]; size_t n = snprintf(text, sizeof text, "%.*s", (int)((const LoreString*)c->args)->len, ((const LoreString*)c->args)->ptr);
    size_t items = 0;
    for (int k = 0; k < 4 && field(c->op->args, lists[k]); k++) {
        const LoreStringArray* list = (const void*)AT(c->args, field(c->op->args, lists[k]));
        for (size_t i = 0; i < list->count && n < sizeof text; i++) n += snprintf(text + n, sizeof text - n, "\n%.*s", (int)list->ptr[i].len, list->ptr[i].ptr);
        if (k % 2 == 0) items += list->count;
    }
    script(c, c->op->script);
    _LoreRevisionCommitRevisionEventData* r = last(c, "REVISION_COMMIT_REVISION");
    digest(text, n < sizeof text ? n : sizeof text, r->revision.data, 32);
    _LoreRevisionCommitProgressEventData* p = last(c, "REVISION_COMMIT_PROGRESS");
    _LoreRevisionCommitEndEventData* e = last(c, "REVISION_COMMIT_END");
    p->count.file_count = p->count.file_total = e->count.file_count = e->count.file_total = items;
    p->count.discovery_complete = e->count.discovery_complete = 1;
    return 0;
}
/* Merge and revert start: the statistics count the one revision that the input names. */
static int h_sync_start(Ctx* c) {
    script(c, c->op->script);
    /* Both START_END payloads begin with their statistics. */
    _LoreRevisionSyncProgressEventData* stats = (void*)c->events[c->n_events - 1]->payload;
    stats->file_update = stats->file_update_total = list_count(c);
    stats->discovery_complete = 1;
    return 0;
}
static int h_revision_info(Ctx* c) {
    ARGS(LoreRevisionInfoArgs);
    script(c, a->delta ? "REVISION_INFO REVISION_INFO_DELTA" : "REVISION_INFO");
    return 0;
}
static int h_revision_sync(Ctx* c) {
    ARGS(LoreRevisionSyncArgs);
    script(c, "REVISION_SYNC_TARGET REVISION_SYNC_FILE* REVISION_SYNC_PROGRESS REVISION_SYNC_REVISION");
    if (!a->dependency_tags.count) return 0;
    ((_LoreDependencyResolveBeginEventData*)event(c, "DEPENDENCY_RESOLVE_BEGIN"))->root_count = a->root_files.count;
    for (size_t t = 0; t < a->dependency_tags.count; t++) {
        _LoreDependencyResolveItemEventData* e = event(c, "DEPENDENCY_RESOLVE_ITEM");
        e->source = a->root_files.count ? sdup(c, a->root_files.ptr[0]) : cstr(c, "");
        e->target = sdup(c, a->dependency_tags.ptr[t]);
        LoreStringArray tag = { &a->dependency_tags.ptr[t], 1 };
        copy_value(c, &e->tags, &tag, K_ARR, sizeof tag, &D_LoreStringArray);
    }
    ((_LoreDependencyResolveEndEventData*)event(c, "DEPENDENCY_RESOLVE_END"))->resolved_count = a->dependency_tags.count;
    return 0;
}

/* ---------- shared store ---------- */
static char* shared_path; static char* shared_remote; static uint8_t shared_automatically;
static int h_shared_store(Ctx* c) {
    if (!strcmp(c->op->name, "shared_store_create")) {
        ARGS(LoreSharedStoreCreateArgs);
        free(shared_path); free(shared_remote);
        shared_path = keep(a->path); shared_remote = keep(a->remote_url);
        if (a->make_default) shared_automatically = 1;
        echo(c, "SHARED_STORE_CREATE", -1);
        return 0;
    }
    if (!strcmp(c->op->name, "shared_store_set_use_automatically")) shared_automatically = ((const LoreSharedStoreSetUseAutomaticallyArgs*)c->args)->enabled;
    _LoreSharedStoreInfoEventData* e = event(c, "SHARED_STORE_INFO");
    e->use_automatically = shared_automatically;
    if (shared_path) {
        e->paths = str_array(c, &shared_path, 1); e->remote_urls = str_array(c, &shared_remote, 1);
        uint8_t* exists = own(c, 1); *exists = 1;
        e->exists = (LoreUint8Array){ exists, 1 };
    }
    return 0;
}

/* ---------- storage ---------- */
typedef struct { uint64_t handle; LoreHash hash; LoreContext context; LorePartition partition; uint8_t* data; size_t len; } Item;
static Item* items; static int n_items;
static uint64_t* stores; static int n_stores; static uint64_t next_store = 1;

static int h_storage_open(Ctx* c) {
    grow((void**)&stores, n_stores, sizeof(uint64_t));
    stores[n_stores++] = next_store;
    ((_LoreStorageOpenedEventData*)event(c, "STORAGE_OPENED"))->handle_id = next_store++;
    return 0;
}
static Item* find_item(uint64_t handle, const LoreAddress* address) {
    for (int i = 0; i < n_items; i++) if (items[i].handle == handle && !memcmp(items[i].hash.data, address->hash.data, 32)) return &items[i];
    return NULL;
}
static Item* put_item(uint64_t handle, LorePartition partition, LoreContext context, const void* data, size_t len) {
    LoreAddress address; digest(data, len, address.hash.data, 32);
    Item* it = find_item(handle, &address);
    if (!it) { grow((void**)&items, n_items, sizeof(Item)); it = &items[n_items++]; }
    uint8_t* copy = (uint8_t*)keep((LoreString){ data, len });
    free(it->data);
    it->handle = handle; it->hash = address.hash; it->context = context; it->partition = partition;
    it->data = copy; it->len = len;
    return it;
}
static LoreAddress address_of(Item* it) { LoreAddress a; a.hash = it->hash; a.context = it->context; return a; }
static uint8_t* read_file(LoreString path, size_t* len) {
    char name[1024]; snprintf(name, sizeof name, "%.*s", (int)path.len, path.ptr);
    FILE* f = fopen(name, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END); *len = (size_t)ftell(f); fseek(f, 0, SEEK_SET);
    uint8_t* data = malloc(*len ? *len : 1);
    *len = fread(data, 1, *len, f);
    fclose(f);
    return data;
}
/* Every storage op but open: the handle must be open; each item of the op's list is acted on. */
static int h_storage(Ctx* c) {
    uint64_t handle = *(const uint64_t*)c->args;
    int open = -1;
    for (int i = 0; i < n_stores; i++) if (stores[i] == handle) open = i;
    if (open < 0) return fail(c, 2, "%s is not an open storage handle", "handle");
    const char* op = c->op->name + strlen("storage_");
    if (!strcmp(op, "close")) { stores[open] = stores[--n_stores]; return 0; }
    if (!strcmp(op, "flush")) return 0;
    const LoreStringArray* list = (const void*)((const uint8_t*)c->args + sizeof(LoreStore));
    size_t size = field(c->op->args, "items")->desc->size;
    for (int check = 1; check >= 0; check--)
        for (size_t i = 0; i < list->count; i++) {
            const uint8_t* item = (const uint8_t*)list->ptr + i * size;
            const LoreAddress* address = NULL;
            if (!strcmp(op, "put")) {
                const LoreStoragePutItem* p = (const void*)item;
                if (check) continue;
                Item* it = put_item(handle, p->partition, p->context, p->data.ptr, p->data.len);
                ((_LoreStoragePutItemCompleteEventData*)echo(c, "STORAGE_PUT_ITEM_COMPLETE", (long)i))->address = address_of(it);
                continue;
            }
            if (!strcmp(op, "put_file")) {
                const LoreStoragePutFileItem* p = (const void*)item;
                size_t len = 0; uint8_t* data = read_file(p->path, &len);
                if (!data) return fail_s(c, 2, "file %s not found", p->path);
                if (!check) ((_LoreStoragePutItemCompleteEventData*)echo(c, "STORAGE_PUT_ITEM_COMPLETE", (long)i))->address = address_of(put_item(handle, p->partition, p->context, data, len));
                free(data);
                continue;
            }
            address = !strcmp(op, "copy") ? &((const LoreStorageCopyItem*)item)->source_address : (const LoreAddress*)(item + (!strcmp(op, "upload") || !strcmp(op, "obliterate") || !strcmp(op, "get_metadata") ? offsetof(LoreStorageUploadItem, address) : offsetof(LoreStorageGetItem, address)));
            Item* it = find_item(handle, address);
            if (!it) return fail(c, 2, "%s not found", "item address");
            if (check) continue;
            if (!strcmp(op, "upload")) ((_LoreStorageUploadItemCompleteEventData*)echo(c, "STORAGE_UPLOAD_ITEM_COMPLETE", (long)i))->already_durable = 1;
            else if (!strcmp(op, "copy")) { const LoreStorageCopyItem* p = (const void*)item; put_item(handle, p->target_partition, p->target_context, it->data, it->len); echo(c, "STORAGE_COPY_ITEM_COMPLETE", (long)i); }
            else if (!strcmp(op, "obliterate")) {
                ((_LoreStorageObliterateItemCompleteEventData*)echo(c, "STORAGE_OBLITERATE_ITEM_COMPLETE", (long)i))->local_success = 1;
                free(it->data); *it = items[--n_items];
            } else if (!strcmp(op, "get_metadata")) {
                _LoreStorageGetMetadataItemCompleteEventData* e = echo(c, "STORAGE_GET_METADATA_ITEM_COMPLETE", (long)i);
                e->fragment.size_payload = (uint32_t)it->len; e->fragment.size_content = it->len;
            } else {
                if (!strcmp(op, "get_file")) {
                    const LoreStorageGetFileItem* p = (const void*)item;
                    char name[1024]; snprintf(name, sizeof name, "%.*s", (int)p->path.len, p->path.ptr);
                    FILE* f = fopen(name, "wb");
                    if (!f) return fail_s(c, 1, "cannot write %s", p->path);
                    fwrite(it->data, 1, it->len, f); fclose(f);
                }
                ((_LoreStorageGetHeaderEventData*)echo(c, "STORAGE_GET_HEADER", (long)i))->size_content = it->len;
                _LoreStorageGetDataEventData* d = echo(c, "STORAGE_GET_DATA", (long)i);
                d->bytes = (LoreBytes){ (const uint8_t*)str(c, (const char*)it->data, it->len).ptr, it->len };
                echo(c, "STORAGE_GET_ITEM_COMPLETE", (long)i);
            }
        }
    return 0;
}


/* ---------- revision trees ---------- */
typedef struct { char* name; uint32_t parent, kind; int16_t mode; uint64_t size; LoreAddress address; int alive; } Node;
typedef struct { uint64_t handle; Node* nodes; int n_nodes; uint64_t created; } Tree;
static Tree* trees; static int n_trees; static uint64_t next_tree = 1;

typedef struct { uint64_t id; LoreRevisionTree handle; } TreeArgs;

static Node* held_node(Ctx* c, Tree* t, uint32_t id) {
    if (id < (uint32_t)t->n_nodes && t->nodes[id].alive) return &t->nodes[id];
    char what[32]; snprintf(what, sizeof what, "%u", id);
    fail(c, 2, "node %s not found", what);
    return NULL;
}
static int node_path(Tree* t, uint32_t id, char* out, size_t size) {
    if (id == 0) { out[0] = 0; return 0; }
    int n = node_path(t, t->nodes[id].parent, out, size);
    return n + snprintf(out + n, size > (size_t)n ? size - n : 0, "%s%s", n ? "/" : "", t->nodes[id].name);
}
static uint32_t add_node(Tree* t, uint32_t parent, LoreString name, uint32_t kind) {
    grow((void**)&t->nodes, t->n_nodes, sizeof(Node));
    Node* n = &t->nodes[t->n_nodes];
    n->name = keep(name); n->parent = parent; n->kind = kind; n->alive = 1;
    return (uint32_t)t->n_nodes++;
}
static void child_event(Ctx* c, const char* tag, Tree* t, uint32_t id) {
    _LoreRevisionTreeChildEventData* e = event(c, tag);
    Node* n = &t->nodes[id];
    e->id = ((const TreeArgs*)c->args)->id; e->node_id = id; e->name = cstr(c, n->name); e->parent_id = n->parent;
    e->kind = n->kind; e->mode = n->mode; e->size = n->size; e->address = n->address;
}
static int h_tree_load(Ctx* c) {
    ARGS(LoreRevisionTreeLoadArgs);
    int open = 0;
    for (int i = 0; i < n_stores; i++) open |= stores[i] == a->store.handle_id;
    if (!open) return fail(c, 2, "%s is not an open storage handle", "store");
    grow((void**)&trees, n_trees, sizeof(Tree));
    Tree* t = &trees[n_trees++];
    t->handle = next_tree++; t->created = now();
    add_node(t, 0, (LoreString){ "", 0 }, 0);
    ((_LoreRevisionTreeLoadedEventData*)event(c, "REVISION_TREE_LOADED"))->handle_id = t->handle;
    return 0;
}
/* Every revision tree op but load: the tree must be loaded; each acts on its nodes. */
static int h_tree(Ctx* c) {
    const TreeArgs* h = c->args;
    int ti = -1;
    for (int i = 0; i < n_trees; i++) if (trees[i].handle == h->handle.handle_id) ti = i;
    if (ti < 0) return fail(c, 2, "%s is not a loaded revision tree", "handle");
    Tree* t = &trees[ti];
    const char* op = c->op->name + strlen("revision_tree_");
    char scope[64]; snprintf(scope, sizeof scope, "tree:%llu", (unsigned long long)t->handle);
    if (!strcmp(op, "add")) {
        ARGS(LoreRevisionTreeAddArgs);
        if (!held_node(c, t, a->parent_node_id)) return c->status;
        uint32_t id = add_node(t, a->parent_node_id, a->name, a->kind);
        t->nodes[id].mode = a->mode; t->nodes[id].size = a->size; t->nodes[id].address = a->address;
        ((_LoreRevisionTreeAddCompleteEventData*)echo(c, "REVISION_TREE_ADD_COMPLETE", -1))->node_id = id;
    } else if (!strcmp(op, "modify")) {
        ARGS(LoreRevisionTreeModifyArgs);
        Node* n = held_node(c, t, a->node_id);
        if (!n) return c->status;
        n->mode = a->mode; n->size = a->size; n->address = a->address;
        echo(c, "REVISION_TREE_MODIFY_COMPLETE", -1);
    } else if (!strcmp(op, "move")) {
        ARGS(LoreRevisionTreeMoveArgs);
        Node* n = held_node(c, t, a->node_id);
        if (!n || !held_node(c, t, a->destination_parent_id)) return c->status;
        n->parent = a->destination_parent_id;
        if (a->dst_name.len) { free(n->name); n->name = keep(a->dst_name); }
        echo(c, "REVISION_TREE_MOVE_COMPLETE", -1);
    } else if (!strcmp(op, "delete")) {
        ARGS(LoreRevisionTreeDeleteArgs);
        if (!a->node_id) return fail(c, 1, "%s cannot be deleted", "the root node");
        if (!held_node(c, t, a->node_id)) return c->status;
        t->nodes[a->node_id].alive = 0;
        for (int changed = 1; changed;) {
            changed = 0;
            for (int i = 1; i < t->n_nodes; i++) if (t->nodes[i].alive && !t->nodes[t->nodes[i].parent].alive) { t->nodes[i].alive = 0; changed = 1; }
        }
        echo(c, "REVISION_TREE_DELETE_COMPLETE", -1);
    } else if (!strcmp(op, "list_children")) {
        ARGS(LoreRevisionTreeListChildrenArgs);
        if (!held_node(c, t, a->parent_node_id)) return c->status;
        for (int i = 1; i < t->n_nodes; i++) if (t->nodes[i].alive && t->nodes[i].parent == a->parent_node_id) child_event(c, "REVISION_TREE_CHILD", t, (uint32_t)i);
    } else if (!strcmp(op, "node_info")) {
        ARGS(LoreRevisionTreeNodeInfoArgs);
        if (!held_node(c, t, a->node_id)) return c->status;
        child_event(c, "REVISION_TREE_NODE_INFO", t, a->node_id);
        _LoreRevisionTreeNodeInfoEventData* e = last(c, "REVISION_TREE_NODE_INFO");
        char path[1024]; node_path(t, a->node_id, path, sizeof path);
        digest(path, strlen(path), e->file_id.data, 16);
        e->root_info.is_root = a->node_id == 0; e->root_info.creation_timestamp = (int64_t)t->created;
        e->root_info.author_identity = sdup(c, c->globals->identity);
        for (int i = 0; i < n_metas; i++) e->root_info.metadata_key_count += !strcmp(metas[i].scope, scope);
    } else if (!strcmp(op, "node_path")) {
        ARGS(LoreRevisionTreeNodePathArgs);
        if (!held_node(c, t, a->node_id)) return c->status;
        char path[1024]; node_path(t, a->node_id, path, sizeof path);
        ((_LoreRevisionTreeNodePathEventData*)echo(c, "REVISION_TREE_NODE_PATH", -1))->path = cstr(c, path);
    } else if (!strcmp(op, "resolve_path")) {
        ARGS(LoreRevisionTreeResolvePathArgs);
        uint32_t at = 0;
        for (size_t from = 0; from < a->path.len;) {
            size_t len = 0;
            while (from + len < a->path.len && a->path.ptr[from + len] != '/') len++;
            int found = -1;
            for (int i = 1; i < t->n_nodes && len; i++)
                if (t->nodes[i].alive && t->nodes[i].parent == at && eq(view(t->nodes[i].name), (LoreString){ a->path.ptr + from, len })) found = i;
            if (len && found < 0) return fail_s(c, 2, "path %s not found", a->path);
            if (len) at = (uint32_t)found;
            from += len + 1;
        }
        ((_LoreRevisionTreeResolvePathCompleteEventData*)echo(c, "REVISION_TREE_RESOLVE_PATH_COMPLETE", -1))->node_id = at;
    } else if (!strcmp(op, "metadata_set")) {
        ARGS(LoreRevisionTreeMetadataSetArgs);
        LoreMetadataTypeArray formats = { (uint32_t*)&a->format, 1 };
        LoreStringArray keys = { (LoreString*)&a->key, 1 }, values = { (LoreString*)&a->value, 1 };
        if (!meta_set(c, scope, &keys, &values, &formats, 0, 1, 1)) return c->status;
        char buf[32]; snprintf(buf, sizeof buf, "%.*s", (int)(a->value.len > 30 ? 30 : a->value.len), a->value.ptr);
        meta_store(scope, a->key, a->value, a->format, strtoull(buf, NULL, 10));
        echo(c, "REVISION_TREE_METADATA_SET_COMPLETE", -1);
    } else if (!strcmp(op, "metadata_get")) {
        ARGS(LoreRevisionTreeMetadataGetArgs);
        Meta* m = find_meta(scope, a->key);
        if (!m) return fail_s(c, 2, "metadata key %s not found", a->key);
        ((_LoreRevisionTreeMetadataGetCompleteEventData*)echo(c, "REVISION_TREE_METADATA_GET_COMPLETE", -1))->value = meta_value(c, m);
    } else if (!strcmp(op, "commit")) {
        char text[8192]; size_t n = 0;
        for (int i = 1; i < t->n_nodes && n < sizeof text - 1; i++) if (t->nodes[i].alive) n += snprintf(text + n, sizeof text - n, "%u/%s/%u;", t->nodes[i].parent, t->nodes[i].name, t->nodes[i].kind);
        _LoreRevisionTreeCommitCompleteEventData* e = echo(c, "REVISION_TREE_COMMIT_COMPLETE", -1);
        digest(text, n < sizeof text ? n : sizeof text, e->revision_hash.data, 32);
        e->new_tip_hash = e->revision_hash;
    } else {
        for (int i = 0; i < t->n_nodes; i++) free(t->nodes[i].name);
        free(t->nodes);
        trees[ti] = trees[--n_trees];
        echo(c, "REVISION_TREE_CLOSE_COMPLETE", -1);
    }
    return 0;
}

/* ---------- the operations ---------- */
static const Op OPS[] = {
    { "auth_login_with_token", &D_LoreAuthLoginWithTokenArgs, "token", NULL, NULL, h_auth_login_with_token },
    { "auth_list", &D_LoreAuthListArgs, NULL, NULL, NULL, h_auth_list },
    { "auth_local_user_info", &D_LoreAuthLocalUserInfoArgs, NULL, NULL, NULL, h_auth_local_user_info },
    { "auth_user_info", &D_LoreAuthUserInfoArgs, "user_ids", "user_ids", NULL, h_auth_user_info },
    { "auth_login_interactive", &D_LoreAuthLoginInteractiveArgs, "remote_url", NULL, NULL, h_auth_login_interactive },
    { "auth_logout", &D_LoreAuthLogoutArgs, "user_id", NULL, NULL, h_auth_logout },
    { "auth_clear", &D_LoreAuthClearArgs, NULL, NULL, NULL, h_auth_clear },
    { "branch_create", &D_LoreBranchCreateArgs, "branch", NULL, NULL, h_branch_create },
    { "branch_list", &D_LoreBranchListArgs, NULL, NULL, NULL, h_branch_list },
    { "branch_info", &D_LoreBranchInfoArgs, "branch", NULL, NULL, h_branch_info },
    { "branch_archive", &D_LoreBranchArchiveArgs, "branch", NULL, NULL, h_branch_archive },
    { "branch_protect", &D_LoreBranchProtectArgs, "branch", NULL, NULL, h_branch_protect },
    { "branch_unprotect", &D_LoreBranchUnprotectArgs, "branch", NULL, NULL, h_branch_protect },
    { "branch_reset", &D_LoreBranchResetArgs, "branch", NULL, NULL, h_branch_reset },
    { "branch_switch", &D_LoreBranchSwitchArgs, "branch", NULL, NULL, h_branch_switch },
    { "branch_push", &D_LoreBranchPushArgs, "branch", NULL, NULL, h_branch_push },
    { "branch_diff", &D_LoreBranchDiffArgs, "source target", NULL, "BRANCH_DIFF_BEGIN BRANCH_DIFF_CHANGE_BEGIN BRANCH_DIFF_CHANGE BRANCH_DIFF_CHANGE_END BRANCH_DIFF_CONFLICT_BEGIN BRANCH_DIFF_CONFLICT_END BRANCH_DIFF_END", NULL },
    { "branch_metadata_set", &D_LoreBranchMetadataSetArgs, "branch keys", "keys", NULL, h_metadata_set },
    { "branch_metadata_get", &D_LoreBranchMetadataGetArgs, "branch key", NULL, NULL, h_metadata_get },
    { "branch_metadata_clear", &D_LoreBranchMetadataClearArgs, "branch", NULL, NULL, h_metadata_clear },
    { "branch_merge_start", &D_LoreBranchMergeStartArgs, "branch", NULL, "BRANCH_MERGE_START_BEGIN BRANCH_MERGE_START_END", h_sync_start },
    { "branch_merge_into", &D_LoreBranchMergeIntoArgs, "branch", NULL, "BRANCH_MERGE_INTO_FILE_BEGIN BRANCH_MERGE_INTO_FILE BRANCH_MERGE_INTO_FILE_END BRANCH_MERGE_INTO_FRAGMENT_BEGIN BRANCH_MERGE_INTO_FRAGMENT_PROGRESS BRANCH_MERGE_INTO_FRAGMENT_END BRANCH_MERGE_INTO_SYNC_BEGIN BRANCH_MERGE_INTO_SYNC_END BRANCH_MERGE_INTO_REVISION", NULL },
    { "branch_merge_abort", &D_LoreBranchMergeAbortArgs, NULL, NULL, "BRANCH_MERGE_ABORT_BEGIN BRANCH_MERGE_ABORT_END", NULL },
    { "branch_merge_resolve", &D_LoreBranchMergeResolveArgs, "paths", "paths", "BRANCH_MERGE_RESOLVE_FILE* BRANCH_MERGE_RESOLVE_REVISION", NULL },
    { "branch_merge_resolve_mine", &D_LoreBranchMergeResolveMineArgs, "paths", "paths", "BRANCH_MERGE_RESOLVE_FILE* BRANCH_MERGE_RESOLVE_REVISION", NULL },
    { "branch_merge_resolve_theirs", &D_LoreBranchMergeResolveTheirsArgs, "paths", "paths", "BRANCH_MERGE_RESOLVE_FILE* BRANCH_MERGE_RESOLVE_REVISION", NULL },
    { "branch_merge_unresolve", &D_LoreBranchMergeUnresolveArgs, "paths", "paths", "BRANCH_MERGE_UNRESOLVE_FILE* BRANCH_MERGE_UNRESOLVE_REVISION", NULL },
    { "branch_merge_restart", &D_LoreBranchMergeRestartArgs, "paths", "paths", "BRANCH_MERGE_CONFLICT_FILE*", NULL },
    { "revision_revert", &D_LoreRevisionRevertArgs, "revision", NULL, "REVERT_START_BEGIN REVERT_START_END", h_sync_start },
    { "revision_revert_abort", &D_LoreRevisionRevertAbortArgs, NULL, NULL, "REVERT_ABORT_BEGIN REVERT_ABORT_END", NULL },
    { "revision_revert_resolve", &D_LoreRevisionRevertResolveArgs, "paths", "paths", "REVERT_RESOLVE_FILE* REVERT_RESOLVE_REVISION", NULL },
    { "revision_revert_resolve_mine", &D_LoreRevisionRevertResolveMineArgs, "paths", "paths", "REVERT_RESOLVE_FILE* REVERT_RESOLVE_REVISION", NULL },
    { "revision_revert_resolve_theirs", &D_LoreRevisionRevertResolveTheirsArgs, "paths", "paths", "REVERT_RESOLVE_FILE* REVERT_RESOLVE_REVISION", NULL },
    { "revision_revert_unresolve", &D_LoreRevisionRevertUnresolveArgs, "paths", "paths", "REVERT_UNRESOLVE_FILE* REVERT_UNRESOLVE_REVISION", NULL },
    { "revision_revert_restart", &D_LoreRevisionRevertRestartArgs, "paths", "paths", "REVERT_CONFLICT_FILE*", NULL },
    { "file_stage", &D_LoreFileStageArgs, "paths", "paths", "FILE_STAGE_BEGIN FILE_STAGE_FILE* FILE_STAGE_PROGRESS FILE_STAGE_REVISION FILE_STAGE_END", h_file_counts },
    { "file_stage_merge", &D_LoreFileStageMergeArgs, "paths", "paths", "FILE_STAGE_BEGIN FILE_STAGE_FILE* FILE_STAGE_PROGRESS FILE_STAGE_REVISION FILE_STAGE_END", h_file_counts },
    { "file_stage_move", &D_LoreFileStageMoveArgs, "from_path to_path", NULL, "FILE_STAGE_BEGIN FILE_STAGE_FILE FILE_STAGE_PROGRESS FILE_STAGE_REVISION FILE_STAGE_END", h_file_counts },
    { "file_unstage", &D_LoreFileUnstageArgs, "paths", "paths", "FILE_UNSTAGE_BEGIN FILE_UNSTAGE_FILE* FILE_UNSTAGE_PROGRESS FILE_UNSTAGE_REVISION FILE_UNSTAGE_END", h_file_counts },
    { "file_dirty", &D_LoreFileDirtyArgs, "paths", "paths", "FILE_STAGE_FILE*", NULL },
    { "file_dirty_copy", &D_LoreFileDirtyCopyArgs, "from_path to_path", NULL, "FILE_STAGE_FILE", h_path_pair },
    { "file_dirty_move", &D_LoreFileDirtyMoveArgs, "from_path to_path", NULL, "FILE_STAGE_FILE", h_path_pair },
    { "file_reset", &D_LoreFileResetArgs, "paths", "paths", "FILE_RESET_BEGIN FILE_RESET_FILE* FILE_RESET_PROGRESS FILE_RESET_END", h_file_counts },
    { "file_reset_to_last_merged", &D_LoreFileResetToLastMergedArgs, "paths", "paths", "FILE_RESET_BEGIN FILE_RESET_FILE* FILE_RESET_PROGRESS FILE_RESET_END", h_file_counts },
    { "file_info", &D_LoreFileInfoArgs, "paths", "paths", "FILE_INFO*", NULL },
    { "file_hash", &D_LoreFileHashArgs, "paths", "paths", "FILE_HASH*", NULL },
    { "file_history", &D_LoreFileHistoryArgs, "path", NULL, "FILE_HISTORY", NULL },
    { "file_diff", &D_LoreFileDiffArgs, "paths", "paths", "FILE_DIFF*", NULL },
    { "file_dump", &D_LoreFileDumpArgs, "path", NULL, "FILE_DUMP", NULL },
    { "file_write", &D_LoreFileWriteArgs, "path", NULL, "FILE_WRITE", NULL },
    { "file_obliterate", &D_LoreFileObliterateArgs, "path", NULL, "FILE_OBLITERATE", NULL },
    { "file_metadata_set", &D_LoreFileMetadataSetArgs, "paths keys", "keys", NULL, h_metadata_set },
    { "file_metadata_get", &D_LoreFileMetadataGetArgs, "path key", NULL, NULL, h_metadata_get },
    { "file_metadata_list", &D_LoreFileMetadataListArgs, "path", NULL, NULL, h_metadata_list },
    { "file_metadata_clear", &D_LoreFileMetadataClearArgs, "path", NULL, NULL, h_metadata_clear },
    { "file_dependency_add", &D_LoreFileDependencyAddArgs, "paths dependencies", "paths", NULL, h_dependency_change },
    { "file_dependency_remove", &D_LoreFileDependencyRemoveArgs, "paths dependencies", "paths", NULL, h_dependency_change },
    { "file_dependency_list", &D_LoreFileDependencyListArgs, "paths", "paths", NULL, h_dependency_list },
    { "layer_add", &D_LoreLayerAddArgs, "target_path", NULL, NULL, h_layer_add },
    { "layer_remove", &D_LoreLayerRemoveArgs, "target_path", NULL, NULL, h_layer_remove },
    { "layer_list", &D_LoreLayerListArgs, NULL, NULL, NULL, h_layer_list },
    { "link_add", &D_LoreLinkAddArgs, "link_path", NULL, NULL, h_link_add },
    { "link_update", &D_LoreLinkUpdateArgs, "link_path", NULL, NULL, h_link_update },
    { "link_remove", &D_LoreLinkRemoveArgs, "link_path", NULL, NULL, h_link_remove },
    { "link_list", &D_LoreLinkListArgs, NULL, NULL, NULL, h_link_list },
    { "lock_file_acquire", &D_LoreLockFileAcquireArgs, "paths", "paths", NULL, h_lock_acquire },
    { "lock_file_release", &D_LoreLockFileReleaseArgs, "paths", "paths", NULL, h_lock_release },
    { "lock_file_query", &D_LoreLockFileQueryArgs, NULL, NULL, NULL, h_lock_query },
    { "lock_file_status", &D_LoreLockFileStatusArgs, "paths", "paths", NULL, h_lock_status },
    { "notification_subscribe", &D_LoreNotificationSubscribeArgs, NULL, NULL, NULL, h_notification },
    { "notification_unsubscribe", &D_LoreNotificationUnsubscribeArgs, NULL, NULL, NULL, h_notification },
    { "repository_create", &D_LoreRepositoryCreateArgs, "repository_url", NULL, "REPOSITORY_CREATE", h_repository },
    { "repository_clone", &D_LoreRepositoryCloneArgs, "repository_url", "root_files", "REPOSITORY_CLONE_BEGIN REPOSITORY_CLONE_PROGRESS REPOSITORY_CLONE_END", h_repository },
    { "repository_info", &D_LoreRepositoryInfoArgs, NULL, NULL, "REPOSITORY_DATA", h_repository },
    { "repository_list", &D_LoreRepositoryListArgs, NULL, NULL, "REPOSITORY_LIST_ENTRY", NULL },
    { "repository_config_get", &D_LoreRepositoryConfigGetArgs, "key", NULL, "REPOSITORY_CONFIG_GET", NULL },
    { "repository_update_path", &D_LoreRepositoryUpdatePathArgs, NULL, NULL, "REPOSITORY_DATA", h_repository },
    { "repository_instance_list", &D_LoreRepositoryInstanceListArgs, NULL, NULL, "REPOSITORY_INSTANCE", NULL },
    { "repository_instance_prune", &D_LoreRepositoryInstancePruneArgs, NULL, NULL, "REPOSITORY_INSTANCE", NULL },
    { "repository_status", &D_LoreRepositoryStatusArgs, NULL, "paths", "REPOSITORY_STATUS_REVISION REPOSITORY_STATUS_FILE* REPOSITORY_STATUS_COUNT REPOSITORY_STATUS_SUMMARY", h_repository },
    { "repository_dump", &D_LoreRepositoryDumpArgs, NULL, NULL, "REPOSITORY_DUMP_BEGIN REPOSITORY_STATE_DUMP REPOSITORY_STATE_DUMP_NODE REPOSITORY_DUMP_END", NULL },
    { "repository_verify_state", &D_LoreRepositoryVerifyStateArgs, NULL, NULL, NULL, h_verify_state },
    { "repository_store_immutable_query", &D_LoreRepositoryStoreImmutableQueryArgs, "address", NULL, "REPOSITORY_STORE_IMMUTABLE_QUERY", NULL },
    { "repository_flush", &D_LoreRepositoryFlushArgs, NULL, NULL, "PROGRESS", NULL },
    { "repository_gc", &D_LoreRepositoryGcArgs, NULL, NULL, "MAINTENANCE", NULL },
    { "repository_release", &D_LoreRepositoryReleaseArgs, NULL, NULL, "PROGRESS", NULL },
    { "repository_metadata_set", &D_LoreRepositoryMetadataSetArgs, "keys", "keys", NULL, h_metadata_set },
    { "repository_metadata_get", &D_LoreRepositoryMetadataGetArgs, "key", NULL, NULL, h_metadata_get },
    { "repository_metadata_clear", &D_LoreRepositoryMetadataClearArgs, NULL, NULL, NULL, h_metadata_clear },
    { "revision_commit", &D_LoreRevisionCommitArgs, "message", NULL, "REVISION_COMMIT_BEGIN REVISION_COMMIT_PROGRESS REVISION_COMMIT_REVISION REVISION_COMMIT_END", h_commit },
    { "revision_amend", &D_LoreRevisionAmendArgs, "message", NULL, "REVISION_COMMIT_BEGIN REVISION_COMMIT_PROGRESS REVISION_COMMIT_REVISION REVISION_COMMIT_END", h_commit },
    { "revision_info", &D_LoreRevisionInfoArgs, "revision", NULL, NULL, h_revision_info },
    { "revision_diff", &D_LoreRevisionDiffArgs, "paths", "paths", "REVISION_DIFF_FILE*", NULL },
    { "revision_find", &D_LoreRevisionFindArgs, "key", NULL, "REVISION_FIND", NULL },
    { "revision_history", &D_LoreRevisionHistoryArgs, NULL, NULL, "REVISION_HISTORY REVISION_HISTORY_ENTRY", NULL },
    { "revision_restore", &D_LoreRevisionRestoreArgs, NULL, NULL, "REVISION_RESTORE_FILE_BEGIN REVISION_RESTORE_FILE REVISION_RESTORE_FILE_END REVISION_RESTORE_FRAGMENT_BEGIN REVISION_RESTORE_FRAGMENT_PROGRESS REVISION_RESTORE_FRAGMENT_END REVISION_RESTORE_SYNC_BEGIN REVISION_RESTORE_SYNC_END REVISION_RESTORE_REVISION", NULL },
    { "revision_sync", &D_LoreRevisionSyncArgs, NULL, "root_files", NULL, h_revision_sync },
    { "revision_metadata_set", &D_LoreRevisionMetadataSetArgs, "keys", "keys", NULL, h_metadata_set },
    { "revision_metadata_get", &D_LoreRevisionMetadataGetArgs, "key", NULL, NULL, h_metadata_get },
    { "revision_metadata_list", &D_LoreRevisionMetadataListArgs, NULL, NULL, NULL, h_metadata_list },
    { "revision_metadata_clear", &D_LoreRevisionMetadataClearArgs, NULL, NULL, NULL, h_metadata_clear },
    { "service_start", &D_LoreServiceStartArgs, NULL, NULL, "PROGRESS", NULL },
    { "service_stop", &D_LoreServiceStopArgs, NULL, NULL, "PROGRESS", NULL },
    { "shared_store_create", &D_LoreSharedStoreCreateArgs, "path", NULL, NULL, h_shared_store },
    { "shared_store_info", &D_LoreSharedStoreInfoArgs, NULL, NULL, NULL, h_shared_store },
    { "shared_store_set_use_automatically", &D_LoreSharedStoreSetUseAutomaticallyArgs, NULL, NULL, NULL, h_shared_store },
    { "storage_open", &D_LoreStorageOpenArgs, NULL, NULL, NULL, h_storage_open },
    { "storage_close", &D_LoreStorageCloseArgs, "handle", NULL, NULL, h_storage },
    { "storage_flush", &D_LoreStorageFlushArgs, "handle", NULL, NULL, h_storage },
    { "storage_put", &D_LoreStoragePutArgs, "handle items", "items", NULL, h_storage },
    { "storage_put_file", &D_LoreStoragePutFileArgs, "handle items", "items", NULL, h_storage },
    { "storage_upload", &D_LoreStorageUploadArgs, "handle items", "items", NULL, h_storage },
    { "storage_copy", &D_LoreStorageCopyArgs, "handle items", "items", NULL, h_storage },
    { "storage_obliterate", &D_LoreStorageObliterateArgs, "handle items", "items", NULL, h_storage },
    { "storage_get", &D_LoreStorageGetArgs, "handle items", "items", NULL, h_storage },
    { "storage_get_file", &D_LoreStorageGetFileArgs, "handle items", "items", NULL, h_storage },
    { "storage_get_metadata", &D_LoreStorageGetMetadataArgs, "handle items", "items", NULL, h_storage },
    { "revision_tree_load", &D_LoreRevisionTreeLoadArgs, "store", NULL, NULL, h_tree_load },
    { "revision_tree_add", &D_LoreRevisionTreeAddArgs, "handle name", NULL, NULL, h_tree },
    { "revision_tree_modify", &D_LoreRevisionTreeModifyArgs, "handle", NULL, NULL, h_tree },
    { "revision_tree_move", &D_LoreRevisionTreeMoveArgs, "handle", NULL, NULL, h_tree },
    { "revision_tree_delete", &D_LoreRevisionTreeDeleteArgs, "handle", NULL, NULL, h_tree },
    { "revision_tree_list_children", &D_LoreRevisionTreeListChildrenArgs, "handle", NULL, NULL, h_tree },
    { "revision_tree_node_info", &D_LoreRevisionTreeNodeInfoArgs, "handle", NULL, NULL, h_tree },
    { "revision_tree_node_path", &D_LoreRevisionTreeNodePathArgs, "handle", NULL, NULL, h_tree },
    { "revision_tree_resolve_path", &D_LoreRevisionTreeResolvePathArgs, "handle", NULL, NULL, h_tree },
    { "revision_tree_metadata_set", &D_LoreRevisionTreeMetadataSetArgs, "handle key", NULL, NULL, h_tree },
    { "revision_tree_metadata_get", &D_LoreRevisionTreeMetadataGetArgs, "handle key", NULL, NULL, h_tree },
    { "revision_tree_commit", &D_LoreRevisionTreeCommitArgs, "handle", NULL, NULL, h_tree },
    { "revision_tree_close", &D_LoreRevisionTreeCloseArgs, "handle", NULL, NULL, h_tree },
};

static const Op* find_op(const char* name) {
    for (size_t i = 0; i < sizeof(OPS) / sizeof(OPS[0]); i++) if (!strcmp(OPS[i].name, name)) return &OPS[i];
    fprintf(stderr, "lorelib stand-in: unknown operation %s\n", name);
    abort();
}

#define OP(n, T) \
    EXPORT int lore_##n(const LoreGlobalArgs* g, const T* a, LoreCallbackConfig cb) { return run(find_op(#n), g, a, cb, 0); } \
    EXPORT void lore_##n##_async(const LoreGlobalArgs* g, const T* a, LoreCallbackConfig cb) { run(find_op(#n), g, a, cb, 1); }
OP(auth_user_info, LoreAuthUserInfoArgs)
OP(auth_login_with_token, LoreAuthLoginWithTokenArgs)
OP(auth_list, LoreAuthListArgs)
OP(auth_logout, LoreAuthLogoutArgs)
OP(auth_clear, LoreAuthClearArgs)
OP(auth_local_user_info, LoreAuthLocalUserInfoArgs)
OP(auth_login_interactive, LoreAuthLoginInteractiveArgs)
OP(branch_create, LoreBranchCreateArgs)
OP(branch_info, LoreBranchInfoArgs)
OP(branch_diff, LoreBranchDiffArgs)
OP(branch_protect, LoreBranchProtectArgs)
OP(branch_unprotect, LoreBranchUnprotectArgs)
OP(branch_archive, LoreBranchArchiveArgs)
OP(branch_list, LoreBranchListArgs)
OP(branch_merge_abort, LoreBranchMergeAbortArgs)
OP(branch_merge_unresolve, LoreBranchMergeUnresolveArgs)
OP(branch_merge_into, LoreBranchMergeIntoArgs)
OP(branch_merge_resolve, LoreBranchMergeResolveArgs)
OP(branch_merge_resolve_mine, LoreBranchMergeResolveMineArgs)
OP(branch_merge_resolve_theirs, LoreBranchMergeResolveTheirsArgs)
OP(branch_merge_restart, LoreBranchMergeRestartArgs)
OP(branch_merge_start, LoreBranchMergeStartArgs)
OP(branch_switch, LoreBranchSwitchArgs)
OP(branch_reset, LoreBranchResetArgs)
OP(branch_push, LoreBranchPushArgs)
OP(branch_metadata_get, LoreBranchMetadataGetArgs)
OP(branch_metadata_set, LoreBranchMetadataSetArgs)
OP(branch_metadata_clear, LoreBranchMetadataClearArgs)
OP(file_info, LoreFileInfoArgs)
OP(file_diff, LoreFileDiffArgs)
OP(file_hash, LoreFileHashArgs)
OP(file_history, LoreFileHistoryArgs)
OP(file_metadata_clear, LoreFileMetadataClearArgs)
OP(file_metadata_get, LoreFileMetadataGetArgs)
OP(file_metadata_list, LoreFileMetadataListArgs)
OP(file_metadata_set, LoreFileMetadataSetArgs)
OP(file_reset, LoreFileResetArgs)
OP(file_reset_to_last_merged, LoreFileResetToLastMergedArgs)
OP(file_stage, LoreFileStageArgs)
OP(file_stage_merge, LoreFileStageMergeArgs)
OP(file_stage_move, LoreFileStageMoveArgs)
OP(file_dirty, LoreFileDirtyArgs)
OP(file_dirty_move, LoreFileDirtyMoveArgs)
OP(file_dirty_copy, LoreFileDirtyCopyArgs)
OP(file_unstage, LoreFileUnstageArgs)
OP(file_write, LoreFileWriteArgs)
OP(file_obliterate, LoreFileObliterateArgs)
OP(file_dump, LoreFileDumpArgs)
OP(file_dependency_add, LoreFileDependencyAddArgs)
OP(file_dependency_remove, LoreFileDependencyRemoveArgs)
OP(file_dependency_list, LoreFileDependencyListArgs)
OP(lock_file_acquire, LoreLockFileAcquireArgs)
OP(lock_file_status, LoreLockFileStatusArgs)
OP(lock_file_query, LoreLockFileQueryArgs)
OP(lock_file_release, LoreLockFileReleaseArgs)
OP(link_add, LoreLinkAddArgs)
OP(link_remove, LoreLinkRemoveArgs)
OP(link_list, LoreLinkListArgs)
OP(link_update, LoreLinkUpdateArgs)
OP(repository_clone, LoreRepositoryCloneArgs)
OP(repository_info, LoreRepositoryInfoArgs)
OP(repository_dump, LoreRepositoryDumpArgs)
OP(repository_create, LoreRepositoryCreateArgs)
OP(repository_flush, LoreRepositoryFlushArgs)
OP(repository_gc, LoreRepositoryGcArgs)
OP(repository_release, LoreRepositoryReleaseArgs)
OP(layer_add, LoreLayerAddArgs)
OP(layer_remove, LoreLayerRemoveArgs)
OP(layer_list, LoreLayerListArgs)
OP(repository_list, LoreRepositoryListArgs)
OP(repository_status, LoreRepositoryStatusArgs)
OP(repository_store_immutable_query, LoreRepositoryStoreImmutableQueryArgs)
OP(repository_verify_state, LoreRepositoryVerifyStateArgs)
OP(revision_commit, LoreRevisionCommitArgs)
OP(revision_amend, LoreRevisionAmendArgs)
OP(revision_info, LoreRevisionInfoArgs)
OP(revision_diff, LoreRevisionDiffArgs)
OP(revision_find, LoreRevisionFindArgs)
OP(revision_history, LoreRevisionHistoryArgs)
OP(revision_restore, LoreRevisionRestoreArgs)
OP(revision_metadata_clear, LoreRevisionMetadataClearArgs)
OP(revision_metadata_get, LoreRevisionMetadataGetArgs)
OP(revision_metadata_list, LoreRevisionMetadataListArgs)
OP(revision_metadata_set, LoreRevisionMetadataSetArgs)
OP(revision_sync, LoreRevisionSyncArgs)
OP(revision_revert, LoreRevisionRevertArgs)
OP(revision_revert_abort, LoreRevisionRevertAbortArgs)
OP(revision_revert_unresolve, LoreRevisionRevertUnresolveArgs)
OP(revision_revert_restart, LoreRevisionRevertRestartArgs)
OP(revision_revert_resolve, LoreRevisionRevertResolveArgs)
OP(revision_revert_resolve_mine, LoreRevisionRevertResolveMineArgs)
OP(revision_revert_resolve_theirs, LoreRevisionRevertResolveTheirsArgs)
OP(shared_store_create, LoreSharedStoreCreateArgs)
OP(shared_store_info, LoreSharedStoreInfoArgs)
OP(shared_store_set_use_automatically, LoreSharedStoreSetUseAutomaticallyArgs)
OP(storage_open, LoreStorageOpenArgs)
OP(storage_put, LoreStoragePutArgs)
OP(storage_get, LoreStorageGetArgs)
OP(storage_close, LoreStorageCloseArgs)
OP(storage_flush, LoreStorageFlushArgs)
OP(storage_get_metadata, LoreStorageGetMetadataArgs)
OP(storage_obliterate, LoreStorageObliterateArgs)
OP(storage_copy, LoreStorageCopyArgs)
OP(storage_put_file, LoreStoragePutFileArgs)
OP(storage_get_file, LoreStorageGetFileArgs)
OP(storage_upload, LoreStorageUploadArgs)
OP(service_start, LoreServiceStartArgs)
OP(service_stop, LoreServiceStopArgs)
OP(notification_subscribe, LoreNotificationSubscribeArgs)
OP(notification_unsubscribe, LoreNotificationUnsubscribeArgs)
OP(repository_metadata_get, LoreRepositoryMetadataGetArgs)
OP(repository_metadata_set, LoreRepositoryMetadataSetArgs)
OP(repository_metadata_clear, LoreRepositoryMetadataClearArgs)
OP(repository_instance_list, LoreRepositoryInstanceListArgs)
OP(repository_instance_prune, LoreRepositoryInstancePruneArgs)
OP(repository_update_path, LoreRepositoryUpdatePathArgs)
OP(repository_config_get, LoreRepositoryConfigGetArgs)
OP(revision_tree_load, LoreRevisionTreeLoadArgs)
OP(revision_tree_add, LoreRevisionTreeAddArgs)
OP(revision_tree_modify, LoreRevisionTreeModifyArgs)
OP(revision_tree_move, LoreRevisionTreeMoveArgs)
OP(revision_tree_delete, LoreRevisionTreeDeleteArgs)
OP(revision_tree_list_children, LoreRevisionTreeListChildrenArgs)
OP(revision_tree_node_info, LoreRevisionTreeNodeInfoArgs)
OP(revision_tree_node_path, LoreRevisionTreeNodePathArgs)
OP(revision_tree_resolve_path, LoreRevisionTreeResolvePathArgs)
OP(revision_tree_metadata_set, LoreRevisionTreeMetadataSetArgs)
OP(revision_tree_metadata_get, LoreRevisionTreeMetadataGetArgs)
OP(revision_tree_commit, LoreRevisionTreeCommitArgs)
OP(revision_tree_close, LoreRevisionTreeCloseArgs)

EXPORT intptr_t lore_version(void) { return (intptr_t)"lorelib stand-in 0.1 (not the engine)"; }
EXPORT int lore_set_thread_limit(size_t count) { return count == 0 ? 1 : 0; }
EXPORT int lore_log_configure(const LoreLogConfig* config) {
    pthread_mutex_lock(&lock); log_level = config->level; pthread_mutex_unlock(&lock);
    return 0;
}
EXPORT int lore_shutdown(void) {
    pthread_mutex_lock(&lock);
    for (int i = 0; i < n_branches; i++) { free(branches[i].name); free(branches[i].category); }
    free(branches); branches = NULL; n_branches = 0; current_branch = -1;
    while (n_logins) drop_login(n_logins - 1);
    for (int i = 0; i < n_metas; i++) { free(metas[i].scope); free(metas[i].key); free(metas[i].data); }
    for (int i = 0; i < n_deps; i++) { for (int t = 0; t < deps[i].n_tags; t++) free(deps[i].tags[t]); free(deps[i].tags); free(deps[i].path); free(deps[i].dependency); }
    for (int i = 0; i < n_layers; i++) { free(layers[i].target_path); free(layers[i].source_repository); free(layers[i].source_path); free(layers[i].metadata); }
    for (int i = 0; i < n_links; i++) { free(links[i].link); free(links[i].link_path); free(links[i].source_path); free(links[i].pin); }
    for (int i = 0; i < n_locks; i++) { free(locks[i].branch); free(locks[i].path); free(locks[i].owner); }
    for (int i = 0; i < n_items; i++) free(items[i].data);
    for (int i = 0; i < n_trees; i++) { for (int k = 0; k < trees[i].n_nodes; k++) free(trees[i].nodes[k].name); free(trees[i].nodes); }
    free(metas); free(deps); free(layers); free(links); free(locks); free(items); free(stores); free(trees); free(shared_path); free(shared_remote);
    metas = NULL; deps = NULL; layers = NULL; links = NULL; locks = NULL; items = NULL; stores = NULL; trees = NULL; shared_path = shared_remote = NULL;
    n_metas = n_deps = n_layers = n_links = n_locks = n_items = n_stores = n_trees = 0;
    notifications = 0; log_level = 0; shared_automatically = 0;
    pthread_mutex_unlock(&lock);
    return 0;
}
