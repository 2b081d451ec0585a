/*
 * Stand-in for the PC/SC service (winscard.dll) and the keyboard-output reader behind it.
 * It is not the real service: it plays one simulated reader, listed under the names given in
 * WINSCARD_STUB_READERS (';'-separated; "Stub Keyboard Reader 0" when unset, no readers when
 * set but empty), and answers the reader's escape commands from settings held in memory, so
 * what is written is what the next read returns. Built with gcc into libwinscard.so, which
 * Mono loads for [DllImport("winscard.dll")]. Signatures are Windows': LONG and DWORD are
 * 32-bit, context and card handles pointer-sized.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t LONG;
typedef uint32_t DWORD;
typedef uintptr_t SCARDCONTEXT;
typedef uintptr_t SCARDHANDLE;

#define SCARD_S_SUCCESS              ((LONG)0x00000000)
#define SCARD_E_INVALID_HANDLE       ((LONG)0x80100003)
#define SCARD_E_INVALID_PARAMETER    ((LONG)0x80100004)
#define SCARD_E_INSUFFICIENT_BUFFER  ((LONG)0x80100008)
#define SCARD_E_UNKNOWN_READER       ((LONG)0x80100009)
#define SCARD_E_NO_SMARTCARD         ((LONG)0x8010000C)
#define SCARD_E_UNSUPPORTED_FEATURE  ((LONG)0x80100022)
#define SCARD_E_NO_READERS_AVAILABLE ((LONG)0x8010002E)

#define SCARD_SHARE_DIRECT 3
#define IOCTL_CCID_ESCAPE ((0x31u << 16) | (3500u << 2))
#define MAX_CARDS 64

static unsigned char firmware[] = "STUB-KBD-READER-V1.00";
static unsigned char buzzer_led[] = { 0xFB };
static unsigned char output_format[] = { 0x20, 0x00 };    /* format, order */
static unsigned char characters[] = { 0x2C, 0x2C, 0xFF }; /* between, end, start */
static unsigned char keyboard_layout[] = { 0x00 };
static unsigned char host_mode[] = { 0x02 };

static const struct {
    unsigned char p2;
    unsigned char *value;
    DWORD length;
    int writable;
} settings[] = {
    { 0x18, firmware, sizeof firmware - 1, 0 },
    { 0x21, buzzer_led, sizeof buzzer_led, 1 },
    { 0x40, output_format, sizeof output_format, 1 },
    { 0x41, characters, sizeof characters, 1 },
    { 0x42, keyboard_layout, sizeof keyboard_layout, 1 },
    { 0x43, host_mode, sizeof host_mode, 1 },
};

static SCARDCONTEXT next_context = 1;
static char card_open[MAX_CARDS]; /* card handle h is slot h - 1 */

/* Returns the reader names as a malloc'd multi-string and its length, 0 when there are none. */
static char *reader_names(DWORD *length)
{
    const char *list = getenv("WINSCARD_STUB_READERS");
    char *names;

    if (list == NULL)
        list = "Stub Keyboard Reader 0";
    names = malloc(strlen(list) + 2);
    *length = 0;
    if (names == NULL)
        return NULL;
    for (const char *p = list; *p != '\0'; p++) {
        if (*p != ';')
            names[(*length)++] = *p;
        else if (*length > 0 && names[*length - 1] != '\0')
            names[(*length)++] = '\0';
    }
    if (*length > 0 && names[*length - 1] != '\0')
        names[(*length)++] = '\0';
    if (*length > 0)
        names[(*length)++] = '\0';
    return names;
}

LONG SCardEstablishContext(DWORD dwScope, const void *pvReserved1, const void *pvReserved2, SCARDCONTEXT *phContext)
{
    (void)dwScope; (void)pvReserved1; (void)pvReserved2;
    *phContext = next_context++;
    return SCARD_S_SUCCESS;
}

LONG SCardReleaseContext(SCARDCONTEXT hContext)
{
    return hContext == 0 ? SCARD_E_INVALID_HANDLE : SCARD_S_SUCCESS;
}

