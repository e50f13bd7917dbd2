/*
 * Stands in for the JSB52x USB counter module and its Windows driver (\\.\JsbCtlDevice<n>), which
 * Jsb52xCL reaches through kernel32's CreateFile and DeviceIoControl (Module1). Mono maps
 * "kernel32" to this library with the dllmap in Jsb52xCL.dll.config.
 *
 * One module, \\.\JsbCtlDevice0, serial JSB52X-000012345: six 24-bit counters with min/max presets
 * and configuration bits (0-1 count mode, 2 clear on index, 3 index polarity), and 8 digital I/O pins.
 * It answers the commands ClassJsb52x sends, in the request layout of ClassUsbGeneric.Requests.cs.
 *
 * The counts come from the file named by JSB52X_COUNTS: six whole numbers (the pulses each channel
 * has seen) and an optional seventh (the levels on the input pins), separated by spaces, commas or
 * lines. It is read at each request, so a run can move the counts. Clearing or loading a counter
 * makes it count on from the file's number at that moment. No variable or no file reads as zeros.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

/* DeviceIoControl codes: CTL_CODE(FILE_DEVICE_UNKNOWN, 0x800 + n, METHOD_BUFFERED, FILE_ANY_ACCESS) */
#define IOCTL_JSB_GET_DRIVER_VERSION   0x00222000  /* out: major, minor */
#define IOCTL_JSB_GET_FIRMWARE_VERSION 0x00222004  /* out: major, minor */
#define IOCTL_JSB_GET_SERIAL_NUMBER    0x00222008  /* out: 16 ASCII characters */
#define IOCTL_JSB_VENDOR_REQUEST       0x0022200C  /* in: 8-byte setup packet; out: the reply */

/* Commands (bRequest), as in ClassJsb52x */
#define CMD_CNT_QTY          178
#define CMD_XFER_ALL_TO_HOST 182
#define CMD_LOAD_COUNTER     183
#define CMD_CONFIG           184
#define CMD_MIN_LO           185
#define CMD_MAX_LO           186
#define CMD_SET_IO_DIR       187
#define CMD_SET_OUTS         188
#define CMD_READ_INPUTS      189

#define LOAD_MIN_PRESET 0   /* RESULT_UPEQ: the counter takes its min preset */
#define LOAD_CLEAR      4   /* RESULT_CLR: the counter takes 0 */

#define CHANNELS 6
#define COUNT_MASK 0xFFFFFFu

#define DEVICE_NAME "\\\\.\\JsbCtlDevice0"
#define SERIAL_NUMBER "JSB52X-000012345"
#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)
/* Mono closes a SafeFileHandle itself, as a file descriptor it does not know: keep far from real ones. */
#define MODULE_HANDLE ((void *)(intptr_t)0x4A530000)

static const unsigned char driver_version[2] = { 1, 2 };
static const unsigned char firmware_version[2] = { 3, 1 };

static long long base_count[CHANNELS];   /* file's count when the counter was last loaded */
static uint32_t loaded_value[CHANNELS];  /* value loaded then */
static uint32_t min_preset[CHANNELS];
static uint32_t max_preset[CHANNELS];
static unsigned char config_bits[CHANNELS];
static unsigned char io_dir;             /* bit set: the pin is an output */
static unsigned char io_out;

/* Reads the counts file: counts[0..5] and the input pins; missing numbers are 0. */
static void read_counts_file(long long counts[CHANNELS], unsigned *inputs)
{
    long long values[CHANNELS + 1];
    char text[4096];
    const char *path = getenv("JSB52X_COUNTS");
    size_t length = 0;
    int n = 0;
    char *p;

    memset(values, 0, sizeof values);
    if (path != NULL && *path != '\0')
    {
        FILE *file = fopen(path, "r");
        if (file != NULL)
        {
            length = fread(text, 1, sizeof text - 1, file);
            fclose(file);
        }
    }
    text[length] = '\0';

    p = text;
    while (n < CHANNELS + 1 && *p != '\0')
    {
        if (isdigit((unsigned char)p[0]) || (p[0] == '-' && isdigit((unsigned char)p[1])))
            values[n++] = strtoll(p, &p, 10);
        else
            p++;
    }

    memcpy(counts, values, sizeof(long long) * CHANNELS);
    *inputs = (unsigned)values[CHANNELS] & 0xFF;
}

static uint32_t counter_value(int channel, const long long counts[CHANNELS])
{
    return (uint32_t)(loaded_value[channel] + (counts[channel] - base_count[channel])) & COUNT_MASK;
}

