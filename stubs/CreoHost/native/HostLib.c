/* Plain stand-in for the Creo add-in's native host library Melnotro.Designer.PtcCreo.HostLib.dll (the bridge between
   Creo's toolkit and the add-in's CreoApp.CreoHost wrappers), which is not in the project and no registry serves.
   It keeps a small in-memory Creo session instead of Creo: models (name, type, folder, string/int/double
   parameters), windows showing them, the current window, config options, the version string, the add-in's UI
   commands and notification registrations, and each model's features (type, name, status, parameters; a
   component feature places another model) and an assembly's harnesses; the features the add-in makes from element
   trees, with their sketches' sections and their faces' planes, edges and textures (see below). Only the entry points
   below exist; the add-in's other wrappers (solid geometry, cabling, import/export...) find no entry point and fail with
   EntryPointNotFoundException, as nothing here models solid geometry (regenerating has nothing to compute).
   The CreoHost_* functions are the host's side: the stand-in "user" runs a command, opens a model, sets an option.
   Strings: CharSet.Unicode arguments are UTF-16 (uint16_t), CharSet.Ansi/Auto ones are UTF-8 (char). */

#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <unistd.h>
#include <math.h>

#define TWO_PI 6.283185307179586

typedef uint16_t wch;

#define NAME_LEN 260
#define LINE_LEN 81
#define MAX_WINDOWS 64

/* Toolkit statuses the wrappers compare with. */
#define PRO_TK_NO_ERROR 0
#define PRO_TK_GENERAL_ERROR -1
#define PRO_TK_BAD_INPUTS -2
#define PRO_TK_E_NOT_FOUND -4

/* Model types (ProModel.MdlType) and parameter value types (ProParameterValue.ValueType). */
#define PRO_ASSEMBLY 1
#define PRO_PART 2
#define VALUE_DOUBLE 50
#define VALUE_STRING 51
#define VALUE_INTEGER 52
#define VALUE_NOT_SET 58

static size_t wlen(const wch *s) { size_t n = 0; if (s) while (s[n]) n++; return n; }

static void wcopy(wch *dst, const wch *src, size_t cap)
{
    size_t n = 0;
    if (cap == 0) return;
    if (src) for (; src[n] && n + 1 < cap; n++) dst[n] = src[n];
    dst[n] = 0;
}

static int wequal_ci(const wch *a, const wch *b)
{
    size_t i = 0;
    for (;; i++) {
        wch x = a[i], y = b[i];
        if (x >= 'a' && x <= 'z') x -= 32;
        if (y >= 'a' && y <= 'z') y -= 32;
        if (x != y) return 0;
        if (!x) return 1;
    }
}

/* Byte strings (file paths) widened character by character. */
static void wfrombytes(wch *dst, const char *src, size_t cap)
{
    size_t n = 0;
    if (cap == 0) return;
    if (src) for (; src[n] && n + 1 < cap; n++) dst[n] = (unsigned char)src[n];
    dst[n] = 0;
}

/* ---------------------------------------------------------------- parameters */

typedef struct Value {
    int type;
    double d;
    int i;
    wch s[LINE_LEN];
} Value;

typedef struct Param {
    wch name[NAME_LEN];
    Value value;
    struct Param *next;
} Param;

/* ---------------------------------------------------------------- models and windows */

typedef struct Feature Feature;

typedef struct Model {
    wch name[NAME_LEN];
    wch dir[NAME_LEN];
    int type;
    int id;
    int modified;
    wch length_unit[8];
    int accuracy_type;          /* the solid's accuracy: 0 until set, then the toolkit's type (1 relative, 2 absolute) */
    double accuracy;
    Param *params;
    Feature *features;
    int next_feature_id;
    struct Model *harness_of;   /* the assembly a harness part belongs to */
    struct Model *next;
} Model;

struct Feature {
    int id, type, status;
    wch name[NAME_LEN];
    Param *params;
    Model *component;           /* the model a component feature places */
    double position[16];        /* where it places it (the toolkit's 4x4 transform, translation in 12..14) */
    struct Constr *constraints; /* the constraints that hold it (type and offset; references are not kept) */
    int constraint_count;
    struct Elem *tree;          /* the element tree a feature made by the add-in was created from */
    int incomplete;
    int has_appearance;         /* its surfaces' appearance (one record for all, as the add-in sets them) */
    unsigned char appearance[2176];
    struct Texture *textures[2]; /* the texture of its front and back faces, as the add-in set it (index: back face) */
    Feature *next;
};

/* A face's texture: its properties (ProTextureProps) and, for a decal, the image read from its file when it was set,
   as Creo takes the image into the model (the add-in deletes the file right after). */
typedef struct TextureProps { int type; double bump_height, decal_intensity; char decal_path[260]; } TextureProps;
typedef struct Texture { TextureProps props; unsigned char *image; long image_size; } Texture;

static void free_texture(Texture **t)
{
    if (*t) { free((*t)->image); free(*t); *t = NULL; }
}

static void free_textures(Feature *f)
{
    for (int i = 0; i < 2; i++) free_texture(&f->textures[i]);
}

static Model *models;
static int next_model_id = 1;

static struct { int used; Model *model; } windows[MAX_WINDOWS];
static int current_window = -1;

static Model *find_model(const wch *name, int type)
{
    for (Model *m = models; m; m = m->next)
        if ((type <= 0 || m->type == type) && wequal_ci(m->name, name)) return m;
    return NULL;
}

static Model *new_model(const wch *name, int type, const wch *dir)
{
    Model *m = calloc(1, sizeof(Model));
    wcopy(m->name, name, NAME_LEN);
    wcopy(m->dir, dir, NAME_LEN);
    m->type = type;
    m->id = next_model_id++;
    m->length_unit[0] = 'i'; m->length_unit[1] = 'n'; m->length_unit[2] = 0;
    m->next = models;
    models = m;
    return m;
}

static int window_of(Model *m)
{
    for (int i = 0; i < MAX_WINDOWS; i++)
        if (windows[i].used && windows[i].model == m) return i;
    return -1;
}

static int open_window(Model *m)
{
    int w = window_of(m);
    if (w >= 0) return w;
    for (int i = 0; i < MAX_WINDOWS; i++)
        if (!windows[i].used) { windows[i].used = 1; windows[i].model = m; return i; }
    return -1;
}

static void remove_model(Model *m)
{
    for (Model *o = models; o; o = o->next) {
        if (o->harness_of == m) o->harness_of = NULL;
        for (Feature *f = o->features; f; f = f->next) if (f->component == m) f->component = NULL;
    }
    for (int i = 0; i < MAX_WINDOWS; i++)
        if (windows[i].used && windows[i].model == m) windows[i].model = NULL;
    for (Model **p = &models; *p; p = &(*p)->next)
        if (*p == m) { *p = m->next; break; }
    while (m->params) { Param *n = m->params->next; free(m->params); m->params = n; }
    while (m->features) {
        Feature *f = m->features;
        m->features = f->next;
        while (f->params) { Param *n = f->params->next; free(f->params); f->params = n; }
        free_textures(f);
        free(f);
    }
    free(m);
}

static const char *type_extension(int type) { return type == PRO_ASSEMBLY ? "asm" : type == PRO_PART ? "prt" : "sec"; }

/* Model handles are the session's model records: every wrapper of one model gets the same handle, so freeing a
   wrapper does not free the model (ProMdlWrapper_Free is a no-op); erasing or deleting the model does. */

void *ProMdlWrapper_CurrentGet(void)
{
    return current_window >= 0 && windows[current_window].used ? windows[current_window].model : NULL;
}

void *ProMdlWrapper_ByNameGet(const wch *name, int type) { return find_model(name, type); }

/* Retrieving a model that is not in session fails: the stand-in reads no model files. */
void *ProMdlWrapper_MdlnameRetrieve(const wch *name, int type) { return find_model(name, type); }

void ProMdlWrapper_Free(void *model) { (void)model; }

void ProMdlWrapper_Delete(Model *model) { if (model) remove_model(model); }

void ProMdlWrapper_Erase(Model *model) { if (model) remove_model(model); }

void ProMdlWrapper_EraseAll(Model *model) { if (model) remove_model(model); }

/* A model is displayed in a window of its own or as a component of a displayed model. */
static int displayed(Model *m, int depth)
{
    if (window_of(m) >= 0) return 1;
    for (Model *d = models; d && depth < 16; d = d->next)
        for (Feature *f = d->features; f; f = f->next)
            if (f->component == m && d != m && displayed(d, depth + 1)) return 1;
    return 0;
}

void ProMdlWrapper_EraseNotDisplayed(void)
{
    Model *erase[256];
    int count = 0;
    for (Model *m = models; m && count < 256; m = m->next)
        if (!displayed(m, 0)) erase[count++] = m;
    for (int i = 0; i < count; i++) remove_model(erase[i]);
}

void ProMdlWrapper_Save(Model *model) { if (model) model->modified = 0; }

void ProMdlWrapper_Rename(Model *model, const wch *name) { if (model) { wcopy(model->name, name, NAME_LEN); model->modified = 1; } }

/* Shows the model in the current window, or in a new window that becomes current. */
void ProMdlWrapper_Display(Model *model)
{
    if (!model) return;
    if (current_window >= 0 && windows[current_window].used) windows[current_window].model = model;
    else current_window = open_window(model);
}

void ProMdlWrapper_TreetoolRefresh(Model *model) { (void)model; }

int ProMdlWrapper_TypeGet(Model *model) { return model ? model->type : -1; }

int ProMdlWrapper_IdGet(Model *model) { return model ? model->id : -1; }

void ProMdlWrapper_MdlnameGet(Model *model, wch *buffer, int capacity) { wcopy(buffer, model ? model->name : NULL, capacity); }

void ProMdlWrapper_DisplaynameGet(Model *model, int includeExtension, wch *buffer, int capacity)
{
    wcopy(buffer, model ? model->name : NULL, capacity);
    if (model && includeExtension) {
        size_t n = wlen(buffer);
        const char *ext = type_extension(model->type);
        if (n + 5 < (size_t)capacity) { buffer[n] = '.'; for (int i = 0; i < 3; i++) buffer[n + 1 + i] = ext[i]; buffer[n + 4] = 0; }
    }
}

void ProMdlWrapper_DirectoryPathGet(Model *model, wch *buffer, int capacity) { wcopy(buffer, model ? model->dir : NULL, capacity); }

int ProMdlWrapper_ModificationVerify(Model *model) { return model ? model->modified : 0; }

int ProMdlWrapper_IsModifiable(Model *model, int showUi) { (void)showUi; return model != NULL; }

int ProMdlWrapper_IsSaveAllowed(Model *model, int showUi) { (void)showUi; return model != NULL; }

int ProMdlWrapper_WindowGet(Model *model) { return model ? window_of(model) : -1; }

void ProMdlWrapper_VerstampGet(Model *model, char *buffer, int capacity)
{
    if (capacity > 0) snprintf(buffer, (size_t)capacity, "%d-%d", model ? model->id : 0, model ? model->modified : 0);
}

void ProMdlWrapper_SessionModels(int type, void (*callback)(void *))
{
    for (Model *m = models; m; m = m->next)
        if (m->type == type) callback(m);
}

/* Copying a template model needs its file; the stand-in has no model files, so the template is not found. */
int ProMdlWrapper_ModelFileCopy(int type, const wch *from, const wch *to)
{
    (void)type; (void)from; (void)to;
    return PRO_TK_E_NOT_FOUND;
}

/* The process's current folder. */
static void process_folder(wch *dst)
{
    char cwd[NAME_LEN];
    wfrombytes(dst, getcwd(cwd, sizeof cwd) ? cwd : "", NAME_LEN);
}

