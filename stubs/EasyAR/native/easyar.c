/*
 * Stand-in for the proprietary native EasyAR library (libEasyAR.so), which no package registry serves.
 * It implements only the easyar_* functions that the C# binding in src/easyar reaches, each with the
 * signature of its DllImport in src/easyar/Detail.cs and the ABI the binding and this file share.
 * Plain data and math is done for real (reference counting, strings, lists, buffers, camera math,
 * OBJ files); computer-vision tracking needs a camera and is not done: trackers only keep targets.
 *
 * Conventions: every object starts with Obj (reference count, type name, destroy function), so every
 * X__retain / X__dtor / X__typeName is one generic operation. Strings and lists are plain owned values.
 * Image and screen coordinates are normalized to [0, 1] with x to the right and y downwards.
 */
#include <math.h>
#include <stdarg.h>
#include <stdbool.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

/* ---- objects ---- */

typedef struct Obj { int refs; const char *type; void (*destroy)(struct Obj *); } Obj;

static void *obj_new(size_t size, const char *type, void (*destroy)(Obj *))
{
    Obj *o = calloc(1, size);
    o->refs = 1;
    o->type = type;
    o->destroy = destroy;
    return o;
}

static void *retain(void *p)
{
    if (p) { __atomic_add_fetch(&((Obj *)p)->refs, 1, __ATOMIC_ACQ_REL); }
    return p;
}

static void release(void *p)
{
    Obj *o = p;
    if (o && __atomic_sub_fetch(&o->refs, 1, __ATOMIC_ACQ_REL) == 0) {
        if (o->destroy) { o->destroy(o); }
        free(o);
    }
}

#define CLASS(X) \
    void easyar_##X##__dtor(void *This) { release(This); } \
    void easyar_##X##__retain(void *This, void **Return) { *Return = retain(This); } \
    const char *easyar_##X##__typeName(void *This) { return ((Obj *)This)->type; }

CLASS(Buffer) CLASS(BufferDictionary) CLASS(BufferPool) CLASS(Image) CLASS(CameraParameters)
CLASS(ObjectTargetParameters) CLASS(Target) CLASS(ObjectTarget) CLASS(CADTarget) CLASS(ObjectTracker)
CLASS(CADTracker) CLASS(CallbackScheduler) CLASS(ImmediateCallbackScheduler) CLASS(FeedbackFrameSink)
CLASS(OutputFrameSource)

typedef struct { bool has_value; void *value; } OptionalOfObject;

static void optional(OptionalOfObject *r, void *value)
{
    r->has_value = value != NULL;
    r->value = value;
}

/* ---- strings ---- */

typedef struct { char *b; size_t n; } String;

static String *str_new(const char *b, size_t n)
{
    String *s = malloc(sizeof *s);
    s->b = malloc(n + 1);
    if (n) { memcpy(s->b, b, n); }
    s->b[n] = 0;
    s->n = n;
    return s;
}

static String *str_c(const char *c) { return str_new(c, strlen(c)); }
static String *str_dup(const String *s) { return str_new(s->b, s->n); }
static void str_free(String *s) { if (s) { free(s->b); free(s); } }
static void str_set(String **field, const String *value) { str_free(*field); *field = str_dup(value); }

void easyar_String_from_utf8(const char *begin, const char *end, String **Return) { *Return = str_new(begin, (size_t)(end - begin)); }
const char *easyar_String_begin(String *This) { return This->b; }
const char *easyar_String_end(String *This) { return This->b + This->n; }
void easyar_String_copy(String *This, String **Return) { *Return = str_dup(This); }
void easyar_String__dtor(String *This) { str_free(This); }

/* ---- log and functors ---- */

typedef struct { void *state; void (*func)(void *, String **); void (*destroy)(void *); } FunctorOfVoid;
typedef struct { void *state; void (*func)(void *, void *, bool, String **); void (*destroy)(void *); } FunctorOfVoidFromTargetAndBool;
typedef struct { void *state; void (*func)(void *, int, String *, String **); void (*destroy)(void *); } FunctorOfVoidFromLogLevelAndString;

enum { LogError, LogWarning, LogInfo };
static FunctorOfVoidFromLogLevelAndString log_func; /* func NULL: standard error */

