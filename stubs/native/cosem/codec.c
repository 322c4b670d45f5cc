/* Stands in for the codec of the native COSEM library Cosem.dll: XML <-> xDLMS APDUs (A-XDR) and ACSE APDUs (BER), written from the DLMS/COSEM rules. */
#include <setjmp.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "cosem_int.h"

typedef struct {
    jmp_buf jb;
    cosem_err *err;
    const uint8_t *s, *p, *e; /* decode: whole PDU, read position, end of the current part */
    cosem_buf *out;
    cosem_buf *scr[16];               /* encode: work buffers (see scratch) */
    int nscr;
    struct { int t, n, child, next; } td[64]; /* decode: a compact array's type description */
    int ntd;
} ctx;

static void die(ctx *c, int kind, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    c->err->kind = kind;
    c->err->index = c->s ? (int)(c->p - c->s) : 0;
    vsnprintf(c->err->message, sizeof c->err->message, fmt, ap);
    va_end(ap);
    longjmp(c->jb, 1);
}

/* ---------- hex text ---------- */

static int hexval(char ch)
{
    if (ch >= '0' && ch <= '9') return ch - '0';
    if (ch >= 'a' && ch <= 'f') return ch - 'a' + 10;
    if (ch >= 'A' && ch <= 'F') return ch - 'A' + 10;
    return -1;
}

static const char *val_of(ctx *c, const xnode *n)
{
    const char *v = xml_attr(n, "Value");
    if (!v) die(c, XMLPDU_OBJECT_ERROR, "<%s> has no Value", n->name);
    return v;
}

static uint64_t hexnum(ctx *c, const xnode *n)
{
    const char *v = val_of(c, n);
    uint64_t r = 0;
    if (!*v) die(c, XMLPDU_OBJECT_ERROR, "<%s> Value is empty", n->name);
    for (; *v; v++) {
        int h = hexval(*v);
        if (h < 0) die(c, XMLPDU_OBJECT_ERROR, "<%s> Value is not hex", n->name);
        r = (r << 4) | (uint64_t)h;
    }
    return r;
}

static void put_num(ctx *c, uint64_t v, int width)
{
    int i;
    for (i = width - 1; i >= 0; i--) cosem_buf_byte(c->out, (int)(v >> (8 * i)));
}

/* ---------- decode side: reading bytes, writing XML ---------- */

static void need(ctx *c, int n)
{
    if (c->e - c->p < n) die(c, XMLPDU_PDU_ERROR, "PDU too short at byte %d", (int)(c->p - c->s));
}

static uint64_t get_num(ctx *c, int width)
{
    uint64_t v = 0;
    int i;
    need(c, width);
    for (i = 0; i < width; i++) v = (v << 8) | *c->p++;
    return v;
}

static void leaf_num(ctx *c, const char *name, uint64_t v, int width)
{
    char t[24];
    snprintf(t, sizeof t, "%0*llX", width * 2, (unsigned long long)v);
    xw_leaf(c->out, name, t);
}

static void leaf_hex(ctx *c, const char *name, int n)
{
    char *t;
    int i;
    need(c, n);
    t = malloc(2 * n + 1);
    for (i = 0; i < n; i++) sprintf(t + 2 * i, "%02X", c->p[i]);
    t[2 * n] = 0;
    c->p += n;
    xw_leaf(c->out, name, t);
    free(t);
}

/* A-XDR length: one byte below 0x80, else 0x80|k followed by k bytes. */
static void enc_len(ctx *c, int n)
{
    if (n < 0x80) cosem_buf_byte(c->out, n);
    else if (n < 0x100) { cosem_buf_byte(c->out, 0x81); cosem_buf_byte(c->out, n); }
    else if (n < 0x10000) { cosem_buf_byte(c->out, 0x82); put_num(c, (uint64_t)n, 2); }
    else { cosem_buf_byte(c->out, 0x84); put_num(c, (uint64_t)n, 4); }
}

static int dec_len(ctx *c)
{
    int b = (int)get_num(c, 1), k;
    if (b < 0x80) return b;
    k = b & 0x7F;
    if (k < 1 || k > 4) die(c, XMLPDU_PDU_ERROR, "bad length at byte %d", (int)(c->p - c->s) - 1);
    b = (int)get_num(c, k);
    if (b < 0) die(c, XMLPDU_PDU_ERROR, "bad length");
    return b;
}

/* Checks a hex Value and returns its byte count; hex_put then appends the bytes (after any length before them). */
static int hex_len(ctx *c, const xnode *n)
{
    const char *v = val_of(c, n);
    size_t l = strlen(v), i;
    if (l % 2) die(c, XMLPDU_OBJECT_ERROR, "<%s> Value has an odd number of hex digits", n->name);
    for (i = 0; i < l; i++)
        if (hexval(v[i]) < 0) die(c, XMLPDU_OBJECT_ERROR, "<%s> Value is not hex", n->name);
    return (int)(l / 2);
}

static void hex_put(const xnode *n, cosem_buf *b)
{
    const char *v = xml_attr(n, "Value");
    for (; *v; v += 2) cosem_buf_byte(b, hexval(v[0]) * 16 + hexval(v[1]));
}

static void hex_fixed(ctx *c, const xnode *n, int width)
{
    if (hex_len(c, n) != width) die(c, XMLPDU_OBJECT_ERROR, "<%s> needs %d bytes", n->name, width);
    hex_put(n, c->out);
}

static void hex_counted(ctx *c, const xnode *n)
{
    enc_len(c, hex_len(c, n));
    hex_put(n, c->out);
}

/* Work buffers of the encoder, freed on every way out (errors jump past their owners). */
static cosem_buf *scratch(ctx *c)
{
    if (c->nscr == (int)(sizeof c->scr / sizeof c->scr[0])) die(c, XMLPDU_OBJECT_ERROR, "XML nested too deep");
    return c->scr[c->nscr++] = calloc(1, sizeof(cosem_buf));
}

static void scratch_pop(ctx *c)
{
    cosem_buf *b = c->scr[--c->nscr];
    cosem_buf_free(b);
    free(b);
}

static const xnode *child_named(const xnode *p, const char *name)
{
    const xnode *k;
    for (k = p->child; k; k = k->next)
        if (!strcmp(k->name, name)) return k;
    return NULL;
}

/* ---------- Data (A-XDR) ---------- */