/* A new empty solid in session, in the process's current folder (not the working folder the add-in sets). */
void *ProSolidWrapper_MdlnameCreate(const wch *name, int type)
{
    wch folder[NAME_LEN];
    if (!name || !name[0] || find_model(name, type)) return NULL;
    process_folder(folder);
    Model *m = new_model(name, type, folder);
    m->modified = 1;
    return m;
}

void *ProAssemblyWrapper_CurrentGet(void)
{
    Model *m = ProMdlWrapper_CurrentGet();
    return m && m->type == PRO_ASSEMBLY ? m : NULL;
}

int ProWindowWrapper_CurrentGet(void) { return current_window >= 0 && windows[current_window].used ? current_window : -1; }

int ProWindowWrapper_CurrentSet(int window)
{
    if (window < 0 || window >= MAX_WINDOWS || !windows[window].used) return PRO_TK_BAD_INPUTS;
    current_window = window;
    return PRO_TK_NO_ERROR;
}

int ProWindowWrapper_Activate(int window) { return ProWindowWrapper_CurrentSet(window); }

/* The stand-in draws nothing, so refreshing, repainting and fitting the view only check the window. */
int ProWindowWrapper_Refit(int window) { return window >= 0 && window < MAX_WINDOWS && windows[window].used ? PRO_TK_NO_ERROR : PRO_TK_BAD_INPUTS; }
int ProWindowWrapper_Refresh(int window) { return ProWindowWrapper_Refit(window); }
int ProWindowWrapper_Repaint(int window) { return ProWindowWrapper_Refit(window); }

int ProWindowWrapper_Delete(int window)
{
    if (window < 0 || window >= MAX_WINDOWS || !windows[window].used) return PRO_TK_BAD_INPUTS;
    windows[window].used = 0;
    windows[window].model = NULL;
    if (current_window == window) current_window = -1;
    return PRO_TK_NO_ERROR;
}

int ProWindowWrapper_CurrentClose(void) { return ProWindowWrapper_Delete(current_window); }

int ProWindowWrapper_ObjectwindowCreate(const wch *name, int type)
{
    Model *m = find_model(name, type);
    return m ? open_window(m) : -1;
}

void *ProWindowWrapper_MdlGet(int window)
{
    return window >= 0 && window < MAX_WINDOWS && windows[window].used ? windows[window].model : NULL;
}

void ProWindowWrapper_IdsGet(void (*callback)(int))
{
    for (int i = 0; i < MAX_WINDOWS; i++)
        if (windows[i].used) callback(i);
}

typedef struct HarnessContext {
    int currentWindow, currentWindowStatus;
    void *currentModel;
    int currentModelStatus;
    void *currentWindowModel;
    int currentWindowModelStatus;
    int harnessWindow, harnessWindowStatus;
    int topWindow, topWindowStatus;
} HarnessContext;

void ProWindowWrapper_HarnessContextGet(Model *cabling, Model *top, HarnessContext *context)
{
    int current = ProWindowWrapper_CurrentGet();
    context->currentWindow = current;
    context->currentWindowStatus = current >= 0 ? PRO_TK_NO_ERROR : PRO_TK_E_NOT_FOUND;
    context->currentModel = ProMdlWrapper_CurrentGet();
    context->currentModelStatus = context->currentModel ? PRO_TK_NO_ERROR : PRO_TK_E_NOT_FOUND;
    context->currentWindowModel = ProWindowWrapper_MdlGet(current);
    context->currentWindowModelStatus = context->currentWindowModel ? PRO_TK_NO_ERROR : PRO_TK_E_NOT_FOUND;
    context->harnessWindow = cabling ? window_of(cabling) : -1;
    context->harnessWindowStatus = context->harnessWindow >= 0 ? PRO_TK_NO_ERROR : PRO_TK_E_NOT_FOUND;
    context->topWindow = top ? window_of(top) : -1;
    context->topWindowStatus = context->topWindow >= 0 ? PRO_TK_NO_ERROR : PRO_TK_E_NOT_FOUND;
}

/* ---------------------------------------------------------------- unit systems (a model's principal length unit) */

typedef struct UnitSystem { Model *model; } UnitSystem;
typedef struct Unit { wch name[8]; } Unit;

/* Other kinds of units than length are not kept; they read as an empty name. */
UnitSystem *ProUnitsystemWrapper_ModelGet(Model *model)
{
    if (!model) return NULL;
    UnitSystem *u = calloc(1, sizeof(UnitSystem));
    u->model = model;
    return u;
}

void ProUnitsystemWrapper_Free(UnitSystem *u) { free(u); }

Unit *ProUnitsystemWrapper_UnitGet(UnitSystem *u, int type)
{
    Unit *unit = calloc(1, sizeof(Unit));
    if (u && type == 0) wcopy(unit->name, u->model->length_unit, 8);
    return unit;
}

int ProUnitsystemWrapper_LengthUnitSet(Model *model, const wch *name)
{
    static const char *known[] = { "in", "mm", "cm", "m", "ft" };
    if (!model || !name) return PRO_TK_BAD_INPUTS;
    for (int i = 0; i < 5; i++) {
        wch k[8];
        size_t n = strlen(known[i]);
        for (size_t j = 0; j <= n; j++) k[j] = (unsigned char)known[i][j];
        if (wequal_ci(k, name)) { wcopy(model->length_unit, k, 8); model->modified = 1; return PRO_TK_NO_ERROR; }
    }
    return PRO_TK_BAD_INPUTS;
}

void ProUnitWrapper_Free(Unit *unit) { free(unit); }

void ProUnitWrapper_NameGet(Unit *unit, wch *buffer, int capacity) { wcopy(buffer, unit ? unit->name : NULL, capacity); }

/* ---------------------------------------------------------------- parameters of models */

/* A parameter of a model, or of one of its features when feature is set. */
typedef struct ParamRef { Model *model; Feature *feature; wch name[NAME_LEN]; } ParamRef;

static Param *find_in(Param *list, const wch *name)
{
    for (Param *p = list; p; p = p->next)
        if (wequal_ci(p->name, name)) return p;
    return NULL;
}

static Param *find_param(Model *m, const wch *name) { return find_in(m ? m->params : NULL, name); }

static Param **ref_list(ParamRef *r) { return r->feature ? &r->feature->params : &r->model->params; }

/* A handle to the parameter of this name of the model, or of its feature f when f is given. */
static ParamRef *param_ref(Model *m, const wch *name, Feature *f)
{
    ParamRef *r = calloc(1, sizeof(ParamRef));
    r->model = m;
    r->feature = f;
    wcopy(r->name, name, NAME_LEN);
    return r;
}

static Param *add_string_param(Param **list, const wch *name, const wch *value)
{
    Param *p = calloc(1, sizeof(Param));
    wcopy(p->name, name, NAME_LEN);
    p->value.type = VALUE_STRING;
    wcopy(p->value.s, value, LINE_LEN);
    p->next = *list;
    *list = p;
    return p;
}

Value *ProParamValueWrapper_Create(int type)
{
    Value *v = calloc(1, sizeof(Value));
    v->type = type;
    return v;
}

void ProParamValueWrapper_Free(Value *v) { free(v); }
void ProParamValueWrapper_SetDouble(Value *v, double d) { v->type = VALUE_DOUBLE; v->d = d; }
void ProParamValueWrapper_SetInt(Value *v, int i) { v->type = VALUE_INTEGER; v->i = i; }
void ProParamValueWrapper_SetString(Value *v, const wch *s) { v->type = VALUE_STRING; wcopy(v->s, s, LINE_LEN); }
int ProParamValueWrapper_ValueTypeGet(Value *v) { return v->type; }
double ProParamValueWrapper_GetDouble(Value *v) { return v->d; }
int ProParamValueWrapper_GetInt(Value *v) { return v->i; }
/* The wrapper's buffer holds 100 characters; a parameter line holds at most 80. */
void ProParamValueWrapper_GetString(Value *v, wch *buffer) { wcopy(buffer, v->s, LINE_LEN); }

/* A handle to a model's parameter of this name, or NULL when the model has none. */
ParamRef *ProParameterWrapper_InitModel(Model *model, const wch *name)
{
    return find_param(model, name) ? param_ref(model, name, NULL) : NULL;
}

ParamRef *ProParameterWrapper_CreateModelStringParameter(Model *model, const wch *name, const wch *value)
{
    if (!model || !name || !name[0] || find_param(model, name)) return NULL;
    add_string_param(&model->params, name, value);
    model->modified = 1;
    return param_ref(model, name, NULL);
}

void ProParameterWrapper_Free(ParamRef *r) { free(r); }

ParamRef *ProParameterWrapper_Clone(ParamRef *r)
{
    if (!r) return NULL;
    return param_ref(r->model, r->name, r->feature);
}

void ProParameterWrapper_Delete(ParamRef *r)
{
    if (!r || !r->model) return;
    for (Param **p = ref_list(r); *p; p = &(*p)->next)
        if (wequal_ci((*p)->name, r->name)) { Param *d = *p; *p = d->next; free(d); r->model->modified = 1; return; }
}

void ProParameterWrapper_ValueWithUnitsGet(ParamRef *r, Value *value, void *unit)
{
    (void)unit;
    Param *p = r ? find_in(*ref_list(r), r->name) : NULL;
    if (p) *value = p->value;
    else value->type = VALUE_NOT_SET;
}

void ProParameterWrapper_ValueWithUnitsSet(ParamRef *r, Value *value, void *unit)
{
    (void)unit;
    Param *p = r ? find_in(*ref_list(r), r->name) : NULL;
    if (p) { p->value = *value; r->model->modified = 1; }
}

int ProParameterWrapper_ParameterTypeGet(ParamRef *r)
{
    Param *p = r ? find_in(*ref_list(r), r->name) : NULL;
    return p ? p->value.type : VALUE_NOT_SET;
}

/* The wrapper's buffer holds 40 characters. */
void ProParameterWrapper_ParameterNameGet(ParamRef *r, wch *buffer) { wcopy(buffer, r ? r->name : NULL, 40); }

/* ---------------------------------------------------------------- features, model items, components, harnesses */

#define FEAT_DATUM 923
#define PRO_TYPE_FEATURE 3
#define PRO_FEAT_COMPONENT 1000
#define FEATURE_INVALID -1
#define FEATURE_ACTIVE 0
#define FEATURE_SUPPRESSED 5

/* A model item handle: the item of this type and id in its owner model (a feature, or the model itself). */
typedef struct Item { Model *owner; int type; int id; } Item;

static Feature *find_feature(Model *m, int id)
{
    for (Feature *f = m ? m->features : NULL; f; f = f->next)
        if (f->id == id) return f;
    return NULL;
}

static Feature *item_feature(Item *it) { return it && it->type == PRO_TYPE_FEATURE ? find_feature(it->owner, it->id) : NULL; }

Item *ProModelitemWrapper_Construct(Model *owner, int type, int id)
{
    Item *it = calloc(1, sizeof(Item));
    it->owner = owner;
    it->type = type;
    it->id = id;
    return it;
}

Item *ProModelitemWrapper_EmptyCreate(void) { return calloc(1, sizeof(Item)); }
/* Item records are kept for the session: the add-in wraps one handle in two wrappers (a feature made from another
   wrapper's item handle), each of which frees it. */
void ProModelitemWrapper_Free(Item *it) { (void)it; }
int ProModelitemWrapper_TypeGet(Item *it) { return it ? it->type : -1; }
int ProModelitemWrapper_IdGet(Item *it) { return it ? it->id : -1; }
Model *ProModelitemWrapper_OwnerGet(Item *it) { return it ? it->owner : NULL; }

