/* Stands in for the header of the native COSEM library Cosem.dll: the plain C codec (XML <-> xDLMS APDU) and its buffers. */
#ifndef COSEM_H
#define COSEM_H

#include <stddef.h>
#include <stdint.h>

/* Growable byte buffer; the KFCosem_XmlPduBuffer* calls hand it out as an opaque handle. */
typedef struct {
    uint8_t *data;
    int size;
    int cap;
} cosem_buf;

/* Error kinds, as CosemAPI.cs names them. */
enum { XMLPDU_NO_ERROR = 0, XMLPDU_XML_ERROR = 1, XMLPDU_OBJECT_ERROR = 2, XMLPDU_PDU_ERROR = 3 };

typedef struct {
    int kind;          /* one of the XMLPDU_* values */
    int index;         /* byte offset in the PDU (decode) or in the XML text (encode) where it failed */
    char message[256];
} cosem_err;

void cosem_buf_put(cosem_buf *b, const void *p, int n);
void cosem_buf_byte(cosem_buf *b, int v);
void cosem_buf_str(cosem_buf *b, const char *s);
void cosem_buf_free(cosem_buf *b);

/* XML text (UTF-8) -> APDU bytes appended to out. Returns 0 on success, else the error kind. */
int cosem_xml_to_pdu(const char *xml, cosem_buf *out, cosem_err *err);
/* APDU bytes -> XML text (ASCII, no terminating NUL counted in out->size). Returns 0 or the error kind. */
int cosem_pdu_to_xml(const uint8_t *pdu, int size, cosem_buf *out, cosem_err *err);

#endif