static void log_msg(int level, const char *fmt, ...)
{
    va_list ap, ap2;
    va_start(ap, fmt);
    va_copy(ap2, ap);
    int n = vsnprintf(NULL, 0, fmt, ap);
    char *text = malloc((size_t)n + 1);
    vsnprintf(text, (size_t)n + 1, fmt, ap2);
    va_end(ap2);
    va_end(ap);
    if (log_func.func) {
        String *message = str_new(text, (size_t)n), *exception = NULL;
        log_func.func(log_func.state, level, message, &exception);
        str_free(message);
        if (exception) {
            /* Not logged through the function that just failed. */
            fprintf(stderr, "EasyAR: log function failed: %s\n", exception->b);
            str_free(exception);
        }
    } else {
        static const char *names[] = { "Error", "Warning", "Info" };
        fprintf(stderr, "EasyAR %s: %s\n", names[level >= 0 && level <= 2 ? level : 0], text);
    }
    free(text);
}

static void log_exception(String *exception)
{
    if (exception) {
        log_msg(LogError, "callback failed: %s", exception->b);
        str_free(exception);
    }
}

static void set_log_func(FunctorOfVoidFromLogLevelAndString func)
{
    FunctorOfVoidFromLogLevelAndString old = log_func;
    log_func = func;
    if (old.destroy) { old.destroy(old.state); }
}

void easyar_Log_setLogFunc(FunctorOfVoidFromLogLevelAndString func) { set_log_func(func); }
void easyar_Log_resetLogFunc(void) { set_log_func((FunctorOfVoidFromLogLevelAndString){ 0 }); }

/* Runs a one-shot target callback (a missing _func is a null callback), then lets it go. */
static void answer(FunctorOfVoidFromTargetAndBool callback, void *target, bool ok)
{
    if (callback.func) {
        String *exception = NULL;
        callback.func(callback.state, target, ok, &exception);
        log_exception(exception);
    }
    if (callback.destroy) { callback.destroy(callback.state); }
}

/* ---- lists ---- */

typedef struct { float x, y, z; } Vec3F;
typedef struct { int n; bool vec; void **items; Vec3F *v; } List;

static List *list_new(int n, bool vec)
{
    List *l = calloc(1, sizeof *l);
    l->n = n;
    l->vec = vec;
    if (vec) { l->v = calloc((size_t)n + 1, sizeof *l->v); } else { l->items = calloc((size_t)n + 1, sizeof *l->items); }
    return l;
}

static List *list_copy(const List *s)
{
    List *l = list_new(s->n, s->vec);
    for (int i = 0; i < s->n; ++i) {
        if (s->vec) { l->v[i] = s->v[i]; } else { l->items[i] = retain(s->items[i]); }
    }
    return l;
}

static void list_push(List *l, void *item)
{
    l->items = realloc(l->items, (size_t)(l->n + 2) * sizeof *l->items);
    l->items[l->n++] = item;
}

static void list_free(List *l)
{
    for (int i = 0; !l->vec && i < l->n; ++i) { release(l->items[i]); }
    free(l->items);
    free(l->v);
    free(l);
}

#define LIST(X) \
    void easyar_ListOf##X##__dtor(List *This) { list_free(This); } \
    void easyar_ListOf##X##_copy(List *This, List **Return) { *Return = list_copy(This); } \
    int easyar_ListOf##X##_size(List *This) { return This->n; }

LIST(Target) LIST(ObjectTarget) LIST(CADTarget) LIST(Vec3F)
void *easyar_ListOfTarget_at(List *This, int index) { return This->items[index]; }
void *easyar_ListOfObjectTarget_at(List *This, int index) { return This->items[index]; }
void *easyar_ListOfCADTarget_at(List *This, int index) { return This->items[index]; }
Vec3F easyar_ListOfVec3F_at(List *This, int index) { return This->v[index]; }

/* ---- buffers ---- */

typedef struct BufferPool { Obj h; int block_size, capacity, out; } BufferPool;
typedef struct { Obj h; char *data; int size; BufferPool *pool; FunctorOfVoid deleter; } Buffer;

static void buffer_destroy(Obj *o)
{
    Buffer *b = (Buffer *)o;
    free(b->data);
    if (b->pool) {
        __atomic_sub_fetch(&b->pool->out, 1, __ATOMIC_ACQ_REL);
        release(b->pool);
    }
    if (b->deleter.func) {
        String *exception = NULL;
        b->deleter.func(b->deleter.state, &exception);
        log_exception(exception);
    }
    if (b->deleter.destroy) { b->deleter.destroy(b->deleter.state); }
}

static Buffer *buffer_new(int size)
{
    Buffer *b = obj_new(sizeof(Buffer), "Buffer", buffer_destroy);
    b->size = size > 0 ? size : 0;
    b->data = calloc((size_t)b->size + 1, 1);
    return b;
}

void easyar_BufferPool__ctor(int block_size, int capacity, BufferPool **Return)
{
    BufferPool *p = obj_new(sizeof(BufferPool), "BufferPool", NULL);
    p->block_size = block_size;
    p->capacity = capacity;
    *Return = p;
}