/* The wrapper's buffer holds 40 characters. */
void ProModelitemWrapper_NameGet(Item *it, wch *buffer)
{
    Feature *f = item_feature(it);
    wcopy(buffer, f ? f->name : it && it->owner && it->id == it->owner->id ? it->owner->name : NULL, 40);
}

/* The model as an item of its own (type: the model's type, id: the model's id). */
Item *ProMdlWrapper_ToModelitem(Model *m) { return m ? ProModelitemWrapper_Construct(m, m->type, m->id) : NULL; }

/* Visits the model's features in the order they were made: callback(owner, item type, id). */
void ProSolidWrapper_VisitFeatures(Model *m, void (*callback)(Model *, int, int))
{
    int count = 0;
    for (Feature *f = m ? m->features : NULL; f; f = f->next) count++;
    for (int i = count - 1; i >= 0; i--) {
        Feature *f = m->features;
        for (int j = 0; j < i; j++) f = f->next;
        callback(m, PRO_TYPE_FEATURE, f->id);
    }
}

/* Nothing here is computed from the features, so regeneration always succeeds. */
int ProSolidWrapper_Regenerate(Model *m) { return m ? PRO_TK_NO_ERROR : PRO_TK_BAD_INPUTS; }

int ProFeatureWrapper_FeattypeGet(Item *it) { Feature *f = item_feature(it); return f ? f->type : -1; }
int ProFeatureWrapper_StatusGet(Item *it) { Feature *f = item_feature(it); return f ? f->status : FEATURE_INVALID; }

static int set_status(Item *it, int status)
{
    Feature *f = item_feature(it);
    if (!f) return PRO_TK_BAD_INPUTS;
    f->status = status;
    it->owner->modified = 1;
    return PRO_TK_NO_ERROR;
}

int ProFeatureWrapper_Suppress(Item *it, int regenFlags) { (void)regenFlags; return set_status(it, FEATURE_SUPPRESSED); }
int ProFeatureWrapper_Resume(Item *it, int regenFlags) { (void)regenFlags; return set_status(it, FEATURE_ACTIVE); }

/* The feature type's name as the model tree shows it: a datum plane's; the other types, and subtypes, read as no name. */
void ProFeatureWrapper_TypenameGet(Item *it, wch *buffer)
{
    Feature *f = item_feature(it);
    wfrombytes(buffer, f && f->type == FEAT_DATUM ? "DATUM PLANE" : "", NAME_LEN);
}
void ProFeatureWrapper_SubtypeGet(Item *it, wch *buffer) { (void)it; buffer[0] = 0; }

/* The model a component feature places. */
Model *ProAsmcompWrapper_MdlGet(Item *it) { Feature *f = item_feature(it); return f ? f->component : NULL; }

/* A parameter of a feature, or of a model given as its own item. */
ParamRef *ProParameterWrapper_InitModelitem(Item *it, const wch *name)
{
    Feature *f = item_feature(it);
    if (!f) return it && it->owner && it->id == it->owner->id ? ProParameterWrapper_InitModel(it->owner, name) : NULL;
    if (!find_in(f->params, name)) return NULL;
    return param_ref(it->owner, name, f);
}

ParamRef *ProParameterWrapper_CreateModelitemStringParameter(Item *it, const wch *name, const wch *value)
{
    Feature *f = item_feature(it);
    if (!f) return it && it->owner && it->id == it->owner->id ? ProParameterWrapper_CreateModelStringParameter(it->owner, name, value) : NULL;
    if (!name || !name[0] || find_in(f->params, name)) return NULL;
    add_string_param(&f->params, name, value);
    it->owner->modified = 1;
    return param_ref(it->owner, name, f);
}

/* Arrays the wrappers read item by item (ProArray). */
typedef struct Array { int count; void **items; } Array;

int ProArrayWrapper_SizeGet(Array *a) { return a ? a->count : 0; }
void *ProArrayWrapper_ItemGet(Array *a, int index) { return a && index >= 0 && index < a->count ? a->items[index] : NULL; }
void *ProArrayWrapper_ItemGetPtr(Array *a, int index) { return a && index >= 0 && index < a->count ? &a->items[index] : NULL; }
void ProArrayWrapper_Free(Array *a) { if (a) { free(a->items); free(a); } }

/* The harness parts of an assembly. */
Array *ProAssemblyWrapper_HarnessesCollect(Model *assembly)
{
    Array *a = calloc(1, sizeof(Array));
    for (Model *m = models; m; m = m->next)
        if (assembly && m->harness_of == assembly) {
            a->items = realloc(a->items, sizeof(void *) * (size_t)(a->count + 1));
            a->items[a->count++] = m;
        }
    return a;
}

/* ---------------------------------------------------------------- session, config and version */

typedef struct Option { char name[NAME_LEN]; wch value[NAME_LEN]; struct Option *next; } Option;
static Option *options;
static wch version[64] = { '1', '0', '.', '0', 0 };
static int decimal_places = 2;
static double accuracy_lower_bound = 0.0001;

static void to_key(char *key, const wch *name)
{
    size_t n = 0;
    for (; name && name[n] && n + 1 < NAME_LEN; n++) key[n] = (char)((name[n] >= 'A' && name[n] <= 'Z') ? name[n] + 32 : name[n]);
    key[n] = 0;
}

int ProConfigOptionSet(const wch *name, const wch *value)
{
    char key[NAME_LEN];
    if (!name || !name[0]) return PRO_TK_BAD_INPUTS;
    to_key(key, name);
    Option *o = options;
    while (o && strcmp(o->name, key)) o = o->next;
    if (!o) { o = calloc(1, sizeof(Option)); strcpy(o->name, key); o->next = options; options = o; }
    wcopy(o->value, value, NAME_LEN);
    return PRO_TK_NO_ERROR;
}

/* An option that is not set reads as an empty string, as in Creo. */
int GetParameterAsString(const wch *name, wch *buffer, int capacity)
{
    char key[NAME_LEN];
    to_key(key, name);
    for (Option *o = options; o; o = o->next)
        if (!strcmp(o->name, key)) { wcopy(buffer, o->value, capacity); return PRO_TK_NO_ERROR; }
    wcopy(buffer, NULL, capacity);
    return PRO_TK_E_NOT_FOUND;
}

void GetVersionString(wch *buffer, int capacity) { wcopy(buffer, version, capacity); }

int GetDefaultDecimalPlaces(void) { return decimal_places; }
int SetDefaultDecimalPlaces(int count) { if (count < 0) return PRO_TK_BAD_INPUTS; decimal_places = count; return PRO_TK_NO_ERROR; }
int UpdateDefaultDecimalPlacesOption(void) { return PRO_TK_NO_ERROR; }
double GetAccuracyLowerBound(void) { return accuracy_lower_bound; }
int SetAccuracyLowerBound(double bound) { if (bound <= 0) return PRO_TK_BAD_INPUTS; accuracy_lower_bound = bound; return PRO_TK_NO_ERROR; }

static int session_marker, wsession_marker;
void *PfcSession_create(void) { return &session_marker; }
void PfcSession_delete(void *session) { (void)session; }
void *WfcWSession_create(void *session) { return session ? &wsession_marker : NULL; }
void WfcWSession_delete(void *session) { (void)session; }

/* ---------------------------------------------------------------- UI commands, ribbon and notifications */

typedef struct Listener { int (*callback)(int); int id; } Listener;

typedef struct Command {
    char name[NAME_LEN], label[NAME_LEN], help[NAME_LEN], icon[NAME_LEN];
    Listener *listener;
    struct Command *next;
} Command;

static Command *commands;
static char ribbon_file[NAME_LEN];

Listener *UICommandListener_create(int (*callback)(int), int id)
{
    Listener *l = calloc(1, sizeof(Listener));
    l->callback = callback;
    l->id = id;
    return l;
}

void UICommandListener_delete(Listener *l) { (void)l; }

static void copy8(char *dst, const char *src) { snprintf(dst, NAME_LEN, "%s", src ? src : ""); }

/* A command of the name is made once; asking again gives the same command, bound to the new listener. */
Command *WfcWSession_UICreateCommand(void *session, const char *name, Listener *listener)
{
    (void)session;
    Command *c = commands;
    while (c && strcmp(c->name, name)) c = c->next;
    if (!c) {
        c = calloc(1, sizeof(Command));
        copy8(c->name, name);
        Command **tail = &commands;
        while (*tail) tail = &(*tail)->next;
        *tail = c;
    }
    c->listener = listener;
    return c;
}

void PfcUICommand_Designate(Command *c, const char *messageFile, const char *label, const char *help, const char *description)
{
    (void)messageFile; (void)description;
    copy8(c->label, label);
    copy8(c->help, help);
}

void PfcUICommand_SetIcon(Command *c, const char *icon) { copy8(c->icon, icon); }

void PfcUICommand_delete(Command *c) { (void)c; }

void WfcWSession_RibbonDefinitionfileLoad(void *session, const char *file) { (void)session; copy8(ribbon_file, file); }

#define NOTIFY_COUNT 256
static void *notifications[NOTIFY_COUNT];

void ProNotifyWrapper_NotificationSet(int type, void *callback) { if (type >= 0 && type < NOTIFY_COUNT) notifications[type] = callback; }
void ProNotifyWrapper_NotificationUnset(int type) { if (type >= 0 && type < NOTIFY_COUNT) notifications[type] = NULL; }

/* ---------------------------------------------------------------- user32 (mapped here by the add-in's dllmap) */

/* The stand-in has no native windows: there is no foreground window, and bringing a window forward succeeds. */
void *GetForegroundWindow(void) { return NULL; }
int SetForegroundWindow(void *window) { (void)window; return 1; }

/* ---------------------------------------------------------------- the host's side */

/* Runs the command as a click on its ribbon button does: the listener's callback with the listener's id.
   -1 when no command of the name exists or it has no listener. */
int CreoHost_RunCommand(const char *name)
{
    for (Command *c = commands; c; c = c->next)
        if (!strcmp(c->name, name)) return c->listener && c->listener->callback ? c->listener->callback(c->listener->id) : -1;
    return -1;
}

int CreoHost_CommandCount(void)
{
    int n = 0;
    for (Command *c = commands; c; c = c->next) n++;
    return n;
}

/* Name, label and icon of the index-th command, as "name|label|icon". */
int CreoHost_CommandInfo(int index, char *buffer, int capacity)
{
    Command *c = commands;
    while (c && index-- > 0) c = c->next;
    if (!c) return PRO_TK_E_NOT_FOUND;
    snprintf(buffer, (size_t)capacity, "%s|%s|%s", c->name, c->label, c->icon);
    return PRO_TK_NO_ERROR;
}

void CreoHost_RibbonFile(char *buffer, int capacity) { snprintf(buffer, (size_t)capacity, "%s", ribbon_file); }

int CreoHost_NotificationActive(int type) { return type >= 0 && type < NOTIFY_COUNT && notifications[type] != NULL; }

void CreoHost_SetVersion(const wch *value) { wcopy(version, value, 64); }

/* Puts a model of this name and type in session (a new empty one when there is none), shows it in a window and
   makes that window current, as opening a file in Creo does. The window id, or -1. */
int CreoHost_OpenModel(const wch *name, int type, const wch *folder)
{
    Model *m = find_model(name, type);
    if (!m) m = new_model(name, type, folder);
    int w = open_window(m);
    if (w >= 0) current_window = w;
    return w;
}

/* Reads a model's string parameter as the user would see it; -1 when the model or parameter does not exist. */
int CreoHost_ModelParameter(const wch *modelName, const wch *parameter, wch *buffer, int capacity)
{
    Model *m = find_model(modelName, 0);
    Param *p = find_param(m, parameter);
    if (!p) return -1;
    wcopy(buffer, p->value.type == VALUE_STRING ? p->value.s : NULL, capacity);
    return 0;
}