enum { T_STRUCT = -1, T_OCTETS = -2, T_BITS = -3, T_COMPACT = -4 };
static const struct { const char *name; int tag; int width; } types[] = {
    { "NullData", 0, 0 }, { "Array", 1, T_STRUCT }, { "Structure", 2, T_STRUCT }, { "Bool", 3, 1 },
    { "BitString", 4, T_BITS }, { "DoubleLong", 5, 4 }, { "DoubleLongUnsigned", 6, 4 }, { "FloatingPoint", 7, 4 },
    { "OctetString", 9, T_OCTETS }, { "VisibleString", 10, T_OCTETS }, { "Utf8String", 12, T_OCTETS },
    { "Bcd", 13, 1 }, { "Integer", 15, 1 }, { "Long", 16, 2 }, { "Unsigned", 17, 1 }, { "LongUnsigned", 18, 2 },
    { "CompactArray", 19, T_COMPACT }, { "Long64", 20, 8 }, { "Long64Unsigned", 21, 8 }, { "Enum", 22, 1 },
    { "Float32", 23, 4 }, { "Float64", 24, 8 }, { "DateTime", 25, 12 }, { "Date", 26, 5 }, { "Time", 27, 4 },
    { "DontCare", 255, 0 },
};
#define NTYPES ((int)(sizeof types / sizeof types[0]))

static int type_by_name(ctx *c, const char *name)
{
    int i;
    if (!strcmp(name, "Null")) name = "NullData"; /* as a compact array's TypeDescription names it */
    for (i = 0; i < NTYPES && strcmp(types[i].name, name); i++);
    if (i == NTYPES) die(c, XMLPDU_OBJECT_ERROR, "unknown data type <%s>", name);
    return i;
}

static int is_data(const char *name)
{
    int i;
    for (i = 0; i < NTYPES && strcmp(types[i].name, name); i++);
    return i < NTYPES;
}

static int type_by_tag(ctx *c, int tag)
{
    int i;
    for (i = 0; i < NTYPES && types[i].tag != tag; i++);
    if (i == NTYPES) die(c, XMLPDU_PDU_ERROR, "unknown data tag %02X at byte %d", tag, (int)(c->p - c->s) - 1);
    return i;
}

/* The value of a type that holds no other data, without its tag. */
static void enc_simple(ctx *c, int i, const xnode *n)
{
    if (types[i].width == T_OCTETS) {
        hex_counted(c, n);
    } else if (types[i].width == T_BITS) {
        /* Value is the bits as '0'/'1' characters, first bit first; packed MSB first. */
        const char *v = val_of(c, n);
        int nb = (int)strlen(v), j, acc = 0;
        for (j = 0; j < nb; j++)
            if (v[j] != '0' && v[j] != '1') die(c, XMLPDU_OBJECT_ERROR, "<BitString> Value must be 0/1 digits");
        enc_len(c, nb);
        for (j = 0; j < nb; j++) {
            acc = (acc << 1) | (v[j] == '1');
            if (j % 8 == 7) { cosem_buf_byte(c->out, acc); acc = 0; }
        }
        if (nb % 8) cosem_buf_byte(c->out, acc << (8 - nb % 8));
    } else if (types[i].width > 8) {
        hex_fixed(c, n, types[i].width);
    } else if (types[i].width > 0) {
        put_num(c, hexnum(c, n), types[i].width);
    }
}

static void dec_simple(ctx *c, int i)
{
    if (types[i].width == T_OCTETS) {
        leaf_hex(c, types[i].name, dec_len(c));
    } else if (types[i].width == T_BITS) {
        int nb = dec_len(c), j;
        char *t;
        need(c, (nb + 7) / 8);
        t = malloc(nb + 1);
        for (j = 0; j < nb; j++) t[j] = (c->p[j / 8] >> (7 - j % 8)) & 1 ? '1' : '0';
        t[nb] = 0;
        c->p += (nb + 7) / 8;
        xw_leaf(c->out, "BitString", t);
        free(t);
    } else if (types[i].width > 8) {
        leaf_hex(c, types[i].name, types[i].width);
    } else if (types[i].width > 0) {
        leaf_num(c, types[i].name, get_num(c, types[i].width), types[i].width);
    } else {
        xw_leaf(c->out, types[i].name, NULL);
    }
}

static int count_children(const xnode *n)
{
    int k = 0;
    for (n = n->child; n; n = n->next) k++;
    return k;
}

/* Compact array: a type description, then the values without their tags (and arrays without their counts),
   all in one octet string. In XML: <CompactArray><ContentsDescription>(TypeDescription | Structure | Array)
   </ContentsDescription><ArrayContents Qty="n">(the n values as ordinary data)</ArrayContents></CompactArray>,
   an Array description listing its element description once per element. */
static void enc_typedesc(ctx *c, const xnode *d)
{
    if (!strcmp(d->name, "Structure") || !strcmp(d->name, "Array")) {
        const xnode *k;
        int array = d->name[0] == 'A', n = count_children(d);
        cosem_buf_byte(c->out, array ? 1 : 2);
        if (array) put_num(c, (uint64_t)n, 2); else enc_len(c, n);
        if (array && !d->child) die(c, XMLPDU_OBJECT_ERROR, "<Array> description without an element");
        for (k = d->child; k; k = array ? NULL : k->next) enc_typedesc(c, k);
    } else {
        if (strcmp(d->name, "TypeDescription")) die(c, XMLPDU_OBJECT_ERROR, "unexpected <%s> in a description", d->name);
        cosem_buf_byte(c->out, types[type_by_name(c, val_of(c, d))].tag);
    }
}

static void enc_untagged(ctx *c, const xnode *d, const xnode *n)
{
    int i = strcmp(d->name, "TypeDescription") ? -1 : type_by_name(c, val_of(c, d));
    if (i >= 0 && !strcmp(types[i].name, n->name)) { enc_simple(c, i, n); return; }
    if (i >= 0 || strcmp(d->name, n->name) || count_children(d) != count_children(n))
        die(c, XMLPDU_OBJECT_ERROR, "<%s> does not match the compact array's description", n->name);
    for (d = d->child, n = n->child; n; d = d->next, n = n->next) enc_untagged(c, d, n);
}

/* A description read from a PDU, kept in the context's pool: type index, count, first child, next sibling. */
static int dec_typedesc(ctx *c)
{
    int i = type_by_tag(c, (int)get_num(c, 1)), me = c->ntd, prev = -1, k, n = 0;
    if (c->ntd == (int)(sizeof c->td / sizeof c->td[0])) die(c, XMLPDU_PDU_ERROR, "compact array description too large");
    c->ntd++;
    c->td[me].t = i;
    c->td[me].child = c->td[me].next = -1;
    if (types[i].width == T_COMPACT) die(c, XMLPDU_PDU_ERROR, "compact array inside a compact array");
    if (types[i].tag == 1) { n = (int)get_num(c, 2); c->td[me].child = dec_typedesc(c); }
    else if (types[i].tag == 2)
        for (n = dec_len(c), k = 0; k < n; k++) {
            int d = dec_typedesc(c);
            if (prev < 0) c->td[me].child = d; else c->td[prev].next = d;
            prev = d;
        }
    c->td[me].n = n;
    return me;
}

