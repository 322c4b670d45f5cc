/* Stands in for the entry points of the native COSEM library Cosem.dll that Melsazo.DLMS calls (CosemAPI.cs, Security.cs). */
#include <stdlib.h>
#include <string.h>
#include <openssl/evp.h>
#include "cosem.h"

#define EXPORT __attribute__((visibility("default")))

/* CosemAPI.XmlPduStatus: two ints and a ByValTStr of 256 UTF-16 units (CharSet.Unicode). */
typedef struct {
    int32_t ErrorKind;
    int32_t ErrorIndex;
    uint16_t ErrorMessage[256];
} XmlPduStatus;

/* Security.SecurityAPI.TSecurityParameters, field for field with the default (natural) alignment. */
typedef struct {
    int32_t cipherType;
    uint8_t *cipherKey;
    uint8_t cipherKeyLen;
    void *aesSecurityObj;
    uint8_t securitySuiteId;
    uint8_t keySet;
    void *xDLMSPDUObj;
} TSecurityParameters;

static void set_status(XmlPduStatus *st, const cosem_err *err)
{
    int i;
    if (!st) return;
    st->ErrorKind = err->kind;
    st->ErrorIndex = err->index;
    for (i = 0; i < 255 && err->message[i]; i++) st->ErrorMessage[i] = (uint8_t)err->message[i];
    st->ErrorMessage[i] = 0;
}

/* UTF-16 -> UTF-8 */
static char *utf16_to_utf8(const uint16_t *s)
{
    size_t n = 0, o = 0;
    char *r;
    while (s[n]) n++;
    r = malloc(4 * n + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t u = s[i];
        if (u >= 0xD800 && u < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            u = 0x10000 + ((u - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (u < 0x80) r[o++] = (char)u;
        else if (u < 0x800) { r[o++] = (char)(0xC0 | u >> 6); r[o++] = (char)(0x80 | (u & 0x3F)); }
        else if (u < 0x10000) { r[o++] = (char)(0xE0 | u >> 12); r[o++] = (char)(0x80 | ((u >> 6) & 0x3F)); r[o++] = (char)(0x80 | (u & 0x3F)); }
        else { r[o++] = (char)(0xF0 | u >> 18); r[o++] = (char)(0x80 | ((u >> 12) & 0x3F)); r[o++] = (char)(0x80 | ((u >> 6) & 0x3F)); r[o++] = (char)(0x80 | (u & 0x3F)); }
    }
    r[o] = 0;
    return r;
}

EXPORT void KFCosem_XmlToPdu(const uint16_t *xmlRef, cosem_buf **buffer, XmlPduStatus *status)
{
    cosem_err err = { XMLPDU_XML_ERROR, 0, "no XML given" };
    cosem_buf *b = calloc(1, sizeof *b);
    if (xmlRef) {
        char *xml = utf16_to_utf8(xmlRef);
        cosem_xml_to_pdu(xml, b, &err);
        free(xml);
    }
    set_status(status, &err);
    if (err.kind) { cosem_buf_free(b); free(b); b = NULL; }
    *buffer = b;
}

EXPORT void KFCosem_PduToXml(const uint8_t *pduRef, int pduSize, cosem_buf **buffer, XmlPduStatus *status)
{
    cosem_err err = { XMLPDU_PDU_ERROR, 0, "no PDU given" };
    cosem_buf *b = calloc(1, sizeof *b);
    if (pduRef) cosem_pdu_to_xml(pduRef, pduSize, b, &err);
    set_status(status, &err);
    if (err.kind) { cosem_buf_free(b); free(b); b = NULL; }
    *buffer = b;
}

EXPORT uint8_t *KFCosem_XmlPduBufferData(cosem_buf *buffer) { return buffer ? buffer->data : NULL; }

EXPORT int KFCosem_XmlPduBufferSize(cosem_buf *buffer) { return buffer ? buffer->size : 0; }

EXPORT void KFCosem_XmlPduBufferRelease(cosem_buf **buffer)
{
    if (!buffer || !*buffer) return;
    cosem_buf_free(*buffer);
    free(*buffer);
    *buffer = NULL;
}

/* The security instance: AES with the instance key, block by block (each 16-byte block on its own), as Security.cs
   uses it for HLS challenges and key transport: output as long as input, read back one block. */
typedef struct { const EVP_CIPHER *cipher; uint8_t key[32]; } aes_instance;

EXPORT void KFCosem_CreateSecurityInstance(TSecurityParameters *p)
{
    aes_instance *a;
    const EVP_CIPHER *cipher = p->cipherKeyLen == 16 ? EVP_aes_128_ecb() : p->cipherKeyLen == 24 ? EVP_aes_192_ecb()
                             : p->cipherKeyLen == 32 ? EVP_aes_256_ecb() : NULL;
    p->aesSecurityObj = NULL;
    if (!cipher || !p->cipherKey) return;
    a = calloc(1, sizeof *a);
    a->cipher = cipher;
    memcpy(a->key, p->cipherKey, p->cipherKeyLen);
    p->aesSecurityObj = a;
    p->securitySuiteId = 0; /* suite 0: AES-128 */
}

EXPORT void KFCosem_DestroySecurityInstance(TSecurityParameters *p)
{
    if (p->aesSecurityObj) {
        memset(p->aesSecurityObj, 0, sizeof(aes_instance));
        free(p->aesSecurityObj);
    }
    p->aesSecurityObj = NULL;
}

/* A length that is not a whole number of blocks is padded with zeros; the result then no longer fits the caller's
   buffer, so a new one (malloc, which Marshal.FreeHGlobal frees under Mono) is handed back through *out. */
static void aes_blocks(TSecurityParameters *p, const uint8_t *in, uint8_t **out, int size, int enc)
{
    aes_instance *a = p ? p->aesSecurityObj : NULL;
    int n = (size + 15) / 16 * 16, l = 0;
    uint8_t *src, *dst;
    EVP_CIPHER_CTX *cx;
    if (!a || !in || !out || size <= 0) return;
    src = calloc(1, n);
    memcpy(src, in, size);
    dst = n == size && *out ? *out : malloc(n);
    cx = EVP_CIPHER_CTX_new();
    EVP_CipherInit_ex(cx, a->cipher, NULL, a->key, NULL, enc);
    EVP_CIPHER_CTX_set_padding(cx, 0);
    EVP_CipherUpdate(cx, dst, &l, src, n);
    EVP_CIPHER_CTX_free(cx);
    free(src);
    *out = dst;
}

EXPORT void KFCosem_Encrypt(TSecurityParameters *p, const uint8_t *plain, uint8_t **cipher, int size)
{
    aes_blocks(p, plain, cipher, size, 1);
}

EXPORT void KFCosem_Decrypt(TSecurityParameters *p, const uint8_t *cipher, uint8_t **plain, int size)
{
    aes_blocks(p, cipher, plain, size, 0);
}