/* A new active feature of the model, with the next id (the model is not marked modified here). */
static Feature *add_feature(Model *m, int type, const wch *name, Model *component)
{
    Feature *f = calloc(1, sizeof(Feature));
    f->id = ++m->next_feature_id;
    f->type = type;
    f->status = FEATURE_ACTIVE;
    wcopy(f->name, name, NAME_LEN);
    f->component = component;
    f->next = m->features;
    m->features = f;
    return f;
}

/* Adds a feature of this type and name to a model in session (a component feature places the named model); the
   feature's id, or -1 when a model is missing. */
int CreoHost_AddFeature(const wch *modelName, int modelType, int featureType, const wch *name, const wch *componentName, int componentType)
{
    Model *m = find_model(modelName, modelType);
    Model *component = componentName ? find_model(componentName, componentType) : NULL;
    if (!m || (componentName && !component)) return -1;
    return add_feature(m, featureType, name, component)->id;
}

/* Gives a feature a string parameter; -1 when the model or feature does not exist. */
int CreoHost_SetFeatureParameter(const wch *modelName, int featureId, const wch *name, const wch *value)
{
    Feature *f = find_feature(find_model(modelName, 0), featureId);
    if (!f) return -1;
    Param *p = find_in(f->params, name);
    if (p) { p->value.type = VALUE_STRING; wcopy(p->value.s, value, LINE_LEN); }
    else add_string_param(&f->params, name, value);
    return 0;
}

/* A feature's status (0 active, 5 suppressed), -1 when it does not exist. */
int CreoHost_FeatureStatus(const wch *modelName, int featureId)
{
    Feature *f = find_feature(find_model(modelName, 0), featureId);
    return f ? f->status : FEATURE_INVALID;
}

/* Puts a harness part of this name in session, belonging to the assembly; its model id, or -1. */
int CreoHost_AddHarness(const wch *assemblyName, const wch *harnessName)
{
    Model *assembly = find_model(assemblyName, PRO_ASSEMBLY);
    if (!assembly || find_model(harnessName, PRO_PART)) return -1;
    Model *harness = new_model(harnessName, PRO_PART, assembly->dir);
    harness->harness_of = assembly;
    return harness->id;
}

/* ---------------------------------------------------------------- element trees, sections, features made from trees */

/* What the add-in builds features with. An element tree is kept as the add-in built it: creating a feature from
   a tree keeps the tree (its type and name are read from it), extracting gives that tree back and redefining
   replaces it. A sketched feature's section (the STD_SECTION/SKETCHER element's value) is a list of entities with
   ids; dimensions are counted, constraints kept (type and the two entity points), dimensioning joins shared ends
   and solving has nothing else to compute. Elements, sections and
   entities in a section belong to the session: their wrappers' *_Free do not free them. */

#define PRO_TYPE_SURFACE 5
#define FEAT_EXTRUDE 917
#define FEAT_CUT 916
#define E_REMOVE_MATERIAL 2023
#define FEAT_HOLE 911
#define ELEM_INT 1
#define ELEM_DOUBLE 2
#define ELEM_POINTER 3
#define ELEM_STRING 4
#define ELEM_WSTRING 5
#define ELEM_SELECTION 6
#define ELEM_BOOLEAN 8
#define E_FEATURE_TYPE 387
#define E_STD_FEATURE_NAME 1964
#define E_STD_SECTION 447
#define E_SKETCHER 458
#define BACK_FACE 50000       /* an extrude's second (back) face: SURFACE_ID_BASE + BACK_FACE + the feature's id */
#define SURFACE_ID_BASE 100000  /* a feature's surface has the id SURFACE_ID_BASE + the feature's id */

/* A reference or selection: an item of a model, or (section != NULL) a point of a section entity. */
typedef struct Ref { Model *owner; int type; int id; struct Section *section; int entity, point; } Ref;

typedef struct Elem {
    int id, vtype, i, decimals;
    double d;
    wch ws[NAME_LEN];
    wch s[NAME_LEN];
    void *special;
    Ref ref;
    struct Elem *child, *next;
} Elem;

static Ref *new_ref(Model *owner, int type, int id) { Ref *r = calloc(1, sizeof(Ref)); r->owner = owner; r->type = type; r->id = id; return r; }
static Ref *copy_ref(const Ref *r) { Ref *c = calloc(1, sizeof(Ref)); if (r) *c = *r; return c; }

Elem *ProElementWrapper_Alloc(int id) { Elem *e = calloc(1, sizeof(Elem)); e->id = id; return e; }
void ProElementWrapper_Free(Elem *e) { (void)e; }
int ProElementWrapper_IdGet(Elem *e) { return e ? e->id : -1; }
void ProElementWrapper_IdSet(Elem *e, int id) { if (e) e->id = id; }
int ProElementWrapper_ValuetypeGet(Elem *e) { return e ? e->vtype : 0; }

void ProElementWrapper_ElementAdd(Elem *parent, Elem *child)
{
    if (!parent || !child) return;
    Elem **p = &parent->child;
    while (*p) p = &(*p)->next;
    *p = child;
}

int ProElementWrapper_ChildrenGet(Elem *e, int pathType, int pathValue, void (*callback)(Elem *))
{
    (void)pathType; (void)pathValue;
    for (Elem *c = e ? e->child : NULL; c; c = c->next) callback(c);
    return PRO_TK_NO_ERROR;
}

static Elem *child_by_id(Elem *e, int id)
{
    for (Elem *c = e ? e->child : NULL; c; c = c->next)
        if (c->id == id) return c;
    return NULL;
}

Elem *ProElementWrapper_ElementGetById1(Elem *e, int id1) { return child_by_id(e, id1); }
Elem *ProElementWrapper_ElementGetById2(Elem *e, int id1, int id2) { return child_by_id(child_by_id(e, id1), id2); }
Elem *ProElementWrapper_ElementGetById3(Elem *e, int id1, int id2, int id3) { return child_by_id(child_by_id(child_by_id(e, id1), id2), id3); }

Ref *ProElementWrapper_ReferenceGet(Elem *e) { return e && e->vtype == ELEM_SELECTION ? copy_ref(&e->ref) : NULL; }
void ProElementWrapper_ReferenceSet(Elem *e, Ref *r) { if (e) { e->vtype = ELEM_SELECTION; if (r) e->ref = *r; else memset(&e->ref, 0, sizeof(Ref)); } }
int ProElementWrapper_IntegerGet(Elem *e) { return e ? e->i : 0; }
void ProElementWrapper_IntegerSet(Elem *e, int v) { if (e) { e->vtype = ELEM_INT; e->i = v; } }
double ProElementWrapper_DoubleGet(Elem *e) { return e ? e->d : 0; }
void ProElementWrapper_DoubleSet(Elem *e, double v) { if (e) { e->vtype = ELEM_DOUBLE; e->d = v; } }
int ProElementWrapper_BooleanGet(Elem *e) { return e ? e->i : 0; }
void ProElementWrapper_BooleanSet(Elem *e, int v) { if (e) { e->vtype = ELEM_BOOLEAN; e->i = v != 0; } }
void ProElementWrapper_WstringGet(Elem *e, wch *buffer, int capacity) { wcopy(buffer, e ? e->ws : NULL, (size_t)capacity); }
void ProElementWrapper_WstringSet(Elem *e, const wch *v) { if (e) { e->vtype = ELEM_WSTRING; wcopy(e->ws, v, NAME_LEN); } }
void ProElementWrapper_StringGet(Elem *e, wch *buffer, int capacity) { wcopy(buffer, e ? e->s : NULL, (size_t)capacity); }
void ProElementWrapper_StringSet(Elem *e, const wch *v) { if (e) { e->vtype = ELEM_STRING; wcopy(e->s, v, NAME_LEN); } }
void *ProElementWrapper_SpecialvalueGet(Elem *e) { return e ? e->special : NULL; }
void ProElementWrapper_SpecialvalueSet(Elem *e, void *v) { if (e) { e->vtype = ELEM_POINTER; e->special = v; } }
void ProSpecialValueWrapper_Free(void *v) { (void)v; }
void ProElementWrapper_ValueDecimalsSet(Elem *e, int decimals) { if (e) e->decimals = decimals; }
int ProElementWrapper_ValueDecimalsGet(Elem *e) { return e ? e->decimals : 0; }

/* References and selections (the same record here), model items by name or id, component paths. */
Ref *ProReferenceWrapper_Alloc(void) { return calloc(1, sizeof(Ref)); }
void ProReferenceWrapper_Free(Ref *r) { free(r); }
Ref *ProReferenceWrapper_ToSelection(Ref *r) { return copy_ref(r); }
int ProReferenceWrapper_TypeGet(Ref *r) { return r ? r->type : -1; }
int ProReferenceWrapper_IdGet(Ref *r) { return r ? r->id : -1; }
Model *ProReferenceWrapper_OwnerGet(Ref *r) { return r ? r->owner : NULL; }

Ref *ProSelectionWrapper_Alloc(void *path, Item *it) { (void)path; return it ? new_ref(it->owner, it->type, it->id) : NULL; }
void ProSelectionWrapper_Free(Ref *r) { free(r); }
Ref *ProSelectionWrapper_Copy(Ref *r) { return copy_ref(r); }
Ref *ProSelectionWrapper_ToReference(Ref *r) { return copy_ref(r); }
Item *ProSelectionWrapper_ModelitemGet(Ref *r) { return r && r->owner ? ProModelitemWrapper_Construct(r->owner, r->type, r->id) : NULL; }
void *ProSelectionWrapper_AsmcomppathGet(Ref *r) { (void)r; return NULL; }

void *ProAsmcomppathWrapper_Alloc(void) { return calloc(1, 64); }
void ProAsmcomppathWrapper_Free(void *path) { free(path); }

static Feature *feature_named(Model *m, const wch *name)
{
    for (Feature *f = m ? m->features : NULL; f; f = f->next)
        if (name && wequal_ci(f->name, name)) return f;
    return NULL;
}

/* A named item is a feature's (a datum plane and its surface carry the plane's name); NULL when none has it. */
Item *ProMdlWrapper_ModelItemByNameGet(Model *m, int type, const wch *name)
{
    Feature *f = feature_named(m, name);
    return f ? ProModelitemWrapper_Construct(m, type, f->id) : NULL;
}

Item *ProMdlWrapper_ModelItemByIdGet(Model *m, int type, int id) { return m ? ProModelitemWrapper_Construct(m, type, id) : NULL; }

void ProModelitemWrapper_NameSet(Item *it, const wch *name)
{
    Feature *f = item_feature(it);
    if (f) { wcopy(f->name, name, NAME_LEN); it->owner->modified = 1; }
}

/* ---- sketch entities: lines, centerlines, arcs, circles, points and coordinate systems */

enum { ENT_POINT = 1, ENT_LINE = 2, ENT_CENTER_LINE = 3, ENT_ARC = 4, ENT_CIRCLE = 5, ENT_COORD_SYS = 6 };

/* v: line/centerline x0 y0 x1 y1; arc cx cy start end radius; circle cx cy radius; point and csys x y. */
typedef struct Ent { int id, type, projection; double v[5]; struct Ent *next; } Ent;

static Ent *new_ent(int type) { Ent *e = calloc(1, sizeof(Ent)); e->type = type; return e; }
static Ent *copy_ent(const Ent *e) { Ent *c = new_ent(0); *c = *e; c->next = NULL; return c; }