static void typedesc_xml(ctx *c, int d, int values)
{
    int i = c->td[d].t, k, ch = c->td[d].child;
    char q[12];
    if (types[i].width != T_STRUCT) {
        if (values) dec_simple(c, i);
        else xw_leaf(c->out, "TypeDescription", i == 0 ? "Null" : types[i].name);
        return;
    }
    snprintf(q, sizeof q, "%04X", c->td[d].n);
    xw_open(c->out, types[i].name, "Qty", q);
    for (k = 0; k < c->td[d].n; k++, ch = types[i].tag == 2 ? c->td[ch].next : ch) typedesc_xml(c, ch, values);
    xw_close(c->out, types[i].name);
}

static void dec_compact(ctx *c)
{
    int d, n = 0, at;
    const uint8_t *end, *outer = c->e;
    char q[12];
    c->ntd = 0;
    d = dec_typedesc(c);
    n = dec_len(c);
    need(c, n);
    end = c->e = c->p + n;
    xw_open(c->out, "CompactArray", NULL, NULL);
    xw_open(c->out, "ContentsDescription", NULL, NULL);
    typedesc_xml(c, d, 0);
    xw_close(c->out, "ContentsDescription");
    xw_open(c->out, "ArrayContents", "Qty", "0000");
    at = c->out->size - 6; /* the four digits of Qty, patched once the values are counted */
    for (n = 0; c->p < end; n++) {
        const uint8_t *was = c->p;
        typedesc_xml(c, d, 1);
        if (c->p == was) die(c, XMLPDU_PDU_ERROR, "compact array of empty values holds data");
    }
    if (n > 0xFFFF) die(c, XMLPDU_PDU_ERROR, "compact array too long");
    snprintf(q, sizeof q, "%04X", n);
    memcpy(c->out->data + at, q, 4);
    xw_close(c->out, "ArrayContents");
    xw_close(c->out, "CompactArray");
    c->e = outer;
}

static void enc_compact(ctx *c, const xnode *n)
{
    const xnode *desc = child_named(n, "ContentsDescription"), *vals = child_named(n, "ArrayContents"), *k;
    cosem_buf *out = c->out;
    if (!desc || !desc->child || !vals) die(c, XMLPDU_OBJECT_ERROR, "<CompactArray> needs ContentsDescription and ArrayContents");
    enc_typedesc(c, desc->child);
    c->out = scratch(c);
    for (k = vals->child; k; k = k->next) enc_untagged(c, desc->child, k);
    c->out = out;
    enc_len(c, c->scr[c->nscr - 1]->size);
    cosem_buf_put(c->out, c->scr[c->nscr - 1]->data, c->scr[c->nscr - 1]->size);
    scratch_pop(c);
}

static void enc_data(ctx *c, const xnode *n)
{
    int i = type_by_name(c, n->name);
    cosem_buf_byte(c->out, types[i].tag);
    if (types[i].width == T_STRUCT) {
        const xnode *k;
        enc_len(c, count_children(n));
        for (k = n->child; k; k = k->next) enc_data(c, k);
    } else if (types[i].width == T_COMPACT) {
        enc_compact(c, n);
    } else enc_simple(c, i, n);
}

static void dec_data(ctx *c)
{
    int i = type_by_tag(c, (int)get_num(c, 1));
    if (types[i].width == T_STRUCT) {
        int n = dec_len(c), k;
        char q[12];
        snprintf(q, sizeof q, "%04X", n);
        xw_open(c->out, types[i].name, "Qty", q);
        for (k = 0; k < n; k++) dec_data(c);
        xw_close(c->out, types[i].name);
    } else if (types[i].width == T_COMPACT) {
        dec_compact(c);
    } else dec_simple(c, i);
}

/* ---------- enumerations ---------- */

typedef struct { int v; const char *name; } ename;
static const ename data_access_result[] = {
    { 0, "Success" }, { 1, "HardwareFault" }, { 2, "TemporaryFailure" }, { 3, "ReadWriteDenied" },
    { 4, "ObjectUndefined" }, { 9, "ObjectClassInconsistent" }, { 11, "ObjectUnavailable" },
    { 12, "TypeUnmatched" }, { 13, "ScopeOfAccessViolated" }, { 14, "DataBlockUnavailable" },
    { 15, "LongGetAborted" }, { 16, "NoLongGetInProgress" }, { 17, "LongSetAborted" },
    { 18, "NoLongSetInProgress" }, { 19, "DataBlockNumberInvalid" }, { 250, "OtherReason" }, { -1, NULL } };
static const ename action_result[] = {
    { 0, "Success" }, { 1, "HardwareFault" }, { 2, "TemporaryFailure" }, { 3, "ReadWriteDenied" },
    { 4, "ObjectUndefined" }, { 9, "ObjectClassInconsistent" }, { 11, "ObjectUnavailable" },
    { 12, "TypeUnmatched" }, { 13, "ScopeOfAccessViolated" }, { 14, "DataBlockUnavailable" },
    { 15, "LongActionAborted" }, { 16, "NoLongActionInProgress" }, { 250, "OtherReason" }, { -1, NULL } };
static const ename context_names[] = { { 1, "LN" }, { 2, "SN" }, { 3, "LNC" }, { 4, "SNC" }, { -1, NULL } };
static const ename mechanism_names[] = {
    { 0, "NO_SECURITY" }, { 1, "LOW_SECURITY" }, { 2, "HIGH_SECURITY" }, { 3, "HIGH_SECURITY_MD5" },
    { 4, "HIGH_SECURITY_SHA1" }, { 5, "HIGH_SECURITY_GMAC" }, { 6, "HIGH_SECURITY_SHA256" },
    { 7, "HIGH_SECURITY_ECDSA" }, { -1, NULL } };
/* Conformance block bits, bit 0 first (the most significant bit of the first byte). */
static const char *conformance_bits[24] = {
    "ReservedZero", "GeneralProtection", "GeneralBlockTransfer", "Read", "Write", "UnconfirmedWrite",
    "ReservedSix", "ReservedSeven", "Attribute0SupportedWithSet", "PriorityMgmtSupported",
    "Attribute0SupportedWithGet", "BlockTransferWithGet", "BlockTransferWithSet", "BlockTransferWithAction",
    "MultipleReferences", "InformationReport", "DataNotification", "Access", "ParameterizedAccess",
    "Get", "Set", "SelectiveAccess", "EventNotification", "Action" };