int easyar_BufferPool_block_size(BufferPool *This) { return This->block_size; }
int easyar_BufferPool_capacity(BufferPool *This) { return This->capacity; }
int easyar_BufferPool_size(BufferPool *This) { return __atomic_load_n(&This->out, __ATOMIC_ACQUIRE); }

void easyar_BufferPool_tryAcquire(BufferPool *This, OptionalOfObject *Return)
{
    if (__atomic_add_fetch(&This->out, 1, __ATOMIC_ACQ_REL) > This->capacity) {
        __atomic_sub_fetch(&This->out, 1, __ATOMIC_ACQ_REL);
        optional(Return, NULL);
        return;
    }
    Buffer *b = buffer_new(This->block_size);
    b->pool = retain(This);
    optional(Return, b);
}

/* There is no Java VM here: the handle is wrapped as an empty Buffer that runs the deleter at its end. */
static Buffer *wrap(FunctorOfVoid deleter)
{
    Buffer *b = buffer_new(0);
    b->deleter = deleter;
    return b;
}

void easyar_JniUtility_wrapByteArray(void *bytes, bool readOnly, FunctorOfVoid deleter, Buffer **Return) { *Return = wrap(deleter); }
void easyar_JniUtility_wrapBuffer(void *directBuffer, FunctorOfVoid deleter, Buffer **Return) { *Return = wrap(deleter); }

typedef struct { Obj h; int n, cap; String **keys; Buffer **values; } BufferDictionary;

static void dict_clear(BufferDictionary *d)
{
    for (int i = 0; i < d->n; ++i) {
        str_free(d->keys[i]);
        release(d->values[i]);
    }
    d->n = 0;
}

static void dict_destroy(Obj *o)
{
    BufferDictionary *d = (BufferDictionary *)o;
    dict_clear(d);
    free(d->keys);
    free(d->values);
}

static BufferDictionary *dict_new(void) { return obj_new(sizeof(BufferDictionary), "BufferDictionary", dict_destroy); }

static int dict_find(BufferDictionary *d, const String *key)
{
    for (int i = 0; i < d->n; ++i) {
        if (d->keys[i]->n == key->n && memcmp(d->keys[i]->b, key->b, key->n) == 0) { return i; }
    }
    return -1;
}

void easyar_BufferDictionary__ctor(BufferDictionary **Return) { *Return = dict_new(); }
int easyar_BufferDictionary_count(BufferDictionary *This) { return This->n; }
bool easyar_BufferDictionary_contains(BufferDictionary *This, String *path) { return dict_find(This, path) >= 0; }

void easyar_BufferDictionary_tryGet(BufferDictionary *This, String *path, OptionalOfObject *Return)
{
    int i = dict_find(This, path);
    optional(Return, i >= 0 ? retain(This->values[i]) : NULL);
}

void easyar_BufferDictionary_set(BufferDictionary *This, String *path, Buffer *buffer)
{
    int i = dict_find(This, path);
    retain(buffer);
    if (i >= 0) {
        release(This->values[i]);
        This->values[i] = buffer;
        return;
    }
    if (This->n == This->cap) {
        This->cap = This->cap ? This->cap * 2 : 4;
        This->keys = realloc(This->keys, (size_t)This->cap * sizeof *This->keys);
        This->values = realloc(This->values, (size_t)This->cap * sizeof *This->values);
    }
    This->keys[This->n] = str_dup(path);
    This->values[This->n++] = buffer;
}

bool easyar_BufferDictionary_remove(BufferDictionary *This, String *path)
{
    int i = dict_find(This, path);
    if (i < 0) { return false; }
    str_free(This->keys[i]);
    release(This->values[i]);
    --This->n;
    memmove(This->keys + i, This->keys + i + 1, (size_t)(This->n - i) * sizeof *This->keys);
    memmove(This->values + i, This->values + i + 1, (size_t)(This->n - i) * sizeof *This->values);
    return true;
}

void easyar_BufferDictionary_clear(BufferDictionary *This) { dict_clear(This); }

/* ---- image ---- */

typedef struct { Obj h; Buffer *buffer; int format, width, height; } Image;

static void image_destroy(Obj *o) { release(((Image *)o)->buffer); }

void easyar_Image__ctor(Buffer *buffer, int format, int width, int height, Image **Return)
{
    Image *i = obj_new(sizeof(Image), "Image", image_destroy);
    i->buffer = retain(buffer);
    i->format = format;
    i->width = width;
    i->height = height;
    *Return = i;
}

void easyar_Image_buffer(Image *This, Buffer **Return) { *Return = retain(This->buffer); }
int easyar_Image_format(Image *This) { return This->format; }
int easyar_Image_width(Image *This) { return This->width; }
int easyar_Image_height(Image *This) { return This->height; }
bool easyar_Image_empty(Image *This) { return This->width * This->height == 0; }