Ent *ProEntityLine2DWrapper_Create(void) { return new_ent(ENT_LINE); }
Ent *ProEntityCLine2DWrapper_Create(void) { return new_ent(ENT_CENTER_LINE); }
Ent *ProEntityArc2DWrapper_Create(void) { return new_ent(ENT_ARC); }
Ent *ProEntityCircle2DWrapper_Create(void) { return new_ent(ENT_CIRCLE); }
Ent *ProEntityPoint2DWrapper_Create(void) { return new_ent(ENT_POINT); }
Ent *ProEntity2dCoordSysWrapper_Create(void) { return new_ent(ENT_COORD_SYS); }
void ProEntityLine2DWrapper_Free(Ent *e) { free(e); }
void ProEntityCLine2DWrapper_Free(Ent *e) { free(e); }
void ProEntityArc2DWrapper_Free(Ent *e) { free(e); }
void ProEntityCircle2DWrapper_Free(Ent *e) { free(e); }
void ProEntityPoint2DWrapper_Free(Ent *e) { free(e); }
void ProEntity2dCoordSysWrapper_Free(Ent *e) { free(e); }
int ProEntityWrapper_TypeGet(Ent *e) { return e ? e->type : 0; }

void ProEntityPoint2DWrapper_GetPoint0(Ent *e, double *p) { p[0] = e->v[0]; p[1] = e->v[1]; }
void ProEntityPoint2DWrapper_GetPoint1(Ent *e, double *p) { p[0] = e->v[2]; p[1] = e->v[3]; }
void ProEntityPoint2DWrapper_SetPoint0(Ent *e, const double *p) { e->v[0] = p[0]; e->v[1] = p[1]; }
void ProEntityPoint2DWrapper_SetPoint1(Ent *e, const double *p) { e->v[2] = p[0]; e->v[3] = p[1]; }
void ProEntityPoint2DWrapper_GetPoint(Ent *e, double *p) { p[0] = e->v[0]; p[1] = e->v[1]; }
void ProEntityPoint2DWrapper_SetPoint(Ent *e, double x, double y) { e->v[0] = x; e->v[1] = y; }
void ProEntity2dCoordSysWrapper_GetPoint(Ent *e, double *p) { p[0] = e->v[0]; p[1] = e->v[1]; }
void ProEntity2dCoordSysWrapper_SetPoint(Ent *e, double x, double y) { e->v[0] = x; e->v[1] = y; }
void ProEntityArc2DWrapper_GetCenter(Ent *e, double *p) { p[0] = e->v[0]; p[1] = e->v[1]; }
void ProEntityArc2DWrapper_SetCenter(Ent *e, const double *p) { e->v[0] = p[0]; e->v[1] = p[1]; }
double ProEntityArc2DWrapper_GetStartAngle(Ent *e) { return e->v[2]; }
double ProEntityArc2DWrapper_GetEndAngle(Ent *e) { return e->v[3]; }
double ProEntityArc2DWrapper_GetRadius(Ent *e) { return e->v[4]; }
void ProEntityArc2DWrapper_SetStartAngle(Ent *e, double a) { e->v[2] = a; }
void ProEntityArc2DWrapper_SetEndAngle(Ent *e, double a) { e->v[3] = a; }
void ProEntityArc2DWrapper_SetRadius(Ent *e, double r) { e->v[4] = r; }
void ProEntityCircle2DWrapper_GetCenter(Ent *e, double *p) { p[0] = e->v[0]; p[1] = e->v[1]; }
void ProEntityCircle2DWrapper_SetCenter(Ent *e, const double *p) { e->v[0] = p[0]; e->v[1] = p[1]; }
double ProEntityCircle2DWrapper_GetRadius(Ent *e) { return e->v[2]; }
void ProEntityCircle2DWrapper_SetRadius(Ent *e, double r) { e->v[2] = r; }

/* ---- sections */

/* A constraint between two entity points: its type and, for each, the entity's id and which point of it. */
typedef struct SecConstr { int type, entity[2], point[2]; } SecConstr;
typedef struct Section { Ent *ents; int next_entity, dimensions, constraints, intent_manager; double epsilon; SecConstr *constr; } Section;

Section *ProSectionWrapper_Alloc(void) { return calloc(1, sizeof(Section)); }
void ProSectionWrapper_Free(Section *s) { (void)s; }
int ProSectionWrapper_IntentManagerModeGet(Section *s) { return s ? s->intent_manager : 0; }
int ProSectionWrapper_IntentManagerModeSet(Section *s, int mode) { if (!s) return PRO_TK_BAD_INPUTS; s->intent_manager = mode; return PRO_TK_NO_ERROR; }
int ProSectionWrapper_EpsilonSet(Section *s, double epsilon) { if (!s) return PRO_TK_BAD_INPUTS; s->epsilon = epsilon; return PRO_TK_NO_ERROR; }
double ProSectionWrapper_EpsilonGet(Section *s) { return s ? s->epsilon : 0; }

static int add_entity(Section *s, const Ent *e, int projection)
{
    Ent *c = copy_ent(e);
    c->id = s->next_entity++;
    c->projection = projection;
    Ent **p = &s->ents;
    while (*p) p = &(*p)->next;
    *p = c;
    return c->id;
}

int ProSectionWrapper_EntityAdd(Section *s, Ent *e) { return s && e ? add_entity(s, e, 0) : -1; }

static Ent *section_entity(Section *s, int id)
{
    for (Ent *e = s ? s->ents : NULL; e; e = e->next)
        if (e->id == id) return e;
    return NULL;
}

/* A copy, which the wrapper frees. */
Ent *ProSectionWrapper_EntityGet(Section *s, int id) { Ent *e = section_entity(s, id); return e ? copy_ent(e) : NULL; }
Ent *ProSectionWrapper_EntityConvert(Ent *e) { return e; }

int ProSectionWrapper_EntityDelete(Section *s, int id)
{
    for (Ent **p = s ? &s->ents : NULL; p && *p; p = &(*p)->next)
        if ((*p)->id == id) { Ent *e = *p; *p = e->next; free(e); return PRO_TK_NO_ERROR; }
    return PRO_TK_E_NOT_FOUND;
}

void ProSectionWrapper_EntityIdsGet(Section *s, void (*callback)(int)) { for (Ent *e = s ? s->ents : NULL; e; e = e->next) callback(e->id); }
void ProSectionWrapper_ConstraintIdsGet(Section *s, void (*callback)(int)) { for (int i = 0; s && i < s->constraints; i++) callback(i); }
void ProSectionWrapper_DimensionIdsGet(Section *s, void (*callback)(int)) { for (int i = 0; s && i < s->dimensions; i++) callback(i); }
int ProSectionWrapper_EntityIsProjection(Section *s, int id) { Ent *e = section_entity(s, id); return e ? e->projection : 0; }
/* The point of an entity at a parameter (0 its start, 1 its end), in section coordinates. */
static void entity_point(const Ent *e, double t, double *p)
{
    if (e->type == ENT_LINE || e->type == ENT_CENTER_LINE) { p[0] = e->v[0] + t * (e->v[2] - e->v[0]); p[1] = e->v[1] + t * (e->v[3] - e->v[1]); }
    else if (e->type == ENT_ARC) { double a = e->v[2] + t * (e->v[3] - e->v[2]); p[0] = e->v[0] + e->v[4] * cos(a); p[1] = e->v[1] + e->v[4] * sin(a); }
    else if (e->type == ENT_CIRCLE) { p[0] = e->v[0] + e->v[2] * cos(TWO_PI * t); p[1] = e->v[1] + e->v[2] * sin(TWO_PI * t); }
    else { p[0] = e->v[0]; p[1] = e->v[1]; }
    p[2] = 0;
}
int ProSectionWrapper_EntityCoordEval(Section *s, int id, double t, double *point)
{
    Ent *e = section_entity(s, id);
    if (!e) return PRO_TK_BAD_INPUTS;
    entity_point(e, t, point);
    return PRO_TK_NO_ERROR;
}
/* Centerlines are the construction entities (the sketch's references, bounding nothing). */
int ProSectionWrapper_EntityIsConstruction(Section *s, int id) { Ent *e = section_entity(s, id); return e && e->type == ENT_CENTER_LINE; }

/* A datum plane seen edge-on: a centerline through the section's origin. */
int ProSectionWrapper_EntityFromProjection(Section *s, Ref *selection)
{
    if (!s || !selection) return -1;
    Ent line = { 0 };
    line.type = ENT_CENTER_LINE;
    return add_entity(s, &line, 1);
}

Ref *ProSectionWrapper_EntitySelectedGet(Section *s, int id, int pointType)
{
    if (!section_entity(s, id)) return NULL;
    Ref *r = calloc(1, sizeof(Ref));
    r->section = s; r->entity = id; r->point = pointType;
    return r;
}

int ProSectionWrapper_Solve(Section *s) { return s ? PRO_TK_NO_ERROR : PRO_TK_BAD_INPUTS; }
int ProSectionWrapper_SolveRigid(Section *s) { return ProSectionWrapper_Solve(s); }

int ProSecDimWrapper_Create(Section *s, int *ids, int *pointTypes, int count, int type, double *place)
{
    (void)ids; (void)pointTypes; (void)count; (void)type; (void)place;
    return s ? s->dimensions++ : -1;
}

void ProSecDimWrapper_IdsGet(Section *s, void (*callback)(int)) { ProSectionWrapper_DimensionIdsGet(s, callback); }

int ProSecConstrWrapper_CreateTwo(Section *s, Ref *first, Ref *second, int type)
{
    if (!s || !first || !second) return -1;
    s->constr = realloc(s->constr, (size_t)(s->constraints + 1) * sizeof(SecConstr));
    SecConstr c = { type, { first->entity, second->entity }, { first->point, second->point } };
    s->constr[s->constraints] = c;
    return s->constraints++;
}

typedef struct Constraint { Section *section; int id; } Constraint;

Constraint *ProSecConstrWrapper_ConstraintsGet(Section *s, int id)
{
    if (!s || id < 0 || id >= s->constraints) return NULL;
    Constraint *c = calloc(1, sizeof(Constraint));
    c->section = s; c->id = id;
    return c;
}

void ProSecConstrWrapper_Free(Constraint *c) { free(c); }
int ProSecConstrWrapper_TypeGet(Constraint *c) { return c ? c->section->constr[c->id].type : -1; }
int ProSecConstrWrapper_StatusGet(Constraint *c) { return c ? 1 : 0; } /* enabled */
int ProSecConstrWrapper_NumRefsGet(Constraint *c) { return c ? 2 : 0; }
int ProSecConstrWrapper_RefIdGet(Constraint *c, int index) { return c && index >= 0 && index < 2 ? c->section->constr[c->id].entity[index] : -1; }
int ProSecConstrWrapper_RefSenseGet(Constraint *c, int index) { return c && index >= 0 && index < 2 ? c->section->constr[c->id].point[index] : 0; }

/* ---- features made from element trees */

#define E_SEC_USE_SKETCH 2195
#define CREATE_INCOMPLETE 2

/* The tree's selection of another feature's sketch (its STD_SECTION/SEC_USE_SKETCH element), or NULL. */
static Elem *used_sketch(Elem *tree)
{
    Elem *use = child_by_id(child_by_id(tree, E_STD_SECTION), E_SEC_USE_SKETCH);
    return use && use->vtype == ELEM_SELECTION && use->ref.owner ? use : NULL;
}

/* The feature whose sketch a feature uses: the one it selects, or itself. */
static Feature *sketch_of(Feature *f) { Elem *use = used_sketch(f->tree); return use ? find_feature(use->ref.owner, use->ref.id) : f; }

