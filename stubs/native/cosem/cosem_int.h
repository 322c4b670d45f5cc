/* Stands in for the internals of the native COSEM library Cosem.dll: the small XML tree the codec reads and writes. */
#ifndef COSEM_INT_H
#define COSEM_INT_H

#include "cosem.h"

typedef struct xnode {
    char *name;
    int nattr;
    char **an, **av;
    struct xnode *child, *last, *next;
} xnode;

xnode *xml_parse(const char *text, cosem_err *err);
void xml_free(xnode *n);
const char *xml_attr(const xnode *n, const char *name);

/* Writing: <name attr="val"> ... </name> and <name Value="val" /> */
void xw_open(cosem_buf *b, const char *name, const char *attr, const char *val);
void xw_close(cosem_buf *b, const char *name);
void xw_leaf(cosem_buf *b, const char *name, const char *val);

#endif