/* Name -> value; a Value that names nothing is read as hex. */
static int enc_enum(ctx *c, const xnode *n, const ename *t)
{
    const char *v = val_of(c, n);
    for (; t->name; t++)
        if (!strcmp(t->name, v)) return t->v;
    return (int)hexnum(c, n);
}

static void dec_enum(ctx *c, const char *name, int v, const ename *t)
{
    for (; t->name; t++)
        if (t->v == v) { xw_leaf(c->out, name, t->name); return; }
    leaf_num(c, name, (uint64_t)v, 1);
}

/* ---------- xDLMS APDUs: fields described once, used both ways ---------- */

/* Kinds: b/w/l unsigned 8/16/32 bits as hex, o 6-byte instance id, s octet string, e/a data-access/action result,
   d element holding one Data, D the Data element itself, g group of fields, L SEQUENCE OF (Qty), c element holding
   a CHOICE of sub[], C the CHOICE element itself, f conformance block. opt: A-XDR OPTIONAL (presence byte). */
typedef struct fld { char k; char opt; const char *name; const struct fld *sub; } fld;

static const fld f_attr_desc[] = { { 'w', 0, "ClassId" }, { 'o', 0, "InstanceId" }, { 'b', 0, "AttributeId" }, { 0 } };
static const fld f_method_desc[] = { { 'w', 0, "ClassId" }, { 'o', 0, "InstanceId" }, { 'b', 0, "MethodId" }, { 0 } };
static const fld f_access_sel[] = { { 'b', 0, "AccessSelector" }, { 'd', 0, "AccessParameters" }, { 0 } };
static const fld f_desc_sel[] = { { 'g', 0, "AttributeDescriptor", f_attr_desc }, { 'g', 1, "AccessSelection", f_access_sel }, { 0 } };
static const fld f_desc_sel_item[] = { { 'g', 0, "_AttributeDescriptorWithSelection", f_desc_sel }, { 0 } };
static const fld f_method_item[] = { { 'g', 0, "MethodDescriptor", f_method_desc }, { 0 } };
static const fld f_data_item[] = { { 'D', 0, NULL }, { 0 } };
static const fld f_block_sa[] = { { 'b', 0, "LastBlock" }, { 'l', 0, "BlockNumber" }, { 's', 0, "RawData" }, { 0 } };
static const fld f_raw_or_error[] = { { 's', 0, "RawData" }, { 'e', 0, "DataAccessResult" }, { 0 } };
static const fld f_block_g[] = { { 'b', 0, "LastBlock" }, { 'l', 0, "BlockNumber" }, { 'c', 0, "Result", f_raw_or_error }, { 0 } };
static const fld f_get_data_result[] = { { 'd', 0, "Data" }, { 'e', 0, "DataAccessError" }, { 0 } };
static const fld f_gdr_item[] = { { 'C', 0, NULL, f_get_data_result }, { 0 } };
static const fld f_return_params[] = { { 'D', 0, NULL }, { 'e', 0, "DataAccessError" }, { 0 } };
static const fld f_action_result[] = { { 'a', 0, "Result" }, { 'c', 1, "ReturnParameters", f_return_params }, { 0 } };
static const fld f_action_result_item[] = { { 'g', 0, "ActionResponseWithOptionalData", f_action_result }, { 0 } };
static const fld f_result_item[] = { { 'e', 0, "Result" }, { 0 } };
#define IIAP { 'b', 0, "InvokeIdAndPriority" }

static const fld f_get_normal[] = { IIAP, { 'g', 0, "AttributeDescriptor", f_attr_desc }, { 'g', 1, "AccessSelection", f_access_sel }, { 0 } };
static const fld f_next[] = { IIAP, { 'l', 0, "BlockNumber" }, { 0 } };
static const fld f_get_list[] = { IIAP, { 'L', 0, "AttributeDescriptorList", f_desc_sel_item }, { 0 } };
static const fld f_set_normal[] = { IIAP, { 'g', 0, "AttributeDescriptor", f_attr_desc }, { 'g', 1, "AccessSelection", f_access_sel }, { 'd', 0, "Value" }, { 0 } };
static const fld f_set_first[] = { IIAP, { 'g', 0, "AttributeDescriptor", f_attr_desc }, { 'g', 1, "AccessSelection", f_access_sel }, { 'g', 0, "DataBlock", f_block_sa }, { 0 } };
static const fld f_set_block[] = { IIAP, { 'g', 0, "DataBlock", f_block_sa }, { 0 } };
static const fld f_set_list[] = { IIAP, { 'L', 0, "AttributeDescriptorList", f_desc_sel_item }, { 'L', 0, "ValueList", f_data_item }, { 0 } };
static const fld f_set_list_first[] = { IIAP, { 'L', 0, "AttributeDescriptorList", f_desc_sel_item }, { 'g', 0, "DataBlock", f_block_sa }, { 0 } };
static const fld f_action_normal[] = { IIAP, { 'g', 0, "MethodDescriptor", f_method_desc }, { 'd', 1, "MethodInvocationParameters" }, { 0 } };
static const fld f_action_list[] = { IIAP, { 'L', 0, "MethodDescriptorList", f_method_item }, { 'L', 0, "MethodInvocationParameters", f_data_item }, { 0 } };
static const fld f_action_first[] = { IIAP, { 'g', 0, "MethodDescriptor", f_method_desc }, { 'g', 0, "PBlock", f_block_sa }, { 0 } };
static const fld f_action_list_first[] = { IIAP, { 'L', 0, "MethodDescriptorList", f_method_item }, { 'g', 0, "PBlock", f_block_sa }, { 0 } };
static const fld f_pblock[] = { IIAP, { 'g', 0, "PBlock", f_block_sa }, { 0 } };
static const fld f_get_resp_normal[] = { IIAP, { 'c', 0, "Result", f_get_data_result }, { 0 } };
static const fld f_get_resp_block[] = { IIAP, { 'g', 0, "Result", f_block_g }, { 0 } };
static const fld f_get_resp_list[] = { IIAP, { 'L', 0, "Result", f_gdr_item }, { 0 } };
static const fld f_set_resp_normal[] = { IIAP, { 'e', 0, "Result" }, { 0 } };
static const fld f_set_resp_last[] = { IIAP, { 'e', 0, "Result" }, { 'l', 0, "BlockNumber" }, { 0 } };
static const fld f_set_resp_last_list[] = { IIAP, { 'L', 0, "Result", f_result_item }, { 'l', 0, "BlockNumber" }, { 0 } };
static const fld f_set_resp_list[] = { IIAP, { 'L', 0, "Result", f_result_item }, { 0 } };
static const fld f_action_resp_normal[] = { IIAP, { 'a', 0, "Result" }, { 'c', 1, "ReturnParameters", f_return_params }, { 0 } };
static const fld f_action_resp_list[] = { IIAP, { 'L', 0, "Result", f_action_result_item }, { 0 } };
static const fld f_event[] = { { 's', 1, "Time" }, { 'g', 0, "AttributeDescriptor", f_attr_desc }, { 'd', 0, "AttributeValue" }, { 0 } };
static const fld f_data_notification[] = { { 'l', 0, "LongInvokeIdAndPriority" }, { 's', 0, "DateTime" }, { 'd', 0, "NotificationBody" }, { 0 } };
/* General block transfer, named as 010 builds and reads it: control, block number, acknowledged number, data. */
static const fld f_gbt[] = { { 'b', 0, "Unsigned" }, { 'w', 0, "LongUnsigned" }, { 'w', 0, "LongUnsigned" }, { 's', 0, "OctetString" }, { 0 } };
static const fld f_exception[] = { { 'b', 0, "StateError" }, { 'b', 0, "ServiceError" }, { 0 } };
static const fld f_service_error[] = { { 'b', 0, "Service" }, { 'b', 0, "ErrorType" }, { 'b', 0, "ErrorValue" }, { 0 } };
static const fld f_initiate_req[] = { { 's', 1, "DedicatedKey" }, { 'b', 1, "ResponseAllowed" }, { 'b', 1, "ProposedQualityOfService" },
    { 'b', 0, "ProposedDlmsVersionNumber" }, { 'f', 0, "ProposedConformance" }, { 'w', 0, "ProposedMaxPduSize" }, { 0 } };
