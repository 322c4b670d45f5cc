/* Stands in for HDLC.dll (the DllImports of 010/src/HDLCAPI.cs): the HDLC link layer of IEC 62056-46 (SNRM/UA with
   parameter negotiation, I-frames with segmentation, RR, DISC/DM, UI) and the IEC 62056-21 mode E opening, on the
   serial port whose fd is CommPortParameters.HCom (see ../kernel32). */
#include <errno.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

enum { HDLC_NO_ERROR, HDLC_COMM_ERROR, HDLC_IEC_ERROR, HDLC_HDLC_ERROR, HDLC_OTHER_ERROR };
enum { STATE_CONNECTED = 1, STATE_DISCONNECTED = 3 };
enum { SNRM = 0x83, UA = 0x63, DISC = 0x43, DM = 0x0F, FRMR = 0x87, UI = 0x03, RR = 0x01, PF = 0x10 };

typedef void (*LogCallBack)(const void *data, int size, int binary);
typedef void (*StateCallBack)(int state);

/* Laid out as HDLCAPI.cs declares them (sequential, natural alignment; a C# bool is a 4-byte BOOL). */
typedef struct {
    uint16_t ClientMACAddress;
    int32_t ServerAddressSize;
    uint16_t ServerUpperMACAddressValue, ServerLowerMACAddressValue;
    int32_t ResponseTimeout, InterFrameTimeOut, InactivityTimeout, DiscToNDMTimeout, Baud, Parity, OpeningUsesIEC;
    LogCallBack SentStringCallBack, ReceivedStringCallBack;
    StateCallBack StateChangedCallBack;
    int32_t PollingThreadTerminate;
} THDLCParameters;
typedef struct { int32_t OpeningBaud, MaxBaud, SwapBaudDelay; uint16_t ModeEDeviceAddress[64]; } TIECParameters;
typedef struct { int32_t Echoing; intptr_t HCom; } TCommPortParameters;
typedef struct {
    THDLCParameters HDLCParameters;
    TIECParameters IECParameters;
    TCommPortParameters CommPortParameters;
    void *HDLCObject, *IECObject, *CommPortObject;
} TKFHDLCInstanceParameters;
typedef struct { int32_t ErrorKind; uint16_t ErrorMessage[256]; } THDLCErrorInfo;

typedef struct { int size; unsigned char data[]; } Buffer;

/* Link state: send/receive sequence numbers, the negotiated sizes, and the poller's share: the lock, the caller's
   latest parameters and the time of the last traffic. */
typedef struct {
    int vs, vr, maxTx, baud, afterFlag, connected, stop;
    int64_t lastTraffic;
    TKFHDLCInstanceParameters params;
    pthread_mutex_t mu;
    pthread_t poller;
} Link;

typedef struct {
    unsigned char raw[2100];
    int rawLen, ctrl, seg, infoLen, dest;
    unsigned char *info;
} Frame;

#define P (&inst->HDLCParameters)
#define FD ((int)inst->CommPortParameters.HCom)
#define LINK ((Link *)inst->HDLCObject)

static int fail(THDLCErrorInfo *err, int kind, const char *msg)
{
    int i;
    err->ErrorKind = kind;
    for (i = 0; msg[i] && i < 255; i++)
        err->ErrorMessage[i] = (unsigned char)msg[i];
    err->ErrorMessage[i] = 0;
    return kind;
}

static int ok(THDLCErrorInfo *err)
{
    err->ErrorKind = HDLC_NO_ERROR;
    err->ErrorMessage[0] = 0;
    return 0;
}

/* CRC-16/X.25 of IEC 62056-46 (HCS and FCS), sent low byte first. */
static uint16_t crc16(const unsigned char *p, int n)
{
    uint16_t c = 0xFFFF;
    while (n--) {
        c ^= *p++;
        for (int b = 0; b < 8; b++)
            c = c & 1 ? (c >> 1) ^ 0x8408 : c >> 1;
    }
    return ~c;
}

