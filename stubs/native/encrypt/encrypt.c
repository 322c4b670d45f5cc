/* Stands in for EncryptAlgorithm.dll (the DllImports of 010/src/EAAESInterface.cs and Algorithm/AlgAES.cs): the arithmetic is OpenSSL's libcrypto. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <openssl/evp.h>

/* The handle a call hands back: it owns the output buffers until CloseEncryptHandle. */
typedef struct { void *buf[2]; } EAHandle;

static unsigned char *ea_out(void **hObj, int slot, size_t len)
{
    EAHandle *h = *hObj;
    if (!h)
        *hObj = h = calloc(1, sizeof *h);
    free(h->buf[slot]);
    h->buf[slot] = calloc(1, len ? len : 1); /* never NULL: callers copy zero bytes from it too */
    return h->buf[slot];
}

int CloseEncryptHandle(void **hObj)
{
    EAHandle *h = hObj ? *hObj : NULL;
    if (!h)
        return -1;
    free(h->buf[0]);
    free(h->buf[1]);
    free(h);
    *hObj = NULL;
    return 0;
}

/* One pass of a cipher with padding off; returns the output length or -1. */
static int ea_cipher(const EVP_CIPHER *c, int enc, const unsigned char *key, const unsigned char *iv,
                     const unsigned char *in, int len, unsigned char *out)
{
    EVP_CIPHER_CTX *ctx = EVP_CIPHER_CTX_new();
    int n = 0, f = 0, ok;
    EVP_CIPHER_CTX_set_flags(ctx, EVP_CIPHER_CTX_FLAG_WRAP_ALLOW);
    ok = EVP_CipherInit_ex(ctx, c, NULL, key, iv, enc) && EVP_CIPHER_CTX_set_padding(ctx, 0)
         && EVP_CipherUpdate(ctx, out, &n, in, len) && EVP_CipherFinal_ex(ctx, out + n, &f);
    EVP_CIPHER_CTX_free(ctx);
    return ok ? n + f : -1;
}

/* aesMode: 0 ECB, 1 CBC (iv), 2 CTR (iv, or a zero counter block); the callers' other modes (4) pass no
   IV and take one ECB block per 16 bytes. Keys are AES-128; ECB and CBC zero-pad to whole blocks. */
static int ea_aes(int enc, void **hObj, int aesMode, const unsigned char *key, const unsigned char *iv,
                  const unsigned char *in, uint32_t len, unsigned char **out, uint32_t *outLen)
{
    static const unsigned char zero[16];
    const EVP_CIPHER *c = aesMode == 1 ? EVP_aes_128_cbc() : aesMode == 2 ? EVP_aes_128_ctr() : EVP_aes_128_ecb();
    uint32_t padded = aesMode == 2 ? len : (len + 15) / 16 * 16;
    unsigned char *tmp;
    int n;
    if (!hObj || !key || (aesMode == 1 && !iv))
        return -1;
    tmp = calloc(1, padded ? padded : 1);
    memcpy(tmp, in, len);
    *out = ea_out(hObj, 0, padded);
    n = ea_cipher(c, enc, key, aesMode == 1 || aesMode == 2 ? (iv ? iv : zero) : NULL, tmp, (int)padded, *out);
    free(tmp);
    if (n < 0)
        return -1;
    *outLen = (uint32_t)n;
    return 0;
}

int EncryptData_AES(void **hObj, int aesMode, unsigned char *key, unsigned char *iv, unsigned char *plainBuf,
                    uint32_t bufLen, unsigned char **encryptBuf, uint32_t *encryptLen)
{
    return ea_aes(1, hObj, aesMode, key, iv, plainBuf, bufLen, encryptBuf, encryptLen);
}

int DecryptData_AES(void **hObj, int aesMode, unsigned char *key, unsigned char *iv, unsigned char *encryptBuf,
                    uint32_t bufLen, unsigned char **plainBuf, uint32_t *decryptLen)
{
    return ea_aes(0, hObj, aesMode, key, iv, encryptBuf, bufLen, plainBuf, decryptLen);
}

/* AES-128-CMAC (RFC 4493). The caller reads the MAC after closing the handle, so it lives in a
   per-thread buffer that the next call overwrites. */
int AES_CMAC_Data(void **hObj, unsigned char *key, unsigned char *data, int dataLength, unsigned char **mac)
{
    static __thread unsigned char macBuf[16];
    size_t n = 0;
    if (!key || dataLength < 0 || !EVP_Q_mac(NULL, "CMAC", NULL, "AES-128-CBC", NULL, key, 16, data, (size_t)dataLength,
                                             macBuf, sizeof macBuf, &n))
        return -1;
    *mac = macBuf;
    return 0;
}

static const EVP_CIPHER *ea_gcm(int keyLen)
{
    return keyLen == 16 ? EVP_aes_128_gcm() : keyLen == 24 ? EVP_aes_192_gcm() : keyLen == 32 ? EVP_aes_256_gcm() : NULL;
}