static const fld f_initiate_resp[] = { { 'b', 1, "NegotiatedQualityOfService" }, { 'b', 0, "NegotiatedDlmsVersionNumber" },
    { 'f', 0, "NegotiatedConformance" }, { 'w', 0, "NegotiatedMaxPduSize" }, { 'w', 0, "VaaName" }, { 0 } };

static const struct { int tag, choice; const char *root, *sub; const fld *f; } apdus[] = {
    { 0x01, 0, "InitiateRequest", NULL, f_initiate_req },
    { 0x08, 0, "InitiateResponse", NULL, f_initiate_resp },
    { 0x0E, 0, "ConfirmedServiceError", NULL, f_service_error },
    { 0x0F, 0, "DataNotification", NULL, f_data_notification },
    { 0xC0, 1, "GetRequest", "GetRequestNormal", f_get_normal },
    { 0xC0, 2, "GetRequest", "GetRequestForNextDataBlock", f_next },
    { 0xC0, 3, "GetRequest", "GetRequestWithList", f_get_list },
    { 0xC1, 1, "SetRequest", "SetRequestNormal", f_set_normal },
    { 0xC1, 2, "SetRequest", "SetRequestWithFirstDataBlock", f_set_first },
    { 0xC1, 3, "SetRequest", "SetRequestWithDataBlock", f_set_block },
    { 0xC1, 4, "SetRequest", "SetRequestNormalWithList", f_set_list },
    { 0xC1, 5, "SetRequest", "SetRequestWithListAndWithFirstDatablock", f_set_list_first },
    { 0xC2, 0, "EventNotificationRequest", NULL, f_event },
    { 0xC3, 1, "ActionRequest", "ActionRequestNormal", f_action_normal },
    { 0xC3, 2, "ActionRequest", "ActionRequestForNextPBlock", f_next },
    { 0xC3, 3, "ActionRequest", "ActionRequestWithList", f_action_list },
    { 0xC3, 4, "ActionRequest", "ActionRequestWithFirstPBlock", f_action_first },
    { 0xC3, 5, "ActionRequest", "ActionRequestWithListAndFirstPBlock", f_action_list_first },
    { 0xC3, 6, "ActionRequest", "ActionRequestWithPBlock", f_pblock },
    { 0xC4, 1, "GetResponse", "GetResponseNormal", f_get_resp_normal },
    { 0xC4, 2, "GetResponse", "GetResponsewithDataBlock", f_get_resp_block },
    { 0xC4, 3, "GetResponse", "GetResponseWithList", f_get_resp_list },
    { 0xC5, 1, "SetResponse", "SetResponseNormal", f_set_resp_normal },
    { 0xC5, 2, "SetResponse", "SetResponseForDataBlock", f_next },
    { 0xC5, 3, "SetResponse", "SetResponseForLastDataBlock", f_set_resp_last },
    { 0xC5, 4, "SetResponse", "SetResponseForLastDataBlockWithList", f_set_resp_last_list },
    { 0xC5, 5, "SetResponse", "SetResponseWithList", f_set_resp_list },
    { 0xC7, 1, "ActionResponse", "ActionResponseNormal", f_action_resp_normal },
    { 0xC7, 2, "ActionResponse", "ActionResponseWithPBlock", f_pblock },
    { 0xC7, 3, "ActionResponse", "ActionResponseWithList", f_action_resp_list },
    { 0xC7, 4, "ActionResponse", "ActionResponseForNextPBlock", f_next },
    { 0xD8, 0, "ExceptionResponse", NULL, f_exception },
    { 0xE0, 0, "GeneralBlockTransfer", NULL, f_gbt },
};
#define NAPDUS ((int)(sizeof apdus / sizeof apdus[0]))

static void enc_fields(ctx *c, const xnode *parent, const fld *f);
static void dec_fields(ctx *c, const fld *f);

static void enc_conformance(ctx *c, const xnode *n)
{
    uint32_t bits = 0;
    const xnode *k;
    for (k = n->child; k; k = k->next) {
        const char *nm = xml_attr(k, "Name");
        int i;
        for (i = 0; i < 24 && (!nm || strcmp(nm, conformance_bits[i])); i++);
        if (i == 24) die(c, XMLPDU_OBJECT_ERROR, "unknown conformance bit %s", nm ? nm : "(none)");
        bits |= 1u << (23 - i);
    }
    /* [APPLICATION 31] IMPLICIT BIT STRING (SIZE(24)): 5F 1F, length 4, no unused bits */
    cosem_buf_put(c->out, "\x5F\x1F\x04\x00", 4);
    put_num(c, bits, 3);
}