/* ---- camera parameters ---- */

typedef struct { int x, y; } Vec2I;
typedef struct { float x, y; } Vec2F;
typedef struct { float data[16]; } Matrix44F; /* row-major, translation in 3, 7, 11 */
enum { CameraDefault, CameraBack, CameraFront };
#define DEFAULT_HORIZONTAL_FOV_DEGREES 60.0

typedef struct { Obj h; Vec2I size; Vec2F focal, principal; int type, orientation; } CameraParameters;

static CameraParameters *camera_new(Vec2I size, Vec2F focal, Vec2F principal, int type, int orientation)
{
    CameraParameters *c = obj_new(sizeof(CameraParameters), "CameraParameters", NULL);
    c->size = size;
    c->focal = focal;
    c->principal = principal;
    c->type = type;
    c->orientation = orientation;
    return c;
}

void easyar_CameraParameters__ctor(Vec2I size, Vec2F focalLength, Vec2F principalPoint, int cameraDeviceType, int cameraOrientation, CameraParameters **Return)
{
    *Return = camera_new(size, focalLength, principalPoint, cameraDeviceType, cameraOrientation);
}

void easyar_CameraParameters_createWithDefaultIntrinsics(Vec2I size, int cameraDeviceType, int cameraOrientation, CameraParameters **Return)
{
    float f = (float)(size.x * 0.5 / tan(DEFAULT_HORIZONTAL_FOV_DEGREES * M_PI / 360.0));
    *Return = camera_new(size, (Vec2F){ f, f }, (Vec2F){ size.x * 0.5f, size.y * 0.5f }, cameraDeviceType, cameraOrientation);
}

Vec2I easyar_CameraParameters_size(CameraParameters *This) { return This->size; }
Vec2F easyar_CameraParameters_focalLength(CameraParameters *This) { return This->focal; }
Vec2F easyar_CameraParameters_principalPoint(CameraParameters *This) { return This->principal; }
int easyar_CameraParameters_cameraDeviceType(CameraParameters *This) { return This->type; }
int easyar_CameraParameters_cameraOrientation(CameraParameters *This) { return This->orientation; }

int easyar_CameraParameters_imageOrientation(CameraParameters *This, int screenRotation)
{
    int o = This->type == CameraFront ? This->orientation + screenRotation : This->orientation - screenRotation + 360;
    return (o % 360 + 360) % 360;
}

bool easyar_CameraParameters_imageHorizontalFlip(CameraParameters *This, bool manualHorizontalFlip)
{
    return This->type == CameraFront ? !manualHorizontalFlip : manualHorizontalFlip;
}

/* The 2x2 map a[] from image NDC (x right, y up) to screen NDC: turned clockwise by the image
 * orientation (a multiple of 90), scaled so the image fills the viewport, mirrored on request. */
static void image_to_screen(CameraParameters *c, float aspect, int rotation, bool combiningFlip, bool manualFlip, double a[4])
{
    static const double cosq[] = { 1, 0, -1, 0 }, sinq[] = { 0, 1, 0, -1 };
    int q = easyar_CameraParameters_imageOrientation(c, rotation) / 90 % 4;
    double w = c->size.x > 0 ? c->size.x : 1, h = c->size.y > 0 ? c->size.y : 1;
    double image_aspect = q % 2 ? h / w : w / h, sx = 1, sy = 1;
    if (aspect <= 0) { aspect = (float)image_aspect; }
    if (image_aspect > aspect) { sx = image_aspect / aspect; } else { sy = aspect / image_aspect; }
    if (combiningFlip && easyar_CameraParameters_imageHorizontalFlip(c, manualFlip)) { sx = -sx; }
    a[0] = sx * cosq[q];
    a[1] = sx * sinq[q];
    a[2] = -sy * sinq[q];
    a[3] = sy * cosq[q];
}

Matrix44F easyar_CameraParameters_projection(CameraParameters *This, float nearPlane, float farPlane, float viewportAspectRatio, int screenRotation, bool combiningFlip, bool manualHorizontalFlip)
{
    /* Perspective from the intrinsics (camera looking down -Z, pixel y downwards), then the screen map. */
    double w = This->size.x > 0 ? This->size.x : 1, h = This->size.y > 0 ? This->size.y : 1, a[4];
    double p[2][4] = {
        { 2 * This->focal.x / w, 0, 1 - 2 * This->principal.x / w, 0 },
        { 0, 2 * This->focal.y / h, 2 * This->principal.y / h - 1, 0 },
    };
    image_to_screen(This, viewportAspectRatio, screenRotation, combiningFlip, manualHorizontalFlip, a);
    Matrix44F m = { { 0 } };
    for (int c = 0; c < 4; ++c) {
        m.data[c] = (float)(a[0] * p[0][c] + a[1] * p[1][c]);
        m.data[4 + c] = (float)(a[2] * p[0][c] + a[3] * p[1][c]);
    }
    m.data[10] = -(farPlane + nearPlane) / (farPlane - nearPlane);
    m.data[11] = -2 * farPlane * nearPlane / (farPlane - nearPlane);
    m.data[14] = -1;
    return m;
}