/* GCM encryption of in (len bytes) under key/iv with aad; writes len bytes to out and tagLen bytes to tag. */
static int ea_gcm_encrypt(const unsigned char *key, int keyLen, const unsigned char *iv, int ivLen,
                          const unsigned char *in, int len, const unsigned char *aad, int aadLen,
                          unsigned char *out, unsigned char *tag, int tagLen)
{
    EVP_CIPHER_CTX *ctx = EVP_CIPHER_CTX_new();
    int n = 0, ok = EVP_EncryptInit_ex(ctx, ea_gcm(keyLen), NULL, NULL, NULL)
        && EVP_CIPHER_CTX_ctrl(ctx, EVP_CTRL_GCM_SET_IVLEN, ivLen, NULL)
        && EVP_EncryptInit_ex(ctx, NULL, NULL, key, iv)
        && (aadLen == 0 || EVP_EncryptUpdate(ctx, NULL, &n, aad, aadLen))
        && (len == 0 || EVP_EncryptUpdate(ctx, out, &n, in, len))
        && EVP_EncryptFinal_ex(ctx, out + (len ? n : 0), &n)
        && EVP_CIPHER_CTX_ctrl(ctx, EVP_CTRL_GCM_GET_TAG, tagLen, tag);
    EVP_CIPHER_CTX_free(ctx);
    return ok ? 0 : -1;
}

int GCM_Encrypt_Packet(void **hObj, unsigned char *key, int keyLen, unsigned char *iv, int ivLen,
                       unsigned char *plainBuf, int bufLen, unsigned char *aadBuf, int addLen,
                       unsigned char **cipherBuf, unsigned char **tag, int tagLen)
{
    if (!hObj || !ea_gcm(keyLen) || bufLen < 0 || addLen < 0 || tagLen < 4 || tagLen > 16)
        return -1;
    *cipherBuf = ea_out(hObj, 0, (size_t)bufLen);
    *tag = ea_out(hObj, 1, (size_t)tagLen);
    return ea_gcm_encrypt(key, keyLen, iv, ivLen, plainBuf, bufLen, aadBuf, addLen, *cipherBuf, *tag, tagLen);
}

/* Deciphers and hands back the tag computed over aad and the cipher text: the caller compares it with
   the tag it received. */
int GCM_Decrypt_Packet(void **hObj, unsigned char *key, int keyLen, unsigned char *iv, int ivLen,
                       unsigned char *cipherBuf, int cipherLen, unsigned char *aadBuf, int addLen,
                       unsigned char **plainBuf, unsigned char **tag, int tagLen)
{
    unsigned char *again;
    int rc;
    if (!hObj || !ea_gcm(keyLen) || cipherLen < 0 || addLen < 0 || tagLen < 4 || tagLen > 16)
        return -1;
    *plainBuf = ea_out(hObj, 0, (size_t)cipherLen);
    *tag = ea_out(hObj, 1, (size_t)tagLen);
    /* GCM's keystream is its own inverse: ciphering the cipher text gives the plain text, and
       ciphering that again gives the cipher text back together with its tag. */
    again = calloc(1, cipherLen ? (size_t)cipherLen : 1);
    rc = ea_gcm_encrypt(key, keyLen, iv, ivLen, cipherBuf, cipherLen, NULL, 0, *plainBuf, again, tagLen);
    if (rc == 0)
        rc = ea_gcm_encrypt(key, keyLen, iv, ivLen, *plainBuf, cipherLen, aadBuf, addLen, again, *tag, tagLen);
    free(again);
    return rc;
}

static int ea_digest(const EVP_MD *md, void **hObj, unsigned char *buf, uint32_t bufLen, unsigned char **dig, int32_t *digSize)
{
    unsigned int n = 0;
    if (!hObj)
        return -1;
    *dig = ea_out(hObj, 0, (size_t)EVP_MD_get_size(md));
    if (!EVP_Digest(buf, bufLen, *dig, &n, md, NULL))
        return -1;
    *digSize = (int32_t)n;
    return 0;
}

int MD5_Compute(void **hObj, unsigned char *buf, uint32_t bufLen, unsigned char **md5Dig, int32_t *digSize)
{
    return ea_digest(EVP_md5(), hObj, buf, bufLen, md5Dig, digSize);
}

int SHA1_Compute(void **hObj, unsigned char *buf, uint32_t bufLen, unsigned char **md5Dig, int32_t *digSize)
{
    return ea_digest(EVP_sha1(), hObj, buf, bufLen, md5Dig, digSize);
}

/* RFC 3394 key wrap under a 16-byte key-encryption key; iv NULL is the standard A6A6A6A6A6A6A6A6.
   Returns the output length (> 0) or 0 when it fails. */
static int ea_wrap(int enc, void **hObj, const unsigned char *key, const unsigned char *iv, unsigned char **out,
                   const unsigned char *data, int len)
{
    int n;
    if (!hObj || !key || !data)
        return 0;
    *out = ea_out(hObj, 0, (size_t)len + 8);
    n = ea_cipher(EVP_aes_128_wrap(), enc, key, iv, data, len, *out);
    return n > 0 ? n : 0;
}

int AES_Wrap_Key(void **hObj, unsigned char *keyPtr, unsigned char *ivPtr, unsigned char **wrapedPtr, unsigned char *dataPtr)
{
    return ea_wrap(1, hObj, keyPtr, ivPtr, wrapedPtr, dataPtr, 16) ? 24 : 0;
}

int AES_Wrap_Key_32(void **hObj, unsigned char *keyPtr, unsigned char *ivPtr, unsigned char **wrapedPtr, unsigned char *dataPtr)
{
    return ea_wrap(1, hObj, keyPtr, ivPtr, wrapedPtr, dataPtr, 32) ? 40 : 0;
}

/* Unwraps a wrapped 16-byte key (24 bytes in); 0 when the integrity check fails. */
int AES_Unwrap_Key(void **hObj, unsigned char *keyPtr, unsigned char *ivPtr, unsigned char **unwrapedPtr, unsigned char *dataPtr)
{
    return ea_wrap(0, hObj, keyPtr, ivPtr, unwrapedPtr, dataPtr, 24);
}