static void dec_conformance(ctx *c, const char *name)
{
    uint32_t bits;
    int i;
    need(c, 7);
    if (memcmp(c->p, "\x5F\x1F\x04", 3)) die(c, XMLPDU_PDU_ERROR, "conformance block expected at byte %d", (int)(c->p - c->s));
    c->p += 4;
    bits = (uint32_t)get_num(c, 3);
    xw_open(c->out, name, NULL, NULL);
    for (i = 0; i < 24; i++)
        if (bits & (1u << (23 - i))) {
            cosem_buf_str(c->out, "<ConformanceBit Name=\"");
            cosem_buf_str(c->out, conformance_bits[i]);
            cosem_buf_str(c->out, "\" />");
        }
    xw_close(c->out, name);
}

/* The alternative of a CHOICE that node n stands for: by element name, else the unnamed one (Data). */
static int pick(ctx *c, const xnode *n, const fld *alts)
{
    int i, any = -1;
    for (i = 0; alts[i].k; i++) {
        if (!alts[i].name) any = i;
        else if (!strcmp(alts[i].name, n->name)) return i;
    }
    if (any < 0) die(c, XMLPDU_OBJECT_ERROR, "unexpected <%s>", n->name);
    return any;
}

static void enc_field(ctx *c, const fld *f, const xnode *n)
{
    const xnode *k;
    int i;
    switch (f->k) {
    case 'b': put_num(c, hexnum(c, n), 1); break;
    case 'w': put_num(c, hexnum(c, n), 2); break;
    case 'l': put_num(c, hexnum(c, n), 4); break;
    case 'o': hex_fixed(c, n, 6); break;
    case 's': hex_counted(c, n); break;
    case 'e': cosem_buf_byte(c->out, enc_enum(c, n, data_access_result)); break;
    case 'a': cosem_buf_byte(c->out, enc_enum(c, n, action_result)); break;
    case 'd':
        if (!n->child) die(c, XMLPDU_OBJECT_ERROR, "<%s> holds no data", n->name);
        enc_data(c, n->child);
        break;
    case 'D': enc_data(c, n); break;
    case 'g': enc_fields(c, n, f->sub); break;
    case 'L':
        for (i = 0, k = n->child; k; k = k->next) i++;
        enc_len(c, i);
        for (k = n->child; k; k = k->next) enc_field(c, f->sub, k);
        break;
    case 'c':
        if (!n->child) die(c, XMLPDU_OBJECT_ERROR, "<%s> is empty", n->name);
        n = n->child;
        /* fall through */
    case 'C':
        i = pick(c, n, f->sub);
        cosem_buf_byte(c->out, i);
        enc_field(c, &f->sub[i], n);
        break;
    case 'f': enc_conformance(c, n); break;
    }
}

/* Children are matched by name in order, so repeated names (GeneralBlockTransfer) take the next one. */
static void enc_fields(ctx *c, const xnode *parent, const fld *f)
{
    const xnode *cur = parent->child;
    for (; f->k; f++) {
        const xnode *n = cur;
        while (n && f->name && strcmp(n->name, f->name)) n = n->next;
        if (!n && f->k == 'd' && cur && is_data(cur->name)) {
            /* Optional data given bare, without its wrapper (010 writes an ActionRequestNormal with a NullData so) */
            cosem_buf_byte(c->out, 1);
            enc_data(c, cur);
            cur = cur->next;
            continue;
        }
        if (f->opt) cosem_buf_byte(c->out, n != NULL);
        if (!n) {
            if (f->opt) continue;
            die(c, XMLPDU_OBJECT_ERROR, "<%s> lacks <%s>", parent->name, f->name ? f->name : "data");
        }
        enc_field(c, f, n);
        cur = n->next;
    }
}

static void dec_field(ctx *c, const fld *f)
{
    int i, n;
    switch (f->k) {
    case 'b': leaf_num(c, f->name, get_num(c, 1), 1); break;
    case 'w': leaf_num(c, f->name, get_num(c, 2), 2); break;
    case 'l': leaf_num(c, f->name, get_num(c, 4), 4); break;
    case 'o': leaf_hex(c, f->name, 6); break;
    case 's': leaf_hex(c, f->name, dec_len(c)); break;
    case 'e': dec_enum(c, f->name, (int)get_num(c, 1), data_access_result); break;
    case 'a': dec_enum(c, f->name, (int)get_num(c, 1), action_result); break;
    case 'd': xw_open(c->out, f->name, NULL, NULL); dec_data(c); xw_close(c->out, f->name); break;
    case 'D': dec_data(c); break;
    case 'g': xw_open(c->out, f->name, NULL, NULL); dec_fields(c, f->sub); xw_close(c->out, f->name); break;
    case 'L': {
        char q[12];
        n = dec_len(c);
        snprintf(q, sizeof q, "%04X", n);
        xw_open(c->out, f->name, "Qty", q);
        for (i = 0; i < n; i++) dec_field(c, f->sub);
        xw_close(c->out, f->name);
        break;
    }
    case 'c':
    case 'C':
        n = (int)get_num(c, 1);
        for (i = 0; f->sub[i].k && i < n; i++);
        if (!f->sub[i].k) { c->p--; die(c, XMLPDU_PDU_ERROR, "bad choice %02X at byte %d", n, (int)(c->p - c->s)); }
        if (f->k == 'c') xw_open(c->out, f->name, NULL, NULL);
        dec_field(c, &f->sub[n]);
        if (f->k == 'c') xw_close(c->out, f->name);
        break;
    case 'f': dec_conformance(c, f->name); break;
    }
}

static void dec_fields(ctx *c, const fld *f)
{
    for (; f->k; f++) {
        if (f->opt && !get_num(c, 1)) continue;
        dec_field(c, f);
    }
}

/* ---------- ACSE APDUs (BER) ---------- */

static void ber_len(cosem_buf *b, int n)
{
    if (n < 0x80) cosem_buf_byte(b, n);
    else if (n < 0x100) { cosem_buf_byte(b, 0x81); cosem_buf_byte(b, n); }
    else { cosem_buf_byte(b, 0x82); cosem_buf_byte(b, n >> 8); cosem_buf_byte(b, n); }
}

static void ber_tlv(cosem_buf *b, int tag, const cosem_buf *v)
{
    cosem_buf_byte(b, tag);
    ber_len(b, v->size);
    if (v->size) cosem_buf_put(b, v->data, v->size);
}

/* A, R/S and M are the object identifiers and small integers that the AARQ/AARE carry:
   A application-context-name, M mechanism-name (both OIDs 2.16.756.5.8.x.y), R result, S result-source-diagnostic,
   T octet string in a constructed tag, I integer in a constructed tag, Q acse-requirements, V authentication value,
   r release reason, U user-information. */
