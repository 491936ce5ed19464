/*
 * A plain stand-in for mPOSSDK.dll, the native SDK of the BGate hub and the devices on it. It is not
 * the maker's SDK and drives no hub or device: written from the declarations in src/BGateLib.cs
 * alone, it keeps the state that the calls imply, checks what BGateLib's MPOS_* codes name, and
 * writes what a device would print, show or do, one line per call: device id, function name, then
 * the arguments as passed.
 *
 * Settings, read when BGateConnect runs:
 *   MPOSSDK_DEVICES  the devices on the hub, comma-separated "id" or "id:model"; none when unset
 *   MPOSSDK_STATUS   the status bit mask (MPOS_STS_*) that every device reports; 0 when unset
 *   MPOSSDK_OUTPUT   the file that the devices' output is appended to; standard output when unset
 *
 * Built by mPOSSDK.targets with gcc into the output folder as libmPOSSDK.so, which Mono loads for
 * DllImport("mPOSSDK.dll").
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* BGateLib's codes */
#define MPOS_SUCCESS 0
#define MPOS_NOT_OPENED -101
#define MPOS_PORTNAME_ERROR -102
#define MPOS_WRONG_PRINTERID -104
#define MPOS_NOT_CONNECTED -105
#define MPOS_BAD_ARGUMENT -110
#define MPOS_WRITE_ERROR -300
#define _MPOS_COMMAND_MODE_DEFAULT 0
#define _MPOS_COMMAND_MODE_BYPASS 1

/* The three callbacks of Form1 share one shape: a device id and a flag, event or status. */
typedef void (*callback)(uint8_t byDeviceId, int32_t value);

struct device {
    uint8_t id;
    char model[64];
    callback notify;
};

static int opened;
static struct device devices[256];
static int device_count;
static int32_t status;
static char output[4096];
static callback pnp;

/* The device that a call names, or NULL with *err set to the code that the call returns. */
static struct device *device(uint8_t id, int32_t *err)
{
    *err = opened ? MPOS_WRONG_PRINTERID : MPOS_NOT_OPENED;
    for (int i = 0; i < device_count; i++)
        if (devices[i].id == id) {
            *err = MPOS_SUCCESS;
            return &devices[i];
        }
    return NULL;
}

#define OPEN(id) int32_t err; struct device *d = device(id, &err); if (!d) return err

/* Copies n bytes to a caller's buffer of *size bytes and sets *size to n; too short: MPOS_BAD_ARGUMENT. */
#define COPY_OUT(buffer, size, bytes, n) \
    do { uint32_t have = *(size); *(size) = (n); if (have < (uint32_t)(n)) return MPOS_BAD_ARGUMENT; \
         memcpy((buffer), (bytes), (n)); } while (0)

int32_t SelectCommandMode(int32_t nMode)
{
    if (nMode != _MPOS_COMMAND_MODE_DEFAULT && nMode != _MPOS_COMMAND_MODE_BYPASS)
        return MPOS_BAD_ARGUMENT;
    return MPOS_SUCCESS;
}

int32_t BGateConnect(const char *strPortName, int32_t lTimeout)
{
    (void)lTimeout;
    if (!strPortName || !*strPortName)
        return MPOS_PORTNAME_ERROR;
    memset(devices, 0, sizeof devices);
    device_count = 0;
    const char *s = getenv("MPOSSDK_DEVICES");
    while (s && *s && device_count < 256) {
        struct device *d = &devices[device_count++];
        char *end;
        d->id = (uint8_t)strtoul(s, &end, 10);
        size_t n = strcspn(end, ",");
        if (*end == ':')
            snprintf(d->model, sizeof d->model, "%.*s", (int)n - 1, end + 1);
        s = end + n + (end[n] == ',');
    }
    s = getenv("MPOSSDK_STATUS");
    status = s ? (int32_t)strtol(s, NULL, 0) : 0;
    s = getenv("MPOSSDK_OUTPUT");
    snprintf(output, sizeof output, "%s", s ? s : "");
    opened = 1;
    return MPOS_SUCCESS;
}

int32_t BGateDisconnect(void)
{
    if (!opened)
        return MPOS_NOT_OPENED;
    for (int i = 0; i < device_count; i++) {
        if (devices[i].notify)
            devices[i].notify(devices[i].id, MPOS_NOT_CONNECTED);
        if (pnp)
            pnp(devices[i].id, 0);
    }
    opened = 0;
    device_count = 0;
    pnp = NULL;
    return MPOS_SUCCESS;
}

int32_t SearchDevice(uint8_t *byDeviceList, uint32_t *uDeviceCount)
{
    if (!opened)
        return MPOS_NOT_OPENED;
    uint8_t ids[256];
    for (int i = 0; i < device_count; i++)
        ids[i] = devices[i].id;
    COPY_OUT(byDeviceList, uDeviceCount, ids, device_count);
    return MPOS_SUCCESS;
}

int32_t SearchDevicePNP(int32_t bEnable, callback fn)
{
    if (!opened)
        return MPOS_NOT_OPENED;
    pnp = bEnable ? fn : NULL;
    for (int i = 0; pnp && i < device_count; i++)
        pnp(devices[i].id, 1);
    return MPOS_SUCCESS;
}

int32_t SetNotificationFunc(uint8_t byDeviceID, callback fn)
{
    OPEN(byDeviceID);
    d->notify = fn;
    return MPOS_SUCCESS;
}