/* A feature's own section (its STD_SECTION/SKETCHER element's value), or NULL. */
static Section *section_of(Feature *f)
{
    Elem *sketcher = f ? child_by_id(child_by_id(f->tree, E_STD_SECTION), E_SKETCHER) : NULL;
    return sketcher ? sketcher->special : NULL;
}

/* The feature's type and name come from its tree. A section of its own (the STD_SECTION/SKETCHER element's
   value) is made for a feature that does not use another feature's sketch; created as incomplete, the feature
   stays incomplete while that section has no entities. */
static void take_tree(Feature *f, Elem *tree, int options)
{
    f->tree = tree;
    Elem *type = child_by_id(tree, E_FEATURE_TYPE), *name = child_by_id(tree, E_STD_FEATURE_NAME);
    if (type) f->type = type->i;
    Elem *remove = child_by_id(tree, E_REMOVE_MATERIAL);
    if (f->type == FEAT_EXTRUDE && remove && remove->i == FEAT_CUT) f->type = FEAT_CUT; /* an extrude that removes material is a cut */
    if (name && name->ws[0]) wcopy(f->name, name->ws, NAME_LEN);
    Elem *sketcher = child_by_id(child_by_id(tree, E_STD_SECTION), E_SKETCHER);
    int own = sketcher && !used_sketch(tree);
    if (own && !sketcher->special) ProElementWrapper_SpecialvalueSet(sketcher, ProSectionWrapper_Alloc());
    f->incomplete = options == CREATE_INCOMPLETE && own && !((Section *)sketcher->special)->ents;
}

Item *ProFeatureWrapper_WithoptionsCreate(Model *m, Elem *tree, int options, void *path)
{
    (void)path;
    if (!m || !tree) return NULL;
    Feature *f = add_feature(m, 0, NULL, NULL);
    take_tree(f, tree, options);
    m->modified = 1;
    return ProModelitemWrapper_Construct(m, PRO_TYPE_FEATURE, f->id);
}

void ProFeatureWrapper_WithoptionsRedefine(Item *it, Elem *tree, int options)
{
    Feature *f = item_feature(it);
    if (!f || !tree) return;
    take_tree(f, tree, options);
    it->owner->modified = 1;
}

Elem *ProFeatureWrapper_ElemtreeExtract(Item *it) { Feature *f = item_feature(it); return f ? f->tree : NULL; }

Elem *ProFeatureWrapper_ElemtreeExtractWithStatus(Item *it, int *status)
{
    Elem *tree = ProFeatureWrapper_ElemtreeExtract(it);
    *status = tree ? PRO_TK_NO_ERROR : PRO_TK_E_NOT_FOUND;
    return tree;
}

void ProFeatureWrapper_FreeExtractedElemtree(Item *it, Elem *tree) { (void)it; (void)tree; }
int ProFeatureWrapper_IsIncomplete(Item *it) { Feature *f = item_feature(it); return f ? f->incomplete : 0; }

void ProFeatureWrapper_Delete(Item *it)
{
    Feature *f = item_feature(it);
    if (!f) return;
    for (Feature **p = &it->owner->features; *p; p = &(*p)->next)
        if (*p == f) { *p = f->next; break; }
    while (f->params) { Param *n = f->params->next; free(f->params); f->params = n; }
    free_textures(f);
    free(f);
    it->owner->modified = 1;
}

/* ---- the surfaces of features (extrude and cut faces, datum planes, holes) and their appearance */

/* An extrude has a front and a back face, a datum plane and a hole one surface each (no solid is modelled):
   visited while the feature is there and not suppressed. */
void ProFeatureWrapper_GeomitemVisit(Item *it, int type, void (*callback)(Model *, int, int))
{
    Feature *f = item_feature(it);
    if (f && (f->type == FEAT_EXTRUDE || f->type == FEAT_CUT || f->type == FEAT_DATUM || f->type == FEAT_HOLE) && f->status == FEATURE_ACTIVE && type == PRO_TYPE_SURFACE)
        callback(it->owner, PRO_TYPE_SURFACE, SURFACE_ID_BASE + f->id);
    if (f && (f->type == FEAT_EXTRUDE || f->type == FEAT_CUT) && f->status == FEATURE_ACTIVE && type == PRO_TYPE_SURFACE)
        callback(it->owner, PRO_TYPE_SURFACE, SURFACE_ID_BASE + BACK_FACE + f->id);
}

/* A surface id's feature id, and whether it is an extrude's back face. */
static int surface_feature_id(int id) { return (id - SURFACE_ID_BASE) % BACK_FACE; }
static int is_back_face(int id) { return id - SURFACE_ID_BASE >= BACK_FACE; }

static Feature *surface_feature(Item *it)
{
    return it && it->type == PRO_TYPE_SURFACE ? find_feature(it->owner, surface_feature_id(it->id)) : NULL;
}

int ProGeomitemdataWrapper_IsInactive(Item *it) { Feature *f = surface_feature(it); return !(f && f->status == FEATURE_ACTIVE); }

Item *ProAsmitemWrapper_Alloc(Item *it, void *path) { (void)path; return it ? ProModelitemWrapper_Construct(it->owner, it->type, it->id) : NULL; }
void ProAsmitemWrapper_Free(Item *it) { free(it); }

typedef struct Appearance { unsigned char bytes[2176]; } Appearance;

int ProMdlVisibleWrapper_SideAppearancepropsSet(Item *it, int side, Appearance props)
{
    Feature *f = surface_feature(it);
    if (!f) return PRO_TK_BAD_INPUTS;
    (void)side;
    memcpy(f->appearance, props.bytes, sizeof f->appearance);
    f->has_appearance = 1;
    return PRO_TK_NO_ERROR;
}

void ProMdlVisibleWrapper_SideAppearancepropsGet(Item *it, int side, Appearance *props)
{
    Feature *f = surface_feature(it);
    (void)side;
    if (f && f->has_appearance) memcpy(props->bytes, f->appearance, sizeof f->appearance);
}

int ProMdlVisibleWrapper_SideTexturepropsSet(Item *it, int side, TextureProps props)
{
    Feature *f = surface_feature(it);
    (void)side;
    if (!f) return PRO_TK_BAD_INPUTS;
    Texture *t = calloc(1, sizeof *t);
    t->props = props;
    FILE *file = props.decal_path[0] ? fopen(props.decal_path, "rb") : NULL;
    if (file) {
        fseek(file, 0, SEEK_END);
        t->image_size = ftell(file);
        fseek(file, 0, SEEK_SET);
        t->image = malloc(t->image_size > 0 ? t->image_size : 1);
        t->image_size = (long)fread(t->image, 1, (size_t)t->image_size, file);
        fclose(file);
    }
    int back = is_back_face(it->id);
    free_texture(&f->textures[back]);
    f->textures[back] = t;
    return PRO_TK_NO_ERROR;
}

void ProMdlVisibleWrapper_SideTexturepropsGet(Item *it, int side, TextureProps *props)
{
    Feature *f = surface_feature(it);
    (void)side;
    if (f && f->textures[is_back_face(it->id)]) *props = f->textures[is_back_face(it->id)]->props;
}

/* The placement is taken as given (the stand-in draws nothing); refused for an item that is no surface. */
int ProMdlVisibleWrapper_SideTextureplacementpropsSet(Item *it, int side, void *props, int count)
{
    (void)side; (void)props; (void)count;
    return surface_feature(it) ? PRO_TK_NO_ERROR : PRO_TK_BAD_INPUTS;
}

/* ---- the host's side: what the user sees of features and sketches */

static Feature *nth_feature(Model *m, int index)
{
    int count = 0;
    for (Feature *f = m ? m->features : NULL; f; f = f->next) count++;
    Feature *f = m ? m->features : NULL;
    for (int i = count - 1 - index; f && i > 0; i--) f = f->next;
    return index >= 0 && index < count ? f : NULL;
}

int CreoHost_FeatureCount(const wch *modelName)
{
    Model *m = find_model(modelName, 0);
    int count = 0;
    for (Feature *f = m ? m->features : NULL; f; f = f->next) count++;
    return count;
}

/* The index-th feature in creation order: its id (type and name written), -1 when there is none. */
int CreoHost_FeatureInfo(const wch *modelName, int index, int *type, wch *name, int capacity)
{
    Feature *f = nth_feature(find_model(modelName, 0), index);
    if (!f) return -1;
    *type = f->type;
    wcopy(name, f->name, (size_t)capacity);
    return f->id;
}

/* The index-th entity of a sketched feature's section: its type (0 when there is none), values written
   (line x0 y0 x1 y1, arc cx cy start end radius, circle cx cy radius, point x y). */
int CreoHost_SketchEntity(const wch *modelName, int featureId, int index, double *values)
{
    Feature *f = find_feature(find_model(modelName, 0), featureId);
    Section *s = section_of(f);
    Ent *e = s ? s->ents : NULL;
    for (int i = 0; e && i < index; i++) e = e->next;
    if (!e) return 0;
    memcpy(values, e->v, sizeof e->v);
    return e->type;
}

/* The transparency the add-in gave a feature's surface, -1 when it gave none. */
double CreoHost_SurfaceTransparency(const wch *modelName, int featureId)
{
    Feature *f = find_feature(find_model(modelName, 0), featureId);
    double transparency;
    if (!f || !f->has_appearance) return -1;
    memcpy(&transparency, f->appearance + 4 * sizeof(double), sizeof transparency);
    return transparency;
}

/* The decal a feature's front (back 0) or back face carries: the image's bytes copied (up to capacity); the image's
   size, -1 when the face has no texture. */
long CreoHost_SurfaceDecal(const wch *modelName, int featureId, int back, unsigned char *image, long capacity)
{
    Feature *f = find_feature(find_model(modelName, 0), featureId);
    Texture *t = f ? f->textures[back ? 1 : 0] : NULL;
    if (!t) return -1;
    if (t->image) memcpy(image, t->image, (size_t)(t->image_size < capacity ? t->image_size : capacity));
    return t->image_size;
}

/* ---- a plain session: no Windchill server is active */
int ProWindchillUtils_ServerActiveGet(wch *buffer, int capacity) { (void)capacity; if (buffer) buffer[0] = 0; return PRO_TK_E_NOT_FOUND; }

/* ---- the session's working folder, as the add-in reads and sets it (models are made in the process's folder) */
static wch working_folder[NAME_LEN];
void ProFileManagementUtil_DirectoryCurrentGet(wch *buffer, int capacity)
{
    if (!working_folder[0]) process_folder(working_folder); /* the session starts in the process's folder */
    wcopy(buffer, working_folder, (size_t)capacity);
}
void ProFileManagementUtil_DirectoryChange(const wch *folder) { wcopy(working_folder, folder, NAME_LEN); }


/* ---- a surface's geometry, from the features: a plane (its axes, normal and origin in the model). A datum plane
   lies along X, Y or Z through the origin (the default planes), or is offset from its reference along that plane's
   normal, turned back when flipped. An extrude's faces lie on its sketch's plane (the datum plane its sketch is
   placed on; the XY plane when none is named): the front face faces along that plane's normal at the extrude's
   depth, the back face the other way at its start (the blind depth before the plane, or the offset from it; 0
   for the other depth types). A hole's one surface is its placement surface's plane, moved to its two distances
   from its dimension references. */