typedef struct { int tag; char k; const char *name; } acse_fld;
static const acse_fld acse_aarq[] = { { 0xA1, 'A', "ApplicationContextName" }, { 0xA6, 'T', "CallingAPTitle" },
    { 0xA7, 'T', "CallingAEQualifier" }, { 0xA9, 'I', "CallingAEInvocationId" }, { 0x8A, 'Q', "SenderACSERequirements" },
    { 0x8B, 'M', "MechanismName" }, { 0xAC, 'V', "CallingAuthenticationValue" }, { 0xBE, 'U', "InitiateRequest" }, { 0 } };
static const acse_fld acse_aare[] = { { 0xA1, 'A', "ApplicationContextName" }, { 0xA2, 'R', "AssociationResult" },
    { 0xA3, 'S', "ResultSourceDiagnostic" }, { 0xA4, 'T', "RespondingAPTitle" }, { 0x88, 'Q', "ResponderACSERequirements" },
    { 0x89, 'M', "MechanismName" }, { 0xAA, 'V', "RespondingAuthenticationValue" }, { 0xBE, 'U', "InitiateResponse" }, { 0 } };
static const acse_fld acse_rlrq[] = { { 0x80, 'r', "Reason" }, { 0xBE, 'U', "InitiateRequest" }, { 0 } };
static const acse_fld acse_rlre[] = { { 0x80, 'r', "Reason" }, { 0xBE, 'U', "InitiateResponse" }, { 0 } };
static const struct { int tag; const char *root; const acse_fld *f; } acses[] = {
    { 0x60, "AssociationRequest", acse_aarq }, { 0x61, "AssociationResponse", acse_aare },
    { 0x62, "ReleaseRequest", acse_rlrq }, { 0x63, "ReleaseResponse", acse_rlre } };

static const uint8_t oid_prefix[] = { 0x60, 0x85, 0x74, 0x05, 0x08 };

static int enc_apdu(ctx *c, const xnode *n, int need_known);
static void dec_apdu(ctx *c);


static void enc_acse(ctx *c, const xnode *root, int tag, const acse_fld *f)
{
    cosem_buf *out = c->out, *body = scratch(c), *v, *w;
    for (; f->k; f++, scratch_pop(c), scratch_pop(c)) {
        const xnode *n = child_named(root, f->name);
        char cipher[40];
        v = scratch(c);
        w = scratch(c);
        if (f->k == 'U') {
            /* The plain xDLMS APDU, or its ciphered form (hex of the whole glo-/ded- APDU) */
            snprintf(cipher, sizeof cipher, "Ciphered%s", f->name);
            if (!n) n = child_named(root, "ConfirmedServiceError");
            if (!n && !(n = child_named(root, cipher))) continue;
            c->out = w;
            if (!strncmp(n->name, "Ciphered", 8)) hex_len(c, n), hex_put(n, w);
            else enc_apdu(c, n, 1);
            c->out = out;
            ber_tlv(v, 0x04, w);
            ber_tlv(body, f->tag, v);
        } else if (f->k == 'S') {
            const xnode *k = n ? n->child : NULL;
            if (tag != 0x61) continue;
            cosem_buf_put(w, "\x02\x01", 2);
            cosem_buf_byte(w, k ? (int)hexnum(c, k) : 0);
            ber_tlv(v, k && !strcmp(k->name, "AcseServiceProvider") ? 0xA2 : 0xA1, w);
            ber_tlv(body, f->tag, v);
        } else if (!n) {
            if (f->k == 'R' || f->k == 'A') die(c, XMLPDU_OBJECT_ERROR, "<%s> lacks <%s>", root->name, f->name);
            continue;
        } else if (f->k == 'A' || f->k == 'M') {
            int last = enc_enum(c, n, f->k == 'A' ? context_names : mechanism_names);
            if (f->k == 'A') cosem_buf_byte(v, 0x06), cosem_buf_byte(v, 7);
            cosem_buf_put(v, oid_prefix, 5);
            cosem_buf_byte(v, f->k == 'A' ? 1 : 2);
            cosem_buf_byte(v, last);
            ber_tlv(body, f->tag, v);
        } else if (f->k == 'Q') {
            cosem_buf_put(v, "\x07\x80", 2); /* bit string, 7 unused bits, authentication bit set */
            ber_tlv(body, f->tag, v);
        } else if (f->k == 'r' || f->k == 'R') {
            if (f->k == 'R') cosem_buf_put(v, "\x02\x01", 2);
            cosem_buf_byte(v, (int)hexnum(c, n));
            ber_tlv(body, f->tag, v);
        } else { /* T, V: octet string; I: integer */
            uint64_t x;
            int len = 1;
            if (f->k == 'I') {
                x = hexnum(c, n);
                while (len < 8 && (x >> (8 * len - 1)) != 0) len++;
                for (; len > 0; len--) cosem_buf_byte(w, (int)(x >> (8 * (len - 1))));
            } else hex_len(c, n), hex_put(n, w);
            ber_tlv(v, f->k == 'I' ? 0x02 : f->k == 'V' ? 0x80 : 0x04, w);
            ber_tlv(body, f->tag, v);
        }
    }
    ber_tlv(out, tag, body);
    scratch_pop(c);
}

static int ber_read_len(ctx *c)
{
    int b = (int)get_num(c, 1);
    if (b < 0x80) return b;
    if (b == 0x81 || b == 0x82) return (int)get_num(c, b - 0x80);
    die(c, XMLPDU_PDU_ERROR, "bad BER length at byte %d", (int)(c->p - c->s) - 1);
    return 0;
}

/* Steps into a TLV with the given tag; returns the old end to restore. */
static const uint8_t *ber_enter(ctx *c, int tag)
{
    const uint8_t *end = c->e;
    int len;
    if ((int)get_num(c, 1) != tag) { c->p--; die(c, XMLPDU_PDU_ERROR, "tag %02X expected at byte %d", tag, (int)(c->p - c->s)); }
    len = ber_read_len(c);
    need(c, len);
    c->e = c->p + len;
    return end;
}

static void ber_leave(ctx *c, const uint8_t *end)
{
    c->p = c->e;
    c->e = end;
}