Matrix44F easyar_CameraParameters_imageProjection(CameraParameters *This, float viewportAspectRatio, int screenRotation, bool combiningFlip, bool manualHorizontalFlip)
{
    double a[4];
    image_to_screen(This, viewportAspectRatio, screenRotation, combiningFlip, manualHorizontalFlip, a);
    Matrix44F m = { { 0 } };
    m.data[0] = (float)a[0];
    m.data[1] = (float)a[1];
    m.data[4] = (float)a[2];
    m.data[5] = (float)a[3];
    m.data[10] = m.data[15] = 1;
    return m;
}

/* Maps normalized coordinates (y downwards) through the 2x2 map m, in NDC. */
static Vec2F map_normalized(const double m[4], Vec2F p)
{
    double x = 2 * p.x - 1, y = 1 - 2 * p.y;
    return (Vec2F){ (float)((m[0] * x + m[1] * y + 1) / 2), (float)((1 - (m[2] * x + m[3] * y)) / 2) };
}

Vec2F easyar_CameraParameters_screenCoordinatesFromImageCoordinates(CameraParameters *This, float viewportAspectRatio, int screenRotation, bool combiningFlip, bool manualHorizontalFlip, Vec2F imageCoordinates)
{
    double a[4];
    image_to_screen(This, viewportAspectRatio, screenRotation, combiningFlip, manualHorizontalFlip, a);
    return map_normalized(a, imageCoordinates);
}

Vec2F easyar_CameraParameters_imageCoordinatesFromScreenCoordinates(CameraParameters *This, float viewportAspectRatio, int screenRotation, bool combiningFlip, bool manualHorizontalFlip, Vec2F screenCoordinates)
{
    double a[4];
    image_to_screen(This, viewportAspectRatio, screenRotation, combiningFlip, manualHorizontalFlip, a);
    double det = a[0] * a[3] - a[1] * a[2], inv[4] = { a[3] / det, -a[1] / det, -a[2] / det, a[0] / det };
    return map_normalized(inv, screenCoordinates);
}

bool easyar_CameraParameters_equalsTo(CameraParameters *This, CameraParameters *other)
{
    return This->size.x == other->size.x && This->size.y == other->size.y && This->focal.x == other->focal.x
        && This->focal.y == other->focal.y && This->principal.x == other->principal.x
        && This->principal.y == other->principal.y && This->type == other->type && This->orientation == other->orientation;
}

/* ---- targets ---- */

/* ObjectTarget and CADTarget: vertices as read, placed by transform * (localScale * v), then scaled. */
typedef struct {
    Obj h;
    int id;
    String *name, *uid, *meta;
    float scale, local_scale, transform[16], thresholds[3];
    int n;
    Vec3F *v;
} Target;

static int next_runtime_id;

static void target_destroy(Obj *o)
{
    Target *t = (Target *)o;
    str_free(t->name);
    str_free(t->uid);
    str_free(t->meta);
    free(t->v);
}

static Target *target_new(const char *type, const String *name, const String *uid, const String *meta, float scale)
{
    static const String empty = { "", 0 };
    Target *t = obj_new(sizeof(Target), type, target_destroy);
    t->id = __atomic_add_fetch(&next_runtime_id, 1, __ATOMIC_ACQ_REL);
    t->name = str_dup(name ? name : &empty);
    t->meta = str_dup(meta ? meta : &empty);
    if (uid && uid->n) {
        t->uid = str_dup(uid);
    } else {
        char generated[64];
        snprintf(generated, sizeof generated, "%08lx-%04x-%08x", (unsigned long)time(NULL), (unsigned)getpid() & 0xffff, (unsigned)t->id);
        t->uid = str_c(generated);
    }
    t->scale = scale;
    t->local_scale = 1;
    t->transform[0] = t->transform[5] = t->transform[10] = t->transform[15] = 1;
    return t;
}

static void target_add_vertex(Target *t, Vec3F v)
{
    if ((t->n & (t->n - 1)) == 0) { t->v = realloc(t->v, (size_t)(t->n ? t->n * 2 : 1) * sizeof *t->v); }
    t->v[t->n++] = v;
}

