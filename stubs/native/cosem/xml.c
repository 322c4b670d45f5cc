/* Stands in for the XML reading and writing inside the native COSEM library Cosem.dll: a small element/attribute tree. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "cosem_int.h"

void cosem_buf_put(cosem_buf *b, const void *p, int n)
{
    if (n <= 0) return;
    if (b->size + n + 1 > b->cap) {
        int cap = b->cap ? b->cap : 256;
        while (cap < b->size + n + 1) cap *= 2;
        b->data = realloc(b->data, cap);
        b->cap = cap;
    }
    memcpy(b->data + b->size, p, n);
    b->size += n;
    b->data[b->size] = 0;
}

void cosem_buf_byte(cosem_buf *b, int v) { uint8_t c = (uint8_t)v; cosem_buf_put(b, &c, 1); }
void cosem_buf_str(cosem_buf *b, const char *s) { cosem_buf_put(b, s, (int)strlen(s)); }
void cosem_buf_free(cosem_buf *b) { free(b->data); b->data = NULL; b->size = b->cap = 0; }

typedef struct { const char *s, *p; cosem_err *err; } xparser;

static int fail(xparser *x, const char *msg)
{
    x->err->kind = XMLPDU_XML_ERROR;
    x->err->index = (int)(x->p - x->s);
    snprintf(x->err->message, sizeof x->err->message, "XML: %s at %d", msg, x->err->index);
    return 0;
}

static void skip_ws(xparser *x) { while (*x->p == ' ' || *x->p == '\t' || *x->p == '\r' || *x->p == '\n') x->p++; }

static int is_name(char c) { return c && !strchr(" \t\r\n/>=<\"'", c); }

static char *take_name(xparser *x)
{
    const char *b = x->p;
    while (is_name(*x->p)) x->p++;
    return b == x->p ? NULL : strndup(b, x->p - b);
}

/* Copies an attribute value, turning the five predefined entities and &#n; back into characters. */
static char *unescape(const char *b, const char *e)
{
    char *r = malloc(e - b + 1), *o = r;
    static const char *ents[] = { "amp;&", "lt;<", "gt;>", "quot;\"", "apos;'" };
    while (b < e) {
        if (*b == '&') {
            size_t k;
            for (k = 0; k < 5; k++) {
                size_t l = strlen(ents[k]) - 1;
                if ((size_t)(e - b - 1) >= l && !strncmp(b + 1, ents[k], l)) { *o++ = ents[k][l]; b += l + 1; break; }
            }
            if (k < 5) continue;
            if (b[1] == '#') { char *q; long v = b[2] == 'x' ? strtol(b + 3, &q, 16) : strtol(b + 2, &q, 10);
                if (*q == ';') { *o++ = (char)v; b = q + 1; continue; } }
        }
        *o++ = *b++;
    }
    *o = 0;
    return r;
}

/* Skips text, comments, declarations and processing instructions up to the next element tag. */
static void skip_misc(xparser *x)
{
    for (;;) {
        while (*x->p && *x->p != '<') x->p++;
        if (!strncmp(x->p, "<!--", 4)) { const char *e = strstr(x->p, "-->"); x->p = e ? e + 3 : x->p + strlen(x->p); }
        else if (!strncmp(x->p, "<?", 2) || (!strncmp(x->p, "<!", 2))) { const char *e = strchr(x->p, '>'); x->p = e ? e + 1 : x->p + strlen(x->p); }
        else return;
    }
}

static xnode *parse_elem(xparser *x)
{
    xnode *n;
    if (*x->p != '<') { fail(x, "element expected"); return NULL; }
    x->p++;
    n = calloc(1, sizeof *n);
    if (!(n->name = take_name(x))) { fail(x, "element name expected"); xml_free(n); return NULL; }
    for (;;) {
        char *an, q;
        const char *vb;
        skip_ws(x);
        if (*x->p == '/' && x->p[1] == '>') { x->p += 2; return n; }
        if (*x->p == '>') { x->p++; break; }
        if (!(an = take_name(x))) { fail(x, "attribute expected"); xml_free(n); return NULL; }
        skip_ws(x);
        if (*x->p != '=') { free(an); fail(x, "'=' expected"); xml_free(n); return NULL; }
        x->p++;
        skip_ws(x);
        q = *x->p;
        if (q != '"' && q != '\'') { free(an); fail(x, "quote expected"); xml_free(n); return NULL; }
        vb = ++x->p;
        while (*x->p && *x->p != q) x->p++;
        if (!*x->p) { free(an); fail(x, "unterminated attribute"); xml_free(n); return NULL; }
        n->an = realloc(n->an, (n->nattr + 1) * sizeof(char *));
        n->av = realloc(n->av, (n->nattr + 1) * sizeof(char *));
        n->an[n->nattr] = an;
        n->av[n->nattr++] = unescape(vb, x->p);
        x->p++;
    }
    for (;;) {
        skip_misc(x);
        if (!*x->p) { fail(x, "unclosed element"); xml_free(n); return NULL; }
        if (x->p[1] == '/') {
            size_t l = strlen(n->name);
            x->p += 2;
            if (strncmp(x->p, n->name, l) || is_name(x->p[l])) { fail(x, "mismatched end tag"); xml_free(n); return NULL; }
            x->p += l;
            skip_ws(x);
            if (*x->p != '>') { fail(x, "'>' expected"); xml_free(n); return NULL; }
            x->p++;
            return n;
        } else {
            xnode *c = parse_elem(x);
            if (!c) { xml_free(n); return NULL; }
            if (n->last) n->last->next = c; else n->child = c;
            n->last = c;
        }
    }
}

xnode *xml_parse(const char *text, cosem_err *err)
{
    xparser x = { text, text, err };
    skip_misc(&x);
    if (!*x.p) { fail(&x, "no root element"); return NULL; }
    return parse_elem(&x);
}

void xml_free(xnode *n)
{
    while (n) {
        xnode *next = n->next;
        int i;
        for (i = 0; i < n->nattr; i++) { free(n->an[i]); free(n->av[i]); }
        free(n->an); free(n->av); free(n->name);
        xml_free(n->child);
        free(n);
        n = next;
    }
}

const char *xml_attr(const xnode *n, const char *name)
{
    int i;
    for (i = 0; i < n->nattr; i++)
        if (!strcmp(n->an[i], name)) return n->av[i];
    return NULL;
}

void xw_open(cosem_buf *b, const char *name, const char *attr, const char *val)
{
    cosem_buf_str(b, "<"); cosem_buf_str(b, name);
    if (attr) { cosem_buf_str(b, " "); cosem_buf_str(b, attr); cosem_buf_str(b, "=\""); cosem_buf_str(b, val); cosem_buf_str(b, "\""); }
    cosem_buf_str(b, ">");
}

void xw_close(cosem_buf *b, const char *name) { cosem_buf_str(b, "</"); cosem_buf_str(b, name); cosem_buf_str(b, ">"); }

void xw_leaf(cosem_buf *b, const char *name, const char *val)
{
    cosem_buf_str(b, "<"); cosem_buf_str(b, name);
    if (val) { cosem_buf_str(b, " Value=\""); cosem_buf_str(b, val); cosem_buf_str(b, "\""); }
    cosem_buf_str(b, " />");
}