/* Answers one vendor request; returns the reply length, or -1 where the module stalls. */
static int vendor_request(unsigned cmd, unsigned value, unsigned index, unsigned char reply[24])
{
    long long counts[CHANNELS];
    unsigned inputs;
    int channel = (int)(index & 0xFF) - 1;
    int i;

    read_counts_file(counts, &inputs);

    switch (cmd)
    {
    case CMD_CNT_QTY:
        reply[0] = CHANNELS;
        return 1;

    case CMD_XFER_ALL_TO_HOST:
        for (i = 0; i < CHANNELS; i++)
        {
            uint32_t count = counter_value(i, counts);
            reply[i * 4] = (unsigned char)count;
            reply[i * 4 + 1] = (unsigned char)(count >> 8);
            reply[i * 4 + 2] = (unsigned char)(count >> 16);
            reply[i * 4 + 3] = config_bits[i];
        }
        return 24;

    case CMD_LOAD_COUNTER:
        if (channel < 0 || channel >= CHANNELS || (value != LOAD_MIN_PRESET && value != LOAD_CLEAR))
            return -1;
        base_count[channel] = counts[channel];
        loaded_value[channel] = value == LOAD_CLEAR ? 0 : min_preset[channel];
        return 0;

    case CMD_CONFIG:
        if (channel < 0 || channel >= CHANNELS)
            return -1;
        config_bits[channel] = (unsigned char)(value & 0x0F);
        return 0;

    case CMD_MIN_LO:
    case CMD_MAX_LO:
        /* value: bits 0-15 of the preset; index: channel in the low byte, bits 16-23 in the high byte */
        if (channel < 0 || channel >= CHANNELS)
            return -1;
        (cmd == CMD_MIN_LO ? min_preset : max_preset)[channel] = (value & 0xFFFF) | ((index & 0xFF00) << 8);
        return 0;

    case CMD_SET_IO_DIR:
        io_dir = (unsigned char)value;
        return 0;

    case CMD_SET_OUTS:
        io_out = (unsigned char)value;
        return 0;

    case CMD_READ_INPUTS:
        reply[0] = (unsigned char)((io_out & io_dir) | (inputs & ~io_dir));
        return 1;

    default:
        return -1;
    }
}

EXPORT void *CreateFile(const char *lpFileName, uint32_t dwDesiredAccess, uint32_t dwShareMode,
                        void *lpSecurityAttributes, uint32_t dwCreationDisposition,
                        uint32_t dwFlagsAndAttributes, void *hTemplateFile)
{
    (void)dwDesiredAccess; (void)dwShareMode; (void)lpSecurityAttributes;
    (void)dwCreationDisposition; (void)dwFlagsAndAttributes; (void)hTemplateFile;

    if (lpFileName != NULL && strcmp(lpFileName, DEVICE_NAME) == 0)
        return MODULE_HANDLE;
    return INVALID_HANDLE_VALUE;
}

EXPORT int DeviceIoControl(void *hDev, int dwCode, void *lpIn, int nSize1, void *lpOut, int nSizeOut,
                           int *lpRet, void *lpOver)
{
    unsigned char reply[24];
    const unsigned char *data = reply;
    int length;

    (void)lpOver;
    if (lpRet != NULL)
        *lpRet = 0;
    if (hDev != MODULE_HANDLE || nSizeOut < 0 || (nSizeOut > 0 && lpOut == NULL))
        return 0;

    memset(reply, 0, sizeof reply);
    switch (dwCode)
    {
    case IOCTL_JSB_GET_DRIVER_VERSION:
        data = driver_version;
        length = 2;
        break;

    case IOCTL_JSB_GET_FIRMWARE_VERSION:
        data = firmware_version;
        length = 2;
        break;

    case IOCTL_JSB_GET_SERIAL_NUMBER:
        data = (const unsigned char *)SERIAL_NUMBER;
        length = 16;
        break;

    case IOCTL_JSB_VENDOR_REQUEST:
    {
        /* setup packet: request type, command, value, index, reply length (little-endian) */
        const unsigned char *setup = lpIn;
        unsigned wanted;
        if (setup == NULL || nSize1 < 8)
            return 0;
        length = vendor_request(setup[1], setup[2] | (setup[3] << 8), setup[4] | (setup[5] << 8), reply);
        if (length < 0)
            return 0;
        wanted = setup[6] | (setup[7] << 8);
        if ((unsigned)length > wanted)
            length = (int)wanted;
        break;
    }

    default:
        return 0;
    }

    if (length > nSizeOut)
        length = nSizeOut;
    if (length > 0)
        memcpy(lpOut, data, (size_t)length);
    if (lpRet != NULL)
        *lpRet = length;
    return 1;
}