static void target_bounding_box(Target *t, bool gl, List **Return)
{
    Vec3F lo = { 0, 0, 0 }, hi = { 0, 0, 0 };
    for (int i = 0; i < t->n; ++i) {
        const float *m = t->transform;
        Vec3F v = { t->v[i].x * t->local_scale, t->v[i].y * t->local_scale, t->v[i].z * t->local_scale };
        float p[3];
        for (int r = 0; r < 3; ++r) { p[r] = m[r * 4] * v.x + m[r * 4 + 1] * v.y + m[r * 4 + 2] * v.z + m[r * 4 + 3]; }
        if (i == 0) { lo = hi = (Vec3F){ p[0], p[1], p[2] }; }
        lo = (Vec3F){ fminf(lo.x, p[0]), fminf(lo.y, p[1]), fminf(lo.z, p[2]) };
        hi = (Vec3F){ fmaxf(hi.x, p[0]), fmaxf(hi.y, p[1]), fmaxf(hi.z, p[2]) };
    }
    List *l = list_new(8, true);
    float s = t->scale, g = gl ? -1.0f : 1.0f;
    for (int i = 0; i < 8; ++i) {
        l->v[i] = (Vec3F){ (i & 1 ? hi.x : lo.x) * s, (i & 2 ? hi.y : lo.y) * s * g, (i & 4 ? hi.z : lo.z) * s * g };
    }
    *Return = l;
}

/* Target members, through either class name. */
#define TARGET_MEMBERS(X) \
    int easyar_##X##_runtimeID(Target *This) { return This->id; } \
    void easyar_##X##_uid(Target *This, String **Return) { *Return = str_dup(This->uid); } \
    void easyar_##X##_name(Target *This, String **Return) { *Return = str_dup(This->name); } \
    void easyar_##X##_setName(Target *This, String *name) { str_set(&This->name, name); } \
    void easyar_##X##_meta(Target *This, String **Return) { *Return = str_dup(This->meta); } \
    void easyar_##X##_setMeta(Target *This, String *data) { str_set(&This->meta, data); }