static speed_t speed_of(int baud)
{
    static const int rates[] = { 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
    static const speed_t codes[] = { B300, B600, B1200, B2400, B4800, B9600, B19200, B38400, B57600, B115200 };
    for (int i = 0; i < 10; i++)
        if (rates[i] == baud)
            return codes[i];
    return B9600;
}

/* 8N1 for HDLC, 7E1 for the IEC 62056-21 opening. */
static void set_port(int fd, int baud, int sevenEven)
{
    struct termios t;
    if (tcgetattr(fd, &t) != 0)
        return;
    cfmakeraw(&t);
    t.c_cflag |= CLOCAL | CREAD;
    if (sevenEven) {
        t.c_cflag &= ~(CSIZE | PARODD);
        t.c_cflag |= CS7 | PARENB;
    }
    cfsetispeed(&t, speed_of(baud));
    cfsetospeed(&t, speed_of(baud));
    tcsetattr(fd, TCSANOW, &t);
}

/* The runtime's signals (Mono's GC) break off sleeps, polls and reads: each is taken up again. */
static void sleep_ms(int ms)
{
    struct timespec ts = { ms / 1000, (long)(ms % 1000) * 1000000 };
    while (ms > 0 && nanosleep(&ts, &ts) != 0 && errno == EINTR)
        ;
}

static int64_t now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (int64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static int read_byte(int fd, int timeoutMs)
{
    struct pollfd pfd = { fd, POLLIN, 0 };
    int64_t end = now_ms() + timeoutMs;
    unsigned char c;
    int r;
    do {
        pfd.revents = 0;
        r = poll(&pfd, 1, (int)(end - now_ms() > 0 ? end - now_ms() : 0));
    } while (r < 0 && errno == EINTR);
    if (r <= 0)
        return -1;
    while ((r = (int)read(fd, &c, 1)) < 0 && errno == EINTR)
        ;
    return r == 1 ? c : -1;
}

static int put(TKFHDLCInstanceParameters *inst, const void *data, int n, int binary)
{
    int done = 0, w;
    while (done < n && ((w = (int)write(FD, (const char *)data + done, n - done)) > 0 || (w < 0 && errno == EINTR)))
        done += w > 0 ? w : 0;
    LINK->lastTraffic = now_ms();
    if (P->SentStringCallBack)
        P->SentStringCallBack(data, n, binary);
    if (inst->CommPortParameters.Echoing) /* the line hands back what was sent: drop it */
        for (w = 0; w < n && read_byte(FD, P->ResponseTimeout) >= 0; w++)
            ;
    return done == n ? 0 : -1;
}

static int put_frame(TKFHDLCInstanceParameters *inst, int ctrl, const unsigned char *info, int infoLen, int seg)
{
    unsigned char f[2100];
    int n = 3, size = P->ServerAddressSize, up = P->ServerUpperMACAddressValue, low = P->ServerLowerMACAddressValue;
    if (size == 4) {
        f[n++] = (up >> 7) << 1;
        f[n++] = (up & 0x7F) << 1;
        f[n++] = (low >> 7) << 1;
        f[n++] = ((low & 0x7F) << 1) | 1;
    } else if (size == 2) {
        f[n++] = (up & 0x7F) << 1;
        f[n++] = ((low & 0x7F) << 1) | 1;
    } else {
        f[n++] = ((up & 0x7F) << 1) | 1;
    }
    f[n++] = ((P->ClientMACAddress & 0x7F) << 1) | 1;
    f[n++] = ctrl;
    if (infoLen > 0) {
        n += 2; /* HCS, filled below once the length is known */
        memcpy(f + n, info, infoLen);
        n += infoLen;
    }
    n += 2; /* FCS */
    f[0] = 0x7E;
    f[1] = 0xA0 | (seg ? 0x08 : 0) | (((n - 1) >> 8) & 0x07);
    f[2] = (n - 1) & 0xFF;
    if (infoLen > 0) {
        int h = n - 4 - infoLen;
        uint16_t hcs = crc16(f + 1, h - 1);
        f[h] = hcs & 0xFF;
        f[h + 1] = hcs >> 8;
    }
    uint16_t fcs = crc16(f + 1, n - 3);
    f[n - 2] = fcs & 0xFF;
    f[n - 1] = fcs >> 8;
    f[n++] = 0x7E;
    return put(inst, f, n, 1);
}

/* Reads one frame; 0, or -1 on a timeout. Frames with a bad HCS/FCS or for another client are skipped. A closing
   flag may also open the next frame. */
static int get_frame(TKFHDLCInstanceParameters *inst, Frame *fr, int timeoutMs)
{
    int gap = P->InterFrameTimeOut > 0 ? P->InterFrameTimeOut : P->ResponseTimeout, c, len, i, a;
    for (;;) {
        if ((c = read_byte(FD, timeoutMs)) < 0)
            return -1;
        if (c == 0x7E || !LINK->afterFlag || (c & 0xF0) != 0xA0) {
            LINK->afterFlag = c == 0x7E;
            continue;
        }
        fr->raw[0] = 0x7E;
        fr->raw[1] = c;
        LINK->afterFlag = 0;
        if ((c = read_byte(FD, gap)) < 0)
            continue;
        fr->raw[2] = c;
        len = ((fr->raw[1] & 0x07) << 8) | c;
        for (i = 3; i <= len + 1 && i < (int)sizeof fr->raw && (c = read_byte(FD, gap)) >= 0; i++)
            fr->raw[i] = c;
        if (i != len + 2 || len < 7 || fr->raw[len + 1] != 0x7E)
            continue;
        LINK->afterFlag = 1;
        LINK->lastTraffic = now_ms();
        fr->rawLen = len + 2;
        if (P->ReceivedStringCallBack)
            P->ReceivedStringCallBack(fr->raw, fr->rawLen, 1);
        if (crc16(fr->raw + 1, len - 2) != (fr->raw[len - 1] | fr->raw[len] << 8))
            continue;
        for (i = 3, a = 0; i < len && !(fr->raw[i] & 1); i++)
            a = (a << 7) | fr->raw[i] >> 1;
        fr->dest = (a << 7) | fr->raw[i] >> 1;
        while (++i < len && !(fr->raw[i] & 1))
            ;
        fr->ctrl = fr->raw[++i];
        fr->seg = fr->raw[1] & 0x08;
        fr->info = fr->raw + i + 3;
        fr->infoLen = len - i - 4;
        if (fr->dest != P->ClientMACAddress)
            continue;
        if (fr->infoLen > 0 && crc16(fr->raw + 1, i) != (fr->raw[i + 1] | fr->raw[i + 2] << 8))
            continue;
        if (fr->infoLen < 0)
            fr->infoLen = 0;
        return 0;
    }
}

static Buffer *buffer_append(Buffer *b, const unsigned char *data, int n)
{
    int had = b ? b->size : 0;
    b = realloc(b, sizeof(Buffer) + had + n + 1);
    memcpy(b->data + had, data, n);
    b->size = had + n;
    return b;
}

/* Sends a PDU behind the LLC header, cut into frames of the negotiated size; segments but the last wait for RR. */
static int send_pdu(TKFHDLCInstanceParameters *inst, const unsigned char *pdu, int size, int ui, int intervalMs,
                    THDLCErrorInfo *err)
{
    Link *l = LINK;
    unsigned char *all = malloc(size + 3);
    int pos = 0, total = size + 3, rc = 0;
    memcpy(all, "\xE6\xE6\x00", 3);
    memcpy(all + 3, pdu, size);
    while (rc == 0 && pos < total) {
        int n = total - pos > l->maxTx ? l->maxTx : total - pos, seg = pos + n < total;
        Frame fr;
        if (pos > 0)
            sleep_ms(intervalMs);
        if (put_frame(inst, ui ? UI | PF : l->vr << 5 | PF | l->vs << 1, all + pos, n, seg) != 0)
            rc = fail(err, HDLC_COMM_ERROR, "Write to the port failed");
        if (!ui)
            l->vs = (l->vs + 1) & 7;
        pos += n;
        if (rc == 0 && seg && !ui) {
            if (get_frame(inst, &fr, P->ResponseTimeout) != 0)
                rc = fail(err, HDLC_COMM_ERROR, "No answer to a segment");
            else if ((fr.ctrl & 0x0F) != RR)
                rc = fail(err, HDLC_HDLC_ERROR, "The segment was not acknowledged by RR");
        }
    }
    free(all);
    return rc;
}

/* Gathers the answer's segments (RR asks for each next one) and drops the LLC header. */
static int recv_pdu(TKFHDLCInstanceParameters *inst, void **inData, THDLCErrorInfo *err)
{
    Link *l = LINK;
    Buffer *b = NULL;
    Frame fr;
    free(*inData);
    *inData = NULL;
    for (;;) {
        if (get_frame(inst, &fr, P->ResponseTimeout) != 0) {
            free(b);
            return fail(err, HDLC_COMM_ERROR, "Response timeout");
        }
        int c = fr.ctrl & ~PF;
        if (!(fr.ctrl & 1)) {
            if (((fr.ctrl >> 1) & 7) != l->vr)
                continue; /* a repeat of a frame already taken */
            l->vr = (l->vr + 1) & 7;
        } else if (c == DM || c == FRMR || c == DISC) {
            free(b);
            return fail(err, HDLC_HDLC_ERROR, c == FRMR ? "Frame rejected (FRMR)" : "The server is disconnected (DM)");
        } else if (c != UI) {
            continue;
        }
        b = buffer_append(b, fr.info, fr.infoLen);
        if (!fr.seg)
            break;
        if (!(fr.ctrl & 1) && put_frame(inst, l->vr << 5 | PF | RR, NULL, 0, 0) != 0) {
            free(b);
            return fail(err, HDLC_COMM_ERROR, "Write to the port failed");
        }
    }
    if (b->size >= 3 && b->data[0] == 0xE6 && (b->data[1] == 0xE7 || b->data[1] == 0xE6)) {
        memmove(b->data, b->data + 3, b->size - 3);
        b->size -= 3;
    }
    *inData = b;
    return ok(err);
}

static int need_link(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err)
{
    if (!inst->HDLCObject)
        return fail(err, HDLC_OTHER_ERROR, "No HDLC instance");
    if (inst->CommPortParameters.HCom <= 0)
        return fail(err, HDLC_COMM_ERROR, "The port is not open");
    return 0;
}

/* IEC 62056-21 opening into mode E (HDLC): sign-on at the opening baud, then the agreed baud. */
static int iec_opening(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err)
{
    static const int rates[] = { 300, 600, 1200, 2400, 4800, 9600, 19200 };
    TIECParameters *iec = &inst->IECParameters;
    char line[128];
    int n = 0, c, z, i;
    set_port(FD, iec->OpeningBaud, 1);
    n = snprintf(line, sizeof line, "/?");
    for (i = 0; i < 64 && iec->ModeEDeviceAddress[i]; i++)
        line[n++] = (char)iec->ModeEDeviceAddress[i];
    n += snprintf(line + n, sizeof line - n, "!\r\n");
    if (put(inst, line, n, 0) != 0)
        return fail(err, HDLC_COMM_ERROR, "Write to the port failed");
    for (n = 0; n < (int)sizeof line - 1 && (c = read_byte(FD, P->ResponseTimeout)) >= 0 && c != '\n'; n++)
        line[n] = (char)(c & 0x7F);
    line[n] = 0;
    if (P->ReceivedStringCallBack)
        P->ReceivedStringCallBack(line, n, 0);
    if (c != '\n' || n < 5 || line[0] != '/' || line[4] < '0' || line[4] > '6')
        return fail(err, HDLC_IEC_ERROR, "No IEC 62056-21 identification");
    for (z = line[4] - '0'; z > 0 && rates[z] > iec->MaxBaud; z--)
        ;
    n = snprintf(line, sizeof line, "\x06" "2%c2\r\n", '0' + z);
    if (put(inst, line, n, 0) != 0)
        return fail(err, HDLC_COMM_ERROR, "Write to the port failed");
    while (tcdrain(FD) != 0 && errno == EINTR)
        ;
    sleep_ms(iec->SwapBaudDelay);
    LINK->baud = rates[z];
    set_port(FD, rates[z], 0);
    return 0;
}

static void state(TKFHDLCInstanceParameters *inst, int code)
{
    if (P->StateChangedCallBack)
        P->StateChangedCallBack(code);
}

/* Keeps an idle link alive unless PollingThreadTerminate: an RR poll once half the inactivity time-out has
   passed without traffic, told to the caller as state 4 (poll begins) and 5 (poll ends). */
static void *poll_link(void *arg)
{
    Link *l = arg;
    TKFHDLCInstanceParameters *inst = &l->params;
    Frame fr;
    while (!l->stop) {
        sleep_ms(100);
        pthread_mutex_lock(&l->mu);
        if (l->connected && !P->PollingThreadTerminate && P->InactivityTimeout > 0 &&
            now_ms() - l->lastTraffic >= P->InactivityTimeout / 2) {
            state(inst, 4);
            if (put_frame(inst, l->vr << 5 | PF | RR, NULL, 0, 0) == 0)
                get_frame(inst, &fr, P->ResponseTimeout);
            l->lastTraffic = now_ms();
            state(inst, 5);
        }
        pthread_mutex_unlock(&l->mu);
    }
    return NULL;
}

void KFHDLC_CreateInstance(TKFHDLCInstanceParameters *inst)
{
    Link *l = calloc(1, sizeof *l);
    l->maxTx = 128;
    l->baud = inst->HDLCParameters.Baud;
    inst->HDLCObject = l;
    l->params = *inst;
    pthread_mutex_init(&l->mu, NULL);
    pthread_create(&l->poller, NULL, poll_link, l);
}

void KFHDLC_DestroyInstance(TKFHDLCInstanceParameters *inst)
{
    Link *l = inst->HDLCObject;
    if (l) {
        l->stop = 1;
        pthread_join(l->poller, NULL);
        pthread_mutex_destroy(&l->mu);
        free(l);
    }
    inst->HDLCObject = inst->IECObject = inst->CommPortObject = NULL;
}

static void do_Connect(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err)
{
    /* Proposed: max info field 128 both ways, window 1 both ways (the defaults of IEC 62056-46). */
    static const unsigned char snrm[] = { 0x81, 0x80, 0x12, 0x05, 0x01, 0x80, 0x06, 0x01, 0x80,
                                          0x07, 0x04, 0, 0, 0, 1, 0x08, 0x04, 0, 0, 0, 1 };
    Link *l;
    Frame fr;
    int i;
    if (need_link(inst, err))
        return;
    l = LINK;
    l->baud = P->Baud;
    if (P->OpeningUsesIEC) {
        if (iec_opening(inst, err))
            return;
    } else {
        set_port(FD, P->Baud, 0);
    }
    if (put_frame(inst, SNRM | PF, snrm, sizeof snrm, 0) != 0) {
        fail(err, HDLC_COMM_ERROR, "Write to the port failed");
        return;
    }
    do
        if (get_frame(inst, &fr, P->ResponseTimeout) != 0) {
            fail(err, HDLC_COMM_ERROR, "No answer to SNRM");
            return;
        }
    while ((fr.ctrl & ~PF) != UA && (fr.ctrl & ~PF) != DM);
    if ((fr.ctrl & ~PF) == DM) {
        fail(err, HDLC_HDLC_ERROR, "SNRM refused (DM)");
        return;
    }
    l->maxTx = 128;
    /* UA's negotiation field speaks for the server: its max receive size is our send size. Every segment waits
       for its RR, so window 1 (our proposal) fits whatever window the server takes. */
    if (fr.infoLen >= 3 && fr.info[0] == 0x81 && fr.info[1] == 0x80)
        for (i = 3; i + 1 < fr.infoLen && i + 2 + fr.info[i + 1] <= fr.infoLen; i += 2 + fr.info[i + 1]) {
            unsigned v = 0;
            for (int k = 0; k < fr.info[i + 1]; k++)
                v = v << 8 | fr.info[i + 2 + k];
            if (fr.info[i] == 0x06 && v > 0 && v <= 2030)
                l->maxTx = (int)v;
        }
    l->vs = l->vr = 0;
    l->connected = 1;
    ok(err);
    state(inst, STATE_CONNECTED);
}

/* The link is already up (set up by another session): take it as connected without SNRM. */
static void do_PreConnect(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err, int bResetSSN)
{
    if (need_link(inst, err))
        return;
    set_port(FD, LINK->baud, 0);
    if (bResetSSN)
        LINK->vs = LINK->vr = 0;
    LINK->connected = 1;
    ok(err);
    state(inst, STATE_CONNECTED);
}

/* Dials with the modem's AT commands, then connects as on a direct line. */
static void do_ConnectForModem(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err, const char *phoneNumber)
{
    char line[128];
    int n = 0, c;
    if (need_link(inst, err))
        return;
    set_port(FD, P->Baud, 0);
    n = snprintf(line, sizeof line, "ATD%s\r", phoneNumber ? phoneNumber : "");
    if (put(inst, line, n, 0) != 0) {
        fail(err, HDLC_COMM_ERROR, "Write to the port failed");
        return;
    }
    for (n = 0; (c = read_byte(FD, 60000)) >= 0;) {
        if (c != '\r' && c != '\n') {
            if (n < (int)sizeof line - 1)
                line[n++] = (char)c;
            continue;
        }
        line[n] = 0;
        if (n && P->ReceivedStringCallBack)
            P->ReceivedStringCallBack(line, n, 0);
        if (strncmp(line, "CONNECT", 7) == 0)
            break;
        if (strstr(line, "NO CARRIER") || strstr(line, "BUSY") || strstr(line, "NO DIALTONE") ||
            strstr(line, "NO ANSWER") || strcmp(line, "ERROR") == 0)
            break;
        n = 0;
    }
    if (c < 0 || strncmp(line, "CONNECT", 7) != 0) {
        fail(err, HDLC_OTHER_ERROR, c < 0 ? "The modem did not answer" : line);
        return;
    }
    do_Connect(inst, err);
}

static void do_Disconnect(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err)
{
    Frame fr;
    int got;
    if (need_link(inst, err))
        return;
    if (put_frame(inst, DISC | PF, NULL, 0, 0) != 0) {
        fail(err, HDLC_COMM_ERROR, "Write to the port failed");
        return;
    }
    do
        got = get_frame(inst, &fr, P->DiscToNDMTimeout > 0 ? P->DiscToNDMTimeout : P->ResponseTimeout) == 0;
    while (got && (fr.ctrl & ~PF) != UA && (fr.ctrl & ~PF) != DM);
    LINK->connected = 0;
    state(inst, STATE_DISCONNECTED);
    if (got)
        ok(err);
    else
        fail(err, HDLC_COMM_ERROR, "No answer to DISC");
}

static void do_DisconnectForModem(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err)
{
    do_Disconnect(inst, err);
    if (inst->HDLCObject && inst->CommPortParameters.HCom > 0) {
        sleep_ms(1000);
        put(inst, "+++", 3, 0);
        sleep_ms(1000);
        put(inst, "ATH\r", 4, 0);
    }
}

static void do_SendReceive(TKFHDLCInstanceParameters *inst, unsigned char *OutData, int OutDataSize, void **InData,
                        THDLCErrorInfo *ErrInfo)
{
    if (!need_link(inst, ErrInfo) && !send_pdu(inst, OutData, OutDataSize, 0, 0, ErrInfo))
        recv_pdu(inst, InData, ErrInfo);
}

/* Asks the server for its next frame (RR), as the block-transfer streaming does. */
static void do_SendReceiveRR(TKFHDLCInstanceParameters *inst, void **InData, THDLCErrorInfo *ErrInfo)
{
    if (need_link(inst, ErrInfo))
        return;
    if (put_frame(inst, LINK->vr << 5 | PF | RR, NULL, 0, 0) != 0)
        fail(ErrInfo, HDLC_COMM_ERROR, "Write to the port failed");
    else
        recv_pdu(inst, InData, ErrInfo);
}

static void do_SendReceiveUI(TKFHDLCInstanceParameters *inst, unsigned char *OutData, int OutDataSize, void **InData,
                          THDLCErrorInfo *ErrInfo)
{
    if (!need_link(inst, ErrInfo) && !send_pdu(inst, OutData, OutDataSize, 1, 0, ErrInfo))
        recv_pdu(inst, InData, ErrInfo);
}

static void do_Send(TKFHDLCInstanceParameters *inst, unsigned char *OutData, int OutDataSize, THDLCErrorInfo *ErrInfo,
                 int hdlcFrameInterval)
{
    if (!need_link(inst, ErrInfo) && !send_pdu(inst, OutData, OutDataSize, 0, hdlcFrameInterval, ErrInfo))
        ok(ErrInfo);
}

static void do_Receive(TKFHDLCInstanceParameters *inst, void **InData, THDLCErrorInfo *ErrInfo)
{
    if (!need_link(inst, ErrInfo))
        recv_pdu(inst, InData, ErrInfo);
}

/* Each call works on the link under its lock, which the poller shares, with the caller's latest parameters. */
static Link *enter(TKFHDLCInstanceParameters *inst)
{
    Link *l = inst->HDLCObject;
    if (l) {
        pthread_mutex_lock(&l->mu);
        l->params = *inst;
    }
    return l;
}

static void leave(Link *l)
{
    if (l)
        pthread_mutex_unlock(&l->mu);
}

#define LOCKED(call) do { Link *l_ = enter(inst); call; leave(l_); } while (0)

void KFHDLC_Connect(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err)
{
    LOCKED(do_Connect(inst, err));
}

void KFHDLC_PreConnect(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err, int bResetSSN)
{
    LOCKED(do_PreConnect(inst, err, bResetSSN));
}

void KFHDLC_ConnectForModem(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err, const char *phoneNumber)
{
    LOCKED(do_ConnectForModem(inst, err, phoneNumber));
}

void KFHDLC_Disconnect(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err)
{
    LOCKED(do_Disconnect(inst, err));
}

void KFHDLC_DisconnectForModem(TKFHDLCInstanceParameters *inst, THDLCErrorInfo *err)
{
    LOCKED(do_DisconnectForModem(inst, err));
}

void KFHDLC_SendReceive(TKFHDLCInstanceParameters *inst, unsigned char *OutData, int OutDataSize, void **InData,
                        THDLCErrorInfo *ErrInfo)
{
    LOCKED(do_SendReceive(inst, OutData, OutDataSize, InData, ErrInfo));
}

void KFHDLC_SendReceiveRR(TKFHDLCInstanceParameters *inst, void **InData, THDLCErrorInfo *ErrInfo)
{
    LOCKED(do_SendReceiveRR(inst, InData, ErrInfo));
}

void KFHDLC_SendReceiveUI(TKFHDLCInstanceParameters *inst, unsigned char *OutData, int OutDataSize, void **InData,
                          THDLCErrorInfo *ErrInfo)
{
    LOCKED(do_SendReceiveUI(inst, OutData, OutDataSize, InData, ErrInfo));
}

void KFHDLC_Send(TKFHDLCInstanceParameters *inst, unsigned char *OutData, int OutDataSize, THDLCErrorInfo *ErrInfo,
                 int hdlcFrameInterval)
{
    LOCKED(do_Send(inst, OutData, OutDataSize, ErrInfo, hdlcFrameInterval));
}

void KFHDLC_Receive(TKFHDLCInstanceParameters *inst, void **InData, THDLCErrorInfo *ErrInfo)
{
    LOCKED(do_Receive(inst, InData, ErrInfo));
}

void KFHDLC_SendReceive_Directly(TKFHDLCInstanceParameters *inst, unsigned char *OutData, int OutDataSize,
                                 void **InDataReponse, THDLCErrorInfo *ErrInfo)
{
    KFHDLC_SendReceive(inst, OutData, OutDataSize, InDataReponse, ErrInfo);
}

void KFHDLC_SendReceive_GetFullPdu(TKFHDLCInstanceParameters *inst, unsigned char *OutData, int OutDataSize,
                                   void **InDataFullPdu, THDLCErrorInfo *ErrInfo)
{
    KFHDLC_SendReceive(inst, OutData, OutDataSize, InDataFullPdu, ErrInfo);
}

void *KFHDLC_BufferData(Buffer *b)
{
    return b ? b->data : NULL;
}

int KFHDLC_BufferSize(Buffer *b)
{
    return b ? b->size : 0;
}

void KFHDLC_BufferRelease(Buffer **b)
{
    if (b) {
        free(*b);
        *b = NULL;
    }
}