#define E_DTMPLN_CONSTRAINTS 410
#define E_DTMPLN_CONSTRAINT 411
#define E_DTMPLN_CONSTR_TYPE 412
#define E_DTMPLN_CONSTR_REF 413
#define E_DTMPLN_CONSTR_REF_OFFSET 414
#define E_DTMPLN_FLIP_DIR 3123
#define E_STD_SEC_SETUP_PLANE 450
#define E_STD_SEC_PLANE 451
#define E_STD_EXT_DEPTH 515
#define E_EXT_DEPTH_FROM 428
#define E_EXT_DEPTH_TO 429
#define E_EXT_DEPTH_FROM_TYPE 430
#define E_EXT_DEPTH_FROM_VALUE 431
#define E_EXT_DEPTH_TO_TYPE 433
#define E_EXT_DEPTH_TO_VALUE 434
#define E_EXT_DEPTH_FROM_REF_TRF_VAL 6014
#define E_HLE_PLACEMENT 1340
#define E_HLE_PRIM_REF 1341
#define E_HLE_DIM_REF1 704
#define E_HLE_DIM_DIST1 706
#define E_HLE_DIM_REF2 707
#define E_HLE_DIM_DIST2 708
#define DEPTH_FROM_BLIND 0x80
#define DEPTH_FROM_REF 0x800
#define DEPTH_TO_BLIND 0x40000
Item *ProGeomitemWrapper_ToSurface(Item *it) { return surface_feature(it) ? ProModelitemWrapper_Construct(it->owner, it->type, it->id) : NULL; }
void ProSurfaceWrapper_Free(Item *it) { (void)it; }

typedef struct Plane { double e1[3], e2[3], n[3], o[3]; } Plane;

/* e1 and e2 complete a right-handed frame around the normal (for the XY plane, X and Y). */
static void complete_frame(Plane *p)
{
    double *n = p->n, a[3] = { n[0] * n[0] < 0.5 ? 1 : 0, n[0] * n[0] < 0.5 ? 0 : 1, 0 };
    p->e2[0] = n[1] * a[2] - n[2] * a[1]; p->e2[1] = n[2] * a[0] - n[0] * a[2]; p->e2[2] = n[0] * a[1] - n[1] * a[0];
    p->e1[0] = p->e2[1] * n[2] - p->e2[2] * n[1]; p->e1[1] = p->e2[2] * n[0] - p->e2[0] * n[2]; p->e1[2] = p->e2[0] * n[1] - p->e2[1] * n[0];
}

static void plane_of(Feature *f, int back, Plane *p, int depth);

/* The plane of a selected surface (a feature's, or an extrude's front or back face) or datum plane. */
static void ref_plane(Elem *ref, Plane *p, int depth)
{
    int id = ref ? ref->ref.id : 0, surface = ref && ref->ref.type == PRO_TYPE_SURFACE && id >= SURFACE_ID_BASE;
    Feature *f = ref && ref->vtype == ELEM_SELECTION && depth < 8 ? find_feature(ref->ref.owner, surface ? surface_feature_id(id) : id) : NULL;
    plane_of(f, surface && is_back_face(id), p, depth + 1);
}

/* The plane a sketch is placed on (the XY plane when it names none). */
static void sketch_plane(Feature *sketch, Plane *p, int depth)
{
    Elem *placement = child_by_id(child_by_id(child_by_id(sketch ? sketch->tree : NULL, E_STD_SECTION), E_STD_SEC_SETUP_PLANE), E_STD_SEC_PLANE);
    memset(p, 0, sizeof *p);
    p->n[2] = 1;
    if (placement && placement->vtype == ELEM_SELECTION) ref_plane(placement, p, depth);
    complete_frame(p);
}

static double child_double(Elem *e, int id1, int id2) { return ProElementWrapper_DoubleGet(ProElementWrapper_ElementGetById2(e, id1, id2)); }
static int child_int(Elem *e, int id1, int id2) { return ProElementWrapper_IntegerGet(ProElementWrapper_ElementGetById2(e, id1, id2)); }

static void plane_of(Feature *f, int back, Plane *p, int depth)
{
    memset(p, 0, sizeof *p);
    p->n[2] = 1;
    Elem *tree = f ? f->tree : NULL;
    if (f && f->type == FEAT_DATUM) {
        Elem *c = child_by_id(child_by_id(tree, E_DTMPLN_CONSTRAINTS), E_DTMPLN_CONSTRAINT);
        Elem *type = child_by_id(c, E_DTMPLN_CONSTR_TYPE), *offset = child_by_id(c, E_DTMPLN_CONSTR_REF_OFFSET), *flip = child_by_id(tree, E_DTMPLN_FLIP_DIR);
        if (type && (type->i == 7 || type->i == 8)) { p->n[2] = 0; p->n[type->i - 7] = 1; }
        else if (type && type->i == 3) {
            ref_plane(child_by_id(c, E_DTMPLN_CONSTR_REF), p, depth);
            for (int i = 0; i < 3; i++) p->o[i] += (offset ? offset->d : 0) * p->n[i];
        }
        if (flip && flip->i) for (int i = 0; i < 3; i++) p->n[i] = -p->n[i];
    } else if (f && (f->type == FEAT_EXTRUDE || f->type == FEAT_CUT)) {
        sketch_plane(sketch_of(f), p, depth);
        Elem *ext = child_by_id(tree, E_STD_EXT_DEPTH);
        int from = child_int(ext, E_EXT_DEPTH_FROM, E_EXT_DEPTH_FROM_TYPE), to = child_int(ext, E_EXT_DEPTH_TO, E_EXT_DEPTH_TO_TYPE);
        double at = !back ? (to == DEPTH_TO_BLIND ? child_double(ext, E_EXT_DEPTH_TO, E_EXT_DEPTH_TO_VALUE) : 0)
            : from == DEPTH_FROM_BLIND ? -child_double(ext, E_EXT_DEPTH_FROM, E_EXT_DEPTH_FROM_VALUE)
            : from == DEPTH_FROM_REF ? -child_double(ext, E_EXT_DEPTH_FROM, E_EXT_DEPTH_FROM_REF_TRF_VAL) : 0;
        for (int i = 0; i < 3; i++) { p->o[i] += at * p->n[i]; if (back) p->n[i] = -p->n[i]; }
    } else if (f && f->type == FEAT_HOLE) {
        Elem *placement = child_by_id(tree, E_HLE_PLACEMENT);
        ref_plane(child_by_id(placement, E_HLE_PRIM_REF), p, depth);
        static const int refs[2][2] = { { E_HLE_DIM_REF1, E_HLE_DIM_DIST1 }, { E_HLE_DIM_REF2, E_HLE_DIM_DIST2 } };
        for (int k = 0; k < 2; k++) {
            Elem *dist = child_by_id(placement, refs[k][1]);
            Plane r;
            ref_plane(child_by_id(placement, refs[k][0]), &r, depth);
            double along = (dist ? dist->d : 0) - ((p->o[0] - r.o[0]) * r.n[0] + (p->o[1] - r.o[1]) * r.n[1] + (p->o[2] - r.o[2]) * r.n[2]);
            for (int i = 0; i < 3; i++) p->o[i] += along * r.n[i];
        }
    }
    complete_frame(p);
}

int ProSurfaceWrapper_NormalGet(Item *it, double *normal)
{
    Feature *f = surface_feature(it);
    if (!f) return PRO_TK_BAD_INPUTS;
    Plane p;
    plane_of(f, is_back_face(it->id), &p, 0);
    memcpy(normal, p.n, sizeof p.n);
    return PRO_TK_NO_ERROR;
}

/* ---- components the add-in assembles: a component feature placing the solid at the transform */
Item *ProAsmcompWrapper_Assemble(Model *assembly, Model *solid, const double *matrix)
{
    if (!assembly || !solid) return NULL;
    Feature *f = add_feature(assembly, PRO_FEAT_COMPONENT, solid->name, solid);
    if (matrix) memcpy(f->position, matrix, sizeof f->position);
    assembly->modified = 1;
    return ProModelitemWrapper_Construct(assembly, PRO_TYPE_FEATURE, f->id);
}

void ProAsmcompWrapper_PositionGet(Item *it, double *matrix) { Feature *f = item_feature(it); if (f) memcpy(matrix, f->position, sizeof f->position); }
void ProAsmcompWrapper_PositionSet(Item *it, void *path, const double *matrix) { (void)path; Feature *f = item_feature(it); if (f && matrix) memcpy(f->position, matrix, sizeof f->position); }

typedef struct Constr { int type; double offset; } Constr;
Constr *ProAsmcompconstraintWrapper_Alloc(void) { return calloc(1, sizeof(Constr)); }
void ProAsmcompconstraintWrapper_Free(Constr *c) { (void)c; }
void ProAsmcompconstraintWrapper_TypeSet(Constr *c, int type) { if (c) c->type = type; }
int ProAsmcompconstraintWrapper_TypeGet(Constr *c) { return c ? c->type : -1; }
void ProAsmcompconstraintWrapper_OffsetSet(Constr *c, double offset) { if (c) c->offset = offset; }
void ProAsmcompconstraintWrapper_AsmreferenceSet(Constr *c, Ref *r, int side) { (void)c; (void)r; (void)side; }
void ProAsmcompconstraintWrapper_ComreferenceSet(Constr *c, Ref *r, int side) { (void)c; (void)r; (void)side; }

int ProAsmcompWrapper_ConstraintsSet(Item *it, void *path, Constr **constraints, int count)
{
    (void)path;
    Feature *f = item_feature(it);
    if (!f || count < 0) return PRO_TK_BAD_INPUTS;
    free(f->constraints);
    f->constraints = calloc((size_t)(count ? count : 1), sizeof(Constr));
    for (int i = 0; i < count; i++) if (constraints[i]) f->constraints[i] = *constraints[i];
    f->constraint_count = count;
    return PRO_TK_NO_ERROR;
}

void ProAsmcompWrapper_ConstraintsGet(Item *it, void *path, void (*callback)(Constr *))
{
    (void)path;
    Feature *f = item_feature(it);
    for (int i = 0; f && i < f->constraint_count; i++) {
        Constr *c = ProAsmcompconstraintWrapper_Alloc();
        *c = f->constraints[i];
        callback(c);
    }
}

static Elem *element_in(Elem *e, int id)
{
    for (Elem *c = e ? e->child : NULL; c; c = c->next) {
        if (c->id == id) return c;
        Elem *found = element_in(c, id);
        if (found) return found;
    }
    return NULL;
}

/* A double value of a feature's element tree (the first element with that id, at any depth, as the feature's
   dialog shows it: an extrude's depth, a datum plane's offset); 0 when there is no such element. */
double CreoHost_FeatureElementDouble(const wch *modelName, int featureId, int elementId)
{
    Feature *f = find_feature(find_model(modelName, 0), featureId);
    Elem *e = f ? element_in(f->tree, elementId) : NULL;
    return e ? e->d : 0;
}

/* ---- a solid's accuracy, as set (no geometry is regenerated with it) */
int ProSolidWrapper_AccuracyGet(Model *m, int *type, double *value)
{
    if (!m) return PRO_TK_BAD_INPUTS;
    *type = m->accuracy_type ? m->accuracy_type : 1;
    *value = m->accuracy_type ? m->accuracy : 0.0012;
    return PRO_TK_NO_ERROR;
}

int ProSolidWrapper_AccuracySet(Model *m, int type, double value)
{
    if (!m || value <= 0) return PRO_TK_BAD_INPUTS;
    m->accuracy_type = type; m->accuracy = value; m->modified = 1;
    return PRO_TK_NO_ERROR;
}

/* ---- macros the add-in loads to run after its command (accepted, not run: no UI here) */
int LoadMacro(const wch *macro) { return macro ? PRO_TK_NO_ERROR : PRO_TK_BAD_INPUTS; }