#define MODEL_TARGET_MEMBERS(X) \
    TARGET_MEMBERS(X) \
    void easyar_##X##__ctor(Target **Return) { *Return = target_new(#X, NULL, NULL, NULL, 1); } \
    float easyar_##X##_scale(Target *This) { return This->scale; } \
    bool easyar_##X##_setScale(Target *This, float scale) { if (scale <= 0) { return false; } This->scale = scale; return true; } \
    void easyar_##X##_boundingBox(Target *This, List **Return) { target_bounding_box(This, false, Return); } \
    void easyar_##X##_createFromObjectFile(String *path, int storageType, String *name, String *uid, String *meta, float scale, OptionalOfObject *Return) \
    { optional(Return, load_obj_file(#X, path, name, uid, meta, scale, NULL)); } \
    void easyar_##X##_setupAll(String *path, int storageType, List **Return) \
    { List *l = list_new(0, false); load_obj_file(#X, path, NULL, NULL, NULL, 1, l); *Return = l; }

/* ---- OBJ files: "v x y z" lines give vertices, "o name" lines start objects ---- */

/* Parses OBJ text into one target (all) or, with list, one per object: named by its `o` line (vertices
 * before the first one belong to it), or by def_name when the text has none. */
static Target *parse_obj(const char *type, const char *text, size_t len, const char *def_name, const String *name, const String *uid, const String *meta, float scale, List *list)
{
    String def = { (char *)def_name, strlen(def_name) };
    Target *cur = target_new(type, list ? &def : name, uid, meta, scale);
    bool named = false;
    const char *p = text, *end = text + len;
    while (p < end && *p) {
        const char *eol = p;
        while (eol < end && *eol && *eol != '\n') { ++eol; }
        char line[512];
        size_t n = (size_t)(eol - p) < sizeof line - 1 ? (size_t)(eol - p) : sizeof line - 1;
        memcpy(line, p, n);
        line[n] = 0;
        while (n && (line[n - 1] == '\r' || line[n - 1] == ' ' || line[n - 1] == '\t')) { line[--n] = 0; }
        char *s = line + strspn(line, " \t");
        Vec3F v;
        if (s[0] == 'v' && (s[1] == ' ' || s[1] == '\t') && sscanf(s + 1, "%f %f %f", &v.x, &v.y, &v.z) == 3) {
            target_add_vertex(cur, v);
        } else if (list && s[0] == 'o' && (s[1] == ' ' || s[1] == '\t')) {
            String oname = { s + 2 + strspn(s + 2, " \t"), 0 };
            oname.n = strlen(oname.b);
            if (named) {
                list_push(list, cur);
                cur = target_new(type, &oname, NULL, NULL, 1);
            } else {
                str_set(&cur->name, &oname);
            }
            named = true;
        }
        p = eol < end && *eol ? eol + 1 : eol;
    }
    if (list) { list_push(list, cur); }
    return cur;
}

/* App and Assets paths are relative to the working directory; Absolute paths are used as given. */
static Target *load_obj_file(const char *type, const String *path, const String *name, const String *uid, const String *meta, float scale, List *list)
{
    FILE *f = fopen(path->b, "rb");
    if (!f) {
        log_msg(LogError, "%s: cannot read OBJ file %s", type, path->b);
        return NULL;
    }
    size_t len = 0, cap = 4096, got;
    char *text = malloc(cap);
    while ((got = fread(text + len, 1, cap - len, f)) > 0) {
        len += got;
        if (len == cap) { text = realloc(text, cap *= 2); }
    }
    fclose(f);
    const char *base = strrchr(path->b, '/') ? strrchr(path->b, '/') + 1 : path->b;
    char stem[256];
    snprintf(stem, sizeof stem, "%s", base);
    if (strrchr(stem, '.')) { *strrchr(stem, '.') = 0; }
    Target *t = parse_obj(type, text, len, stem, name, uid, meta, scale, list);
    free(text);
    return t;
}

MODEL_TARGET_MEMBERS(ObjectTarget)
MODEL_TARGET_MEMBERS(CADTarget)
TARGET_MEMBERS(Target)

typedef struct {
    Obj h;
    BufferDictionary *dict;
    String *obj_path, *name, *uid, *meta;
    float scale;
} ObjectTargetParameters;

static void parameters_destroy(Obj *o)
{
    ObjectTargetParameters *p = (ObjectTargetParameters *)o;
    release(p->dict);
    str_free(p->obj_path);
    str_free(p->name);
    str_free(p->uid);
    str_free(p->meta);
}

void easyar_ObjectTargetParameters__ctor(ObjectTargetParameters **Return)
{
    ObjectTargetParameters *p = obj_new(sizeof(ObjectTargetParameters), "ObjectTargetParameters", parameters_destroy);
    p->dict = dict_new();
    p->obj_path = str_c("");
    p->name = str_c("");
    p->uid = str_c("");
    p->meta = str_c("");
    p->scale = 1;
    *Return = p;
}

void easyar_ObjectTargetParameters_bufferDictionary(ObjectTargetParameters *This, BufferDictionary **Return) { *Return = retain(This->dict); }

void easyar_ObjectTargetParameters_setBufferDictionary(ObjectTargetParameters *This, BufferDictionary *bufferDictionary)
{
    retain(bufferDictionary);
    release(This->dict);
    This->dict = bufferDictionary;
}

void easyar_ObjectTargetParameters_objPath(ObjectTargetParameters *This, String **Return) { *Return = str_dup(This->obj_path); }
void easyar_ObjectTargetParameters_setObjPath(ObjectTargetParameters *This, String *objPath) { str_set(&This->obj_path, objPath); }
void easyar_ObjectTargetParameters_name(ObjectTargetParameters *This, String **Return) { *Return = str_dup(This->name); }
void easyar_ObjectTargetParameters_setName(ObjectTargetParameters *This, String *name) { str_set(&This->name, name); }
void easyar_ObjectTargetParameters_uid(ObjectTargetParameters *This, String **Return) { *Return = str_dup(This->uid); }
void easyar_ObjectTargetParameters_setUid(ObjectTargetParameters *This, String *uid) { str_set(&This->uid, uid); }
void easyar_ObjectTargetParameters_meta(ObjectTargetParameters *This, String **Return) { *Return = str_dup(This->meta); }
void easyar_ObjectTargetParameters_setMeta(ObjectTargetParameters *This, String *meta) { str_set(&This->meta, meta); }
float easyar_ObjectTargetParameters_scale(ObjectTargetParameters *This) { return This->scale; }
void easyar_ObjectTargetParameters_setScale(ObjectTargetParameters *This, float size) { This->scale = size; }

void easyar_ObjectTarget_createFromParameters(ObjectTargetParameters *parameters, OptionalOfObject *Return)
{
    int i = dict_find(parameters->dict, parameters->obj_path);
    if (i < 0) {
        log_msg(LogError, "ObjectTarget: the buffer dictionary holds no OBJ file %s", parameters->obj_path->b);
        optional(Return, NULL);
        return;
    }
    Buffer *b = parameters->dict->values[i];
    optional(Return, parse_obj("ObjectTarget", b->data, (size_t)b->size, "", parameters->name, parameters->uid, parameters->meta, parameters->scale, NULL));
}

void easyar_CADTarget_updateTransform(Target *This, Matrix44F transform, float localScale)
{
    memcpy(This->transform, transform.data, sizeof This->transform);
    This->local_scale = localScale;
}

void easyar_CADTarget_createFromUnity(Buffer *vertices, Buffer *faces, Matrix44F transform, float localScale, OptionalOfObject *Return)
{
    if (vertices->size % 12 || faces->size % 12) {
        log_msg(LogError, "CADTarget: vertices and faces must be float and int triples");
        optional(Return, NULL);
        return;
    }
    Target *t = target_new("CADTarget", NULL, NULL, NULL, 1);
    for (int i = 0; i < vertices->size / 12; ++i) {
        Vec3F v;
        memcpy(&v, vertices->data + i * 12, sizeof v);
        target_add_vertex(t, v);
    }
    easyar_CADTarget_updateTransform(t, transform, localScale);
    optional(Return, t);
}

void easyar_CADTarget_updateTrackConfig(Target *This, float threshContrast, float threshConsist, float threshQuality)
{
    This->thresholds[0] = threshContrast;
    This->thresholds[1] = threshConsist;
    This->thresholds[2] = threshQuality;
}

void easyar_CADTarget_boundingBoxGL(Target *This, List **Return) { target_bounding_box(This, true, Return); }

/* ---- scheduler and trackers ---- */

/* The one immediate scheduler: callbacks handed over with it run at once, on the calling thread. */
static Obj immediate_scheduler = { 1, "ImmediateCallbackScheduler", NULL };

void easyar_ImmediateCallbackScheduler_getDefault(Obj **Return) { *Return = retain(&immediate_scheduler); }

typedef struct {
    Obj h;
    bool closed, started;
    int simultaneous;
    List *targets;
    Obj *sink, *source;
} Tracker;

static void tracker_destroy(Obj *o)
{
    Tracker *t = (Tracker *)o;
    list_free(t->targets);
    release(t->sink);
    release(t->source);
}

static Tracker *tracker_new(const char *type)
{
    Tracker *t = obj_new(sizeof(Tracker), type, tracker_destroy);
    t->simultaneous = 1;
    t->targets = list_new(0, false);
    t->sink = obj_new(sizeof(Obj), "FeedbackFrameSink", NULL);
    t->source = obj_new(sizeof(Obj), "OutputFrameSource", NULL);
    return t;
}

static void tracker_load(Tracker *t, Target *target, FunctorOfVoidFromTargetAndBool callback)
{
    if (!t->closed) { list_push(t->targets, retain(target)); }
    answer(callback, target, !t->closed);
}

static void tracker_unload(Tracker *t, Target *target, FunctorOfVoidFromTargetAndBool callback)
{
    List *l = t->targets;
    int i = 0;
    while (i < l->n && l->items[i] != target) { ++i; }
    bool found = !t->closed && i < l->n;
    if (found) {
        --l->n;
        memmove(l->items + i, l->items + i + 1, (size_t)(l->n - i) * sizeof *l->items);
    }
    answer(callback, target, found);
    if (found) { release(target); }
}

#define TRACKER(X) \
    bool easyar_##X##_isAvailable(void) { return true; } \
    void easyar_##X##_create(Tracker **Return) { *Return = tracker_new(#X); } \
    bool easyar_##X##_start(Tracker *This) { This->started = !This->closed; return This->started; } \
    void easyar_##X##_stop(Tracker *This) { This->started = false; } \
    void easyar_##X##_close(Tracker *This) { This->started = false; This->closed = true; } \
    void easyar_##X##_feedbackFrameSink(Tracker *This, Obj **Return) { *Return = retain(This->sink); } \
    void easyar_##X##_outputFrameSource(Tracker *This, Obj **Return) { *Return = retain(This->source); } \
    void easyar_##X##_loadTarget(Tracker *This, Target *target, Obj *callbackScheduler, FunctorOfVoidFromTargetAndBool callback) \
    { tracker_load(This, target, callback); } \
    void easyar_##X##_unloadTarget(Tracker *This, Target *target, Obj *callbackScheduler, FunctorOfVoidFromTargetAndBool callback) \
    { tracker_unload(This, target, callback); } \
    void easyar_##X##_targets(Tracker *This, List **Return) { *Return = list_copy(This->targets); }

TRACKER(ObjectTracker)
TRACKER(CADTracker)

bool easyar_ObjectTracker_setSimultaneousNum(Tracker *This, int num)
{
    if (num < 1) { return false; }
    This->simultaneous = num;
    return true;
}

int easyar_ObjectTracker_simultaneousNum(Tracker *This) { return This->simultaneous; }