LONG SCardListReaders(SCARDCONTEXT hContext, const char *mszGroups, char *mszReaders, DWORD *pcchReaders)
{
    DWORD length;
    char *names = reader_names(&length);
    LONG result = SCARD_S_SUCCESS;

    (void)mszGroups;
    if (hContext == 0)
        result = SCARD_E_INVALID_HANDLE;
    else if (length == 0)
        result = SCARD_E_NO_READERS_AVAILABLE;
    else if (mszReaders != NULL && *pcchReaders < length)
        result = SCARD_E_INSUFFICIENT_BUFFER;
    else {
        if (mszReaders != NULL)
            memcpy(mszReaders, names, length);
        *pcchReaders = length;
    }
    free(names);
    return result;
}

LONG SCardConnect(SCARDCONTEXT hContext, const char *szReader, DWORD dwShareMode, DWORD dwPreferredProtocols, SCARDHANDLE *phCard, DWORD *pdwActiveProtocol)
{
    DWORD length;
    char *names = reader_names(&length);
    int known = 0;

    (void)dwPreferredProtocols;
    for (const char *name = names; length > 0 && *name != '\0'; name += strlen(name) + 1)
        known |= szReader != NULL && strcmp(name, szReader) == 0;
    free(names);
    if (hContext == 0)
        return SCARD_E_INVALID_HANDLE;
    if (!known)
        return SCARD_E_UNKNOWN_READER;
    if (dwShareMode != SCARD_SHARE_DIRECT)
        return SCARD_E_NO_SMARTCARD; /* the simulated reader holds no card */

    for (int slot = 0; slot < MAX_CARDS; slot++) {
        if (!card_open[slot]) {
            card_open[slot] = 1;
            *phCard = (SCARDHANDLE)slot + 1;
            *pdwActiveProtocol = 0;
            return SCARD_S_SUCCESS;
        }
    }
    return SCARD_E_INVALID_HANDLE;
}

static int is_open(SCARDHANDLE hCard)
{
    return hCard >= 1 && hCard <= MAX_CARDS && card_open[hCard - 1];
}

LONG SCardDisconnect(SCARDHANDLE hCard, DWORD dwDisposition)
{
    (void)dwDisposition;
    if (!is_open(hCard))
        return SCARD_E_INVALID_HANDLE;
    card_open[hCard - 1] = 0;
    return SCARD_S_SUCCESS;
}

LONG SCardControl(SCARDHANDLE hCard, DWORD dwControlCode, const void *lpInBuffer, DWORD cbInBufferSize, void *lpOutBuffer, DWORD cbOutBufferSize, DWORD *lpBytesReturned)
{
    const unsigned char *in = lpInBuffer;
    unsigned char *out = lpOutBuffer;

    if (!is_open(hCard))
        return SCARD_E_INVALID_HANDLE;
    if (dwControlCode != IOCTL_CCID_ESCAPE || cbInBufferSize < 5 || in[0] != 0xE0 || in[1] != 0 || in[2] != 0 || in[4] != cbInBufferSize - 5)
        return SCARD_E_UNSUPPORTED_FEATURE;

    for (size_t i = 0; i < sizeof settings / sizeof settings[0]; i++) {
        if (settings[i].p2 != in[3])
            continue;
        if (in[4] != 0) {
            if (!settings[i].writable || in[4] != settings[i].length)
                return SCARD_E_INVALID_PARAMETER;
            memcpy(settings[i].value, in + 5, settings[i].length);
        }
        if (cbOutBufferSize < 5 + settings[i].length)
            return SCARD_E_INSUFFICIENT_BUFFER;
        out[0] = 0xE1;
        out[1] = out[2] = out[3] = 0;
        out[4] = (unsigned char)settings[i].length;
        memcpy(out + 5, settings[i].value, settings[i].length);
        *lpBytesReturned = 5 + settings[i].length;
        return SCARD_S_SUCCESS;
    }
    return SCARD_E_UNSUPPORTED_FEATURE;
}