static void dec_acse(ctx *c, const char *root, const acse_fld *fl, int request)
{
    xw_open(c->out, root, NULL, NULL);
    while (c->p < c->e) {
        int tag = *c->p, len;
        const acse_fld *f;
        const uint8_t *end;
        for (f = fl; f->k && f->tag != tag; f++);
        if (!f->k) { c->p++; len = ber_read_len(c); need(c, len); c->p += len; continue; } /* fields 010 does not use */
        end = ber_enter(c, tag);
        len = (int)(c->e - c->p);
        if (f->k == 'A' || f->k == 'M') {
            const uint8_t *e2 = f->k == 'A' ? ber_enter(c, 0x06) : c->e;
            if (c->e - c->p != 7 || memcmp(c->p, oid_prefix, 5)) die(c, XMLPDU_PDU_ERROR, "unknown %s", f->name);
            c->p += 6;
            dec_enum(c, f->name, *c->p++, f->k == 'A' ? context_names : mechanism_names);
            if (f->k == 'A') ber_leave(c, e2);
        } else if (f->k == 'Q') {
            xw_leaf(c->out, f->name, "1");
        } else if (f->k == 'r') {
            leaf_num(c, f->name, get_num(c, 1), 1);
        } else if (f->k == 'R') {
            const uint8_t *e2 = ber_enter(c, 0x02);
            leaf_num(c, f->name, get_num(c, 1), 1);
            ber_leave(c, e2);
        } else if (f->k == 'S') {
            int t = *c->p;
            const uint8_t *e1 = ber_enter(c, t), *e2;
            e2 = ber_enter(c, 0x02);
            xw_open(c->out, f->name, NULL, NULL);
            leaf_num(c, t == 0xA2 ? "AcseServiceProvider" : "AcseServiceUser", get_num(c, 1), 1);
            xw_close(c->out, f->name);
            ber_leave(c, e2);
            ber_leave(c, e1);
        } else if (f->k == 'U') {
            const uint8_t *e2 = ber_enter(c, 0x04);
            need(c, 1);
            if (*c->p == 0x01 || *c->p == 0x08 || *c->p == 0x0E) dec_apdu(c);
            else leaf_hex(c, request ? "CipheredInitiateRequest" : "CipheredInitiateResponse", (int)(c->e - c->p));
            if (c->p != c->e) die(c, XMLPDU_PDU_ERROR, "trailing bytes in user-information");
            ber_leave(c, e2);
        } else if (f->k == 'I') {
            const uint8_t *e2 = ber_enter(c, 0x02);
            int l = (int)(c->e - c->p);
            if (l < 1 || l > 8) die(c, XMLPDU_PDU_ERROR, "bad integer in %s", f->name);
            leaf_num(c, f->name, get_num(c, l), l);
            ber_leave(c, e2);
        } else { /* T, V */
            const uint8_t *e2 = ber_enter(c, f->k == 'V' ? 0x80 : 0x04);
            leaf_hex(c, f->name, (int)(c->e - c->p));
            ber_leave(c, e2);
        }
        ber_leave(c, end);
    }
    xw_close(c->out, root);
}

/* ---------- whole APDUs ---------- */

static int enc_apdu(ctx *c, const xnode *root, int need_known)
{
    int i;
    if (!strcmp(root->name, "Data")) {
        const xnode *k;
        cosem_buf_byte(c->out, 0xFF);
        for (k = root->child; k; k = k->next) enc_data(c, k);
        return 1;
    }
    for (i = 0; i < 4; i++)
        if (!strcmp(root->name, acses[i].root)) { enc_acse(c, root, acses[i].tag, acses[i].f); return 1; }
    for (i = 0; i < NAPDUS; i++) {
        if (strcmp(root->name, apdus[i].root)) continue;
        if (!apdus[i].sub) {
            cosem_buf_byte(c->out, apdus[i].tag);
            enc_fields(c, root, apdus[i].f);
            return 1;
        }
        if (root->child && !strcmp(root->child->name, apdus[i].sub)) {
            cosem_buf_byte(c->out, apdus[i].tag);
            cosem_buf_byte(c->out, apdus[i].choice);
            enc_fields(c, root->child, apdus[i].f);
            return 1;
        }
    }
    if (need_known) die(c, XMLPDU_OBJECT_ERROR, "unknown APDU <%s%s%s>", root->name, root->child ? "/" : "", root->child ? root->child->name : "");
    return 0;
}

static void dec_apdu(ctx *c)
{
    int tag = (int)get_num(c, 1), i;
    if (tag == 0xFF) {
        xw_open(c->out, "Data", NULL, NULL);
        while (c->p < c->e) dec_data(c);
        xw_close(c->out, "Data");
        return;
    }
    for (i = 0; i < 4; i++)
        if (acses[i].tag == tag) {
            const uint8_t *end;
            c->p--;
            end = ber_enter(c, tag);
            dec_acse(c, acses[i].root, acses[i].f, !(tag & 1));
            ber_leave(c, end);
            return;
        }
    for (i = 0; i < NAPDUS; i++) {
        if (apdus[i].tag != tag) continue;
        if (!apdus[i].sub) {
            xw_open(c->out, apdus[i].root, NULL, NULL);
            dec_fields(c, apdus[i].f);
            xw_close(c->out, apdus[i].root);
            return;
        }
        need(c, 1);
        if (*c->p != apdus[i].choice) continue;
        c->p++;
        xw_open(c->out, apdus[i].root, NULL, NULL);
        xw_open(c->out, apdus[i].sub, NULL, NULL);
        dec_fields(c, apdus[i].f);
        xw_close(c->out, apdus[i].sub);
        xw_close(c->out, apdus[i].root);
        return;
    }
    c->p--;
    die(c, XMLPDU_PDU_ERROR, "unknown APDU %02X%02X", tag, c->e - c->p > 1 ? c->p[1] : 0);
}

int cosem_xml_to_pdu(const char *xml, cosem_buf *out, cosem_err *err)
{
    ctx c = { .err = err, .out = out };
    xnode *root;
    memset(err, 0, sizeof *err);
    if (!(root = xml_parse(xml, err))) return err->kind;
    if (setjmp(c.jb)) {
        xml_free(root);
        while (c.nscr) scratch_pop(&c);
        out->size = 0;
        return err->kind;
    }
    enc_apdu(&c, root, 1);
    xml_free(root);
    return 0;
}

int cosem_pdu_to_xml(const uint8_t *pdu, int size, cosem_buf *out, cosem_err *err)
{
    ctx c = { .err = err, .s = pdu, .p = pdu, .e = pdu + size, .out = out };
    memset(err, 0, sizeof *err);
    if (setjmp(c.jb)) { out->size = 0; return err->kind; }
    if (size <= 0) die(&c, XMLPDU_PDU_ERROR, "empty PDU");
    dec_apdu(&c);
    if (c.p != c.e) die(&c, XMLPDU_PDU_ERROR, "%d bytes left after the APDU", (int)(c.e - c.p));
    return 0;
}