/* ---- the parameters of a model or feature, visited in the order they were made (newest first, as kept) */
void ProParameterWrapper_Visit(Item *it, int (*action)(ParamRef *, int, void *), void *data)
{
    Feature *f = item_feature(it);
    Model *m = f ? NULL : it ? it->owner : NULL;
    for (Param *p = f ? f->params : m ? m->params : NULL; p; p = p->next) {
        if (action(param_ref(it->owner, p->name, f), PRO_TK_NO_ERROR, data) != PRO_TK_NO_ERROR) break;
    }
}

/* ---- surfaces as geometry: planes (a datum plane's, an extrude's faces), their axes and origin; an extrude's face
   is bounded by one edge per entity of its sketch, on the face's plane */
#define PRO_SRF_PLANE 34
Item *ProGeomitemdataWrapper_GeomitemdataGet(Item *it) { return ProGeomitemWrapper_ToSurface(it); }
void ProGeomitemdataWrapper_Free(Item *it) { (void)it; }
int ProGeomitemdataWrapper_TypeGet(Item *it) { return it ? it->type : -1; }
Item *ProGeomitemdataWrapper_SurfaceDataGet(Item *it) { return surface_feature(it) ? it : NULL; }
void ProSurfacedataWrapper_Free(Item *it) { (void)it; }
int ProSurfacedataWrapper_TypeGet(Item *it) { return surface_feature(it) ? PRO_SRF_PLANE : -1; }

int ProSurfacedataWrapper_PlaneDataGet(Item *it, double *e1, double *e2, double *e3, double *origin)
{
    Feature *f = surface_feature(it);
    if (!f) return PRO_TK_BAD_INPUTS;
    Plane p;
    plane_of(f, is_back_face(it->id), &p, 0);
    memcpy(e1, p.e1, sizeof p.e1); memcpy(e2, p.e2, sizeof p.e2); memcpy(e3, p.n, sizeof p.n); memcpy(origin, p.o, sizeof p.o);
    return PRO_TK_NO_ERROR;
}

#define PRO_TYPE_EDGE 6
/* An edge starts as an item does (owner, type, id), so the geometry-data calls take either; it keeps its sketch entity
   and where the sketch's axes lie on its face (the sketch plane's axes at the face's origin). */
typedef struct Edge { Model *owner; int type; int id; Ent ent; double e1[3], e2[3], o[3]; } Edge;
int ProSurfaceWrapper_ContourEdgesVisit(Item *it, void (*callback)(Edge *))
{
    Feature *f = surface_feature(it);
    if (!f) return PRO_TK_BAD_INPUTS;
    Section *section = section_of(sketch_of(f));
    Plane front, face;
    plane_of(f, 0, &front, 0);
    plane_of(f, is_back_face(it->id), &face, 0);
    int i = 0;
    for (Ent *e = section ? section->ents : NULL; e; e = e->next, i++) {
        if (e->type == ENT_CENTER_LINE || e->type == ENT_COORD_SYS || e->type == ENT_POINT) continue;
        Edge *edge = calloc(1, sizeof(Edge));
        edge->owner = it->owner; edge->type = PRO_TYPE_EDGE; edge->id = it->id * 100 + i; edge->ent = *e;
        memcpy(edge->e1, front.e1, sizeof front.e1); memcpy(edge->e2, front.e2, sizeof front.e2); memcpy(edge->o, face.o, sizeof face.o);
        callback(edge);
    }
    return PRO_TK_NO_ERROR;
}
void ProEdgeWrapper_Free(Edge *e) { free(e); }
int ProEdgeWrapper_IdGet(Edge *e) { return e ? e->id : -1; }
Edge *ProEdgeWrapper_DataGet(Edge *e) { return e; }
Edge *ProGeomitemdataWrapper_CurveDataGet(Edge *e) { return e && e->type == PRO_TYPE_EDGE ? e : NULL; }
void ProCurvedataWrapper_EmptyFree(Edge *e) { (void)e; }
/* The toolkit's entity types: 2 line, 3 arc (a full circle is an arc of a whole turn). */
int ProCurvedataWrapper_TypeGet(Edge *e) { return !e ? -1 : e->ent.type == ENT_LINE ? 2 : e->ent.type == ENT_ARC || e->ent.type == ENT_CIRCLE ? 3 : -1; }
/* A point of the edge's sketch in the model. */
static void edge_point(Edge *e, double x, double y, double *point)
{
    for (int i = 0; i < 3; i++) point[i] = e->o[i] + x * e->e1[i] + y * e->e2[i];
}
void ProCurvedataWrapper_LinedataGet(Edge *e, double *end1, double *end2)
{
    edge_point(e, e->ent.v[0], e->ent.v[1], end1);
    edge_point(e, e->ent.v[2], e->ent.v[3], end2);
}
void ProCurvedataWrapper_ArcdataGet(Edge *e, double *v1, double *v2, double *origin, double *start, double *end, double *radius)
{
    int circle = e->ent.type == ENT_CIRCLE;
    memcpy(v1, e->e1, sizeof e->e1); memcpy(v2, e->e2, sizeof e->e2);
    edge_point(e, e->ent.v[0], e->ent.v[1], origin);
    *start = circle ? 0 : e->ent.v[2]; *end = circle ? TWO_PI : e->ent.v[3]; *radius = circle ? e->ent.v[2] : e->ent.v[4];
}

/* ---- features here are in no pattern and no group (the toolkit's PRO_PATTERN_NONE, PRO_GROUP_NONE) */
int ProFeatureWrapper_PatternStatusGet(Item *it) { return item_feature(it) ? 0 : -1; }
int ProFeatureWrapper_GroupStatusGet(Item *it) { return item_feature(it) ? 0 : -1; }

/* ---- a parameter of any value type on a model or feature (its unit is not kept) */
ParamRef *ProParameterWrapper_WithUnitsCreate(Item *it, const wch *name, Value *value, void *unit)
{
    (void)unit;
    Feature *f = item_feature(it);
    Model *m = it ? it->owner : NULL;
    Param **list = f ? &f->params : m ? &m->params : NULL;
    if (!list || !name || !name[0] || !value || find_in(*list, name)) return NULL;
    add_string_param(list, name, NULL)->value = *value;
    return param_ref(m, name, f);
}

/* A component feature's placement, as the model tree's component shows it: its 16 values written; -1 when the
   feature is no component. */
int CreoHost_ComponentPosition(const wch *modelName, int featureId, double *matrix)
{
    Feature *f = find_feature(find_model(modelName, 0), featureId);
    if (!f || !f->component) return -1;
    memcpy(matrix, f->position, sizeof f->position);
    return 0;
}

/* ---- a sketched feature's sections (its own, or the sketch it uses: one; none without a section), a section's
   placement (its sketch plane's axes, normal and origin, row by row: the toolkit's 4x4 transform) and its shape
   (its lines, arcs and circles chained by shared ends into loops, open or closed). */
int ProFeatureWrapper_NumSectionsGet(Item *it)
{
    Feature *f = item_feature(it);
    return f && (used_sketch(f->tree) || section_of(f)) ? 1 : 0;
}

static Feature *section_feature(Section *s)
{
    for (Model *m = models; m && s; m = m->next)
        for (Feature *f = m->features; f; f = f->next)
            if (section_of(f) == s) return f;
    return NULL;
}

int ProSectionWrapper_LocationGet(Section *s, double *matrix)
{
    if (!s) return PRO_TK_BAD_INPUTS;
    Plane p;
    sketch_plane(section_feature(s), &p, 0);
    memset(matrix, 0, 16 * sizeof(double));
    memcpy(matrix, p.e1, sizeof p.e1); memcpy(matrix + 4, p.e2, sizeof p.e2); memcpy(matrix + 8, p.n, sizeof p.n); memcpy(matrix + 12, p.o, sizeof p.o);
    matrix[15] = 1;
    return PRO_TK_NO_ERROR;
}

static int root_of(int *parent, int i) { while (parent[i] != i) i = parent[i]; return i; }

int ProSectionWrapper_ShapeGet(Section *s)
{
    enum { EMPTY, POINTS, ONE_OPEN, ONE_CLOSED, MULTI_OPEN, MULTI_CLOSED, MIXED };
    int n = 0, points = 0;
    for (Ent *e = s ? s->ents : NULL; e; e = e->next) n += e->type == ENT_LINE || e->type == ENT_ARC || e->type == ENT_CIRCLE;
    if (!n) { for (Ent *e = s ? s->ents : NULL; e; e = e->next) points += e->type == ENT_POINT; return points ? POINTS : EMPTY; }
    double (*ends)[2][3] = calloc((size_t)n, sizeof *ends);
    int *parent = calloc((size_t)n, sizeof(int)), (*joined)[2] = calloc((size_t)n, sizeof *joined), *circle = calloc((size_t)n, sizeof(int));
    int k = 0;
    for (Ent *e = s->ents; e; e = e->next) {
        if (e->type != ENT_LINE && e->type != ENT_ARC && e->type != ENT_CIRCLE) continue;
        circle[k] = e->type == ENT_CIRCLE;
        entity_point(e, 0, ends[k][0]); entity_point(e, 1, ends[k][1]);
        parent[k] = k; k++;
    }
    for (int i = 0; i < n; i++)
        for (int j = i + 1; j < n; j++)
            for (int a = 0; a < 2 && !circle[i] && !circle[j]; a++)
                for (int b = 0; b < 2; b++)
                    if (fabs(ends[i][a][0] - ends[j][b][0]) < 1e-6 && fabs(ends[i][a][1] - ends[j][b][1]) < 1e-6) {
                        joined[i][a] = joined[j][b] = 1;
                        parent[root_of(parent, i)] = root_of(parent, j);
                    }
    int closed = 0, open = 0;
    for (int r = 0; r < n; r++) {
        if (root_of(parent, r) != r) continue;
        int is_open = 0;
        for (int i = 0; i < n; i++) if (root_of(parent, i) == r && !circle[i]) is_open |= !joined[i][0] || !joined[i][1];
        if (is_open) open++; else closed++;
    }
    free(ends); free(parent); free(joined); free(circle);
    return open && closed ? MIXED : closed ? (closed > 1 ? MULTI_CLOSED : ONE_CLOSED) : (open > 1 ? MULTI_OPEN : ONE_OPEN);
}

/* Dimensioning a section joins the ends its lines and arcs share (within its epsilon) with same-point constraints,
   each pair once; there is nothing else to compute. */
int ProSectionWrapper_Autodim(Section *s)
{
    if (!s) return PRO_TK_BAD_INPUTS;
    double eps = s->epsilon > 0 ? s->epsilon : 1e-6;
    for (Ent *a = s->ents; a; a = a->next)
        for (Ent *b = a->next; b; b = b->next) {
            if ((a->type != ENT_LINE && a->type != ENT_ARC) || (b->type != ENT_LINE && b->type != ENT_ARC)) continue;
            for (int i = 1; i <= 2; i++)
                for (int j = 1; j <= 2; j++) {
                    double p[3], q[3];
                    entity_point(a, i - 1, p); entity_point(b, j - 1, q);
                    if (fabs(p[0] - q[0]) > eps || fabs(p[1] - q[1]) > eps) continue;
                    int known = 0;
                    for (int k = 0; k < s->constraints; k++) {
                        SecConstr *c = &s->constr[k];
                        known |= c->type == 0 && ((c->entity[0] == a->id && c->point[0] == i && c->entity[1] == b->id && c->point[1] == j)
                                               || (c->entity[0] == b->id && c->point[0] == j && c->entity[1] == a->id && c->point[1] == i));
                    }
                    if (known) continue;
                    Ref first = { 0 }, second = { 0 };
                    first.entity = a->id; first.point = i; second.entity = b->id; second.point = j;
                    ProSecConstrWrapper_CreateTwo(s, &first, &second, 0);
                }
        }
    return PRO_TK_NO_ERROR;
}
