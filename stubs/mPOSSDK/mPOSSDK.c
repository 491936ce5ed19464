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
#include <inttypes.h>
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
#define MPOS_BC_NOT_SUPPORT -106
#define MPOS_BC_DATA_ERROR -107
#define MPOS_BITMAPLOAD_ERROR -108
#define MPOS_NOT_PAGEMODE -109
#define MPOS_BAD_ARGUMENT -110
#define MPOS_STS_ASBMODE -111
#define MPOS_NOT_ASBMODE -113
#define MPOS_NV_NOKEY -119
#define MPOS_WRITE_ERROR -300
#define _MPOS_COMMAND_MODE_DEFAULT 0
#define _MPOS_COMMAND_MODE_BYPASS 1
#define MPOS_BCS_UPCA (0x0000 + 101)
#define MPOS_BCS_CODE128 (0x0000 + 111)

/* What GetFirmwareVersion and PrinterInformation report */
#define VERSION "mPOSSDK stand-in 1.0"

/* BGateLib's long, a 64-bit value, as printf writes it */
#define I64 "%" PRId64

/* The three callbacks of Form1 share one shape: a device id and a flag, event or status. */
typedef void (*callback)(uint8_t byDeviceId, int32_t value);

/* Key codes kept by a device: its stored display images or its NV images. */
struct keys {
    int64_t code[256];
    int count;
};

struct device {
    uint8_t id;
    char model[64];
    callback notify;
    int status_back;
    int page_mode;
    char *buffer; /* the lines of the page in page mode, or of the label, not yet printed */
    struct keys images, nv_images;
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

/* Appends text to the output. */
static int32_t emit(const char *text)
{
    FILE *f = output[0] ? fopen(output, "a") : stdout;
    if (!f)
        return MPOS_WRITE_ERROR;
    fputs(text, f);
    if (f == stdout)
        fflush(f);
    else
        fclose(f);
    return MPOS_SUCCESS;
}

/* Writes the line of one call of device d: its id, the function name, then the arguments; with
 * kept set, the line goes to the device's buffer instead, to be printed later. */
static int32_t put(struct device *d, int kept, const char *fn, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    int n = vsnprintf(NULL, 0, fmt, ap);
    va_end(ap);
    char *args = malloc(n + 1);
    va_start(ap, fmt);
    vsnprintf(args, n + 1, fmt, ap);
    va_end(ap);
    size_t had = kept && d->buffer ? strlen(d->buffer) : 0;
    char *line = malloc(had + strlen(fn) + n + 8);
    sprintf(line + had, "%d %s%s%s\n", d->id, fn, n ? " " : "", args);
    free(args);
    if (kept) {
        memcpy(line, d->buffer, had);
        free(d->buffer);
        d->buffer = line;
        return MPOS_SUCCESS;
    }
    int32_t rc = emit(line);
    free(line);
    return rc;
}

/* Writes device d's buffer copies times and empties it. */
static int32_t flush(struct device *d, int32_t copies)
{
    int32_t rc = MPOS_SUCCESS;
    for (int i = 0; d->buffer && i < copies && rc == MPOS_SUCCESS; i++)
        rc = emit(d->buffer);
    free(d->buffer);
    d->buffer = NULL;
    return rc;
}

/* The rules that calls check before they run: each gives MPOS_SUCCESS or the code to return. */
static int32_t barcode(const char *data)
{
    return data && *data ? MPOS_SUCCESS : MPOS_BC_DATA_ERROR;
}

static int32_t barcode1D(const char *data, int32_t symbology)
{
    if (symbology < MPOS_BCS_UPCA || symbology > MPOS_BCS_CODE128)
        return MPOS_BC_NOT_SUPPORT;
    return barcode(data);
}

static int32_t image(const char *path)
{
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (!f)
        return MPOS_BITMAPLOAD_ERROR;
    fclose(f);
    return MPOS_SUCCESS;
}

static int32_t page(struct device *d)
{
    return d->page_mode ? MPOS_SUCCESS : MPOS_NOT_PAGEMODE;
}

static int find(struct keys *k, int64_t code)
{
    for (int i = 0; i < k->count; i++)
        if (k->code[i] == code)
            return i;
    return -1;
}

static void add(struct keys *k, int64_t code)
{
    if (find(k, code) < 0 && k->count < 256)
        k->code[k->count++] = code;
}

/* The body of a call that checks rule, then writes its line, or keeps it when kept is set. */
#define CALL(id, kept, rule, ...) \
    { OPEN(id); int32_t broken = (rule); return broken ? broken : put(d, kept, __func__, __VA_ARGS__); }
/* A call that only writes its line. */
#define WRITE(id, rule, ...) CALL(id, 0, rule, __VA_ARGS__)
/* A receipt printer call, kept for the page in page mode. */
#define PRINT(id, rule, ...) CALL(id, d->page_mode, rule, __VA_ARGS__)
/* A label printer call that draws into the label buffer. */
#define DRAW(id, rule, ...) CALL(id, 1, rule, __VA_ARGS__)

/* Copies n bytes to a caller's buffer of *size bytes and sets *size to n; too short: MPOS_BAD_ARGUMENT. */
#define COPY_OUT(buffer, size, bytes, n) \
    do { int64_t have = *(size); *(size) = (n); if (have < (int64_t)(n)) return MPOS_BAD_ARGUMENT; \
         memcpy((buffer), (bytes), (n)); } while (0)

/* Empties the device table. */
static void forget(void)
{
    for (int i = 0; i < device_count; i++)
        free(devices[i].buffer);
    memset(devices, 0, sizeof devices);
    device_count = 0;
}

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
    forget();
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
    forget();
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

/* Receipt printer */
int32_t LineFeed(uint8_t byDeviceId, int32_t nFeed) PRINT(byDeviceId, MPOS_SUCCESS, "%d", nFeed)

int32_t PrintText(uint8_t byDeviceId, const char *strData, int32_t alignment, int32_t attribute, int32_t size)
    PRINT(byDeviceId, MPOS_SUCCESS, "%s %d %d %d", strData, alignment, attribute, size)

int32_t Print1DBarcode(uint8_t byDeviceId, const char *pData, int32_t barcodeSystem, int32_t alignment, int32_t width,
                       int32_t height, int32_t charPosition)
    PRINT(byDeviceId, barcode1D(pData, barcodeSystem), "%s %d %d %d %d %d", pData, barcodeSystem, alignment, width, height, charPosition)

int32_t PrintPDF417(uint8_t byDeviceId, const char *pData, int64_t alignment, int64_t width, int64_t height)
    PRINT(byDeviceId, barcode(pData), "%s " I64 " " I64 " " I64, pData, alignment, width, height)

int32_t PrintQRCode(uint8_t byDeviceId, const char *pData, int64_t alignment, int64_t model, int64_t size)
    PRINT(byDeviceId, barcode(pData), "%s " I64 " " I64 " " I64, pData, alignment, model, size)

int32_t PrintBitmap(uint8_t byDeviceId, const char *pathName, int32_t alignment, int32_t width, int32_t level)
    PRINT(byDeviceId, image(pathName), "%s %d %d %d", pathName, alignment, width, level)

int32_t CutPaper(uint8_t byDeviceId) PRINT(byDeviceId, MPOS_SUCCESS, "")

/* In page mode, prints the page first. */
int32_t FormFeed(uint8_t byDeviceId)
{
    OPEN(byDeviceId);
    int32_t rc = d->page_mode ? flush(d, 1) : MPOS_SUCCESS;
    return rc ? rc : put(d, 0, __func__, "");
}

/* Status */
int32_t RealTimeStatus(uint8_t byDeviceId, int32_t *plStatus)
{
    OPEN(byDeviceId);
    if (d->status_back)
        return MPOS_STS_ASBMODE;
    *plStatus = status;
    return put(d, 0, __func__, "%d", status);
}

int32_t AutomateStatusBack(uint8_t byDeviceId, int32_t enable, callback fn)
{
    OPEN(byDeviceId);
    if (!enable && !d->status_back)
        return MPOS_NOT_ASBMODE;
    d->status_back = enable;
    if (enable && fn)
        fn(byDeviceId, status);
    return put(d, 0, __func__, "%d", enable);
}

/* Page mode */
int32_t SetPageMode(uint8_t byDeviceId)
{
    OPEN(byDeviceId);
    d->page_mode = 1;
    return put(d, 0, __func__, "");
}

int32_t SetPrintArea(uint8_t byDeviceId, int64_t x, int64_t y, int64_t width, int64_t height)
    PRINT(byDeviceId, page(d), I64 " " I64 " " I64 " " I64, x, y, width, height)

int32_t SetPrintDirection(uint8_t byDeviceId, int64_t direction) PRINT(byDeviceId, page(d), I64, direction)

int32_t SetHorizontalPrintPosition(uint8_t byDeviceId, int64_t position) PRINT(byDeviceId, page(d), I64, position)

int32_t SetVerticalPrintPosition(uint8_t byDeviceId, int64_t position) PRINT(byDeviceId, page(d), I64, position)

/* Leaves page mode; a page not yet printed is dropped. */
int32_t SetStandardMode(uint8_t byDeviceId)
{
    OPEN(byDeviceId);
    d->page_mode = 0;
    flush(d, 0);
    return put(d, 0, __func__, "");
}

/* Customer display */
int32_t DisplayText(uint8_t byDeviceId, const char *strData) WRITE(byDeviceId, MPOS_SUCCESS, "%s", strData)

int32_t StoreImage(uint8_t byDeviceId, int64_t lImageCode, int64_t lXSize, int64_t lYSize, const char *strImagePath)
{
    OPEN(byDeviceId);
    if (image(strImagePath))
        return MPOS_BITMAPLOAD_ERROR;
    add(&d->images, lImageCode);
    return put(d, 0, __func__, I64 " " I64 " " I64 " %s", lImageCode, lXSize, lYSize, strImagePath);
}

#define STORED(code) (find(&d->images, code) < 0 ? MPOS_BAD_ARGUMENT : MPOS_SUCCESS)

int32_t DisplayImage(uint8_t byDeviceId, int64_t lXPos, int64_t lYPos, int64_t lImageCode)
    WRITE(byDeviceId, STORED(lImageCode), I64 " " I64 " " I64, lXPos, lYPos, lImageCode)

int32_t ClearImage(uint8_t byDeviceId, int64_t lClearType, int64_t lImageCode)
    WRITE(byDeviceId, STORED(lImageCode), I64 " " I64, lClearType, lImageCode)

int32_t ClearScreen(uint8_t byDeviceId) WRITE(byDeviceId, MPOS_SUCCESS, "")

/* Cash drawer */
int32_t KickOutDrawer(uint8_t byDeviceId) WRITE(byDeviceId, MPOS_SUCCESS, "")

/* NV images */
int32_t DefineNvImage(uint8_t byDeviceId, const char *imagePath, int64_t width, int64_t level, int64_t keyCode)
{
    OPEN(byDeviceId);
    if (image(imagePath))
        return MPOS_BITMAPLOAD_ERROR;
    add(&d->nv_images, keyCode);
    return put(d, 0, __func__, "%s " I64 " " I64 " " I64, imagePath, width, level, keyCode);
}

int32_t GetDefinedNvImageKeyCodes(uint8_t byDeviceId, uint8_t *keyCodeList, int32_t *pdwLen)
{
    OPEN(byDeviceId);
    uint8_t keys[256];
    for (int i = 0; i < d->nv_images.count; i++)
        keys[i] = (uint8_t)d->nv_images.code[i];
    COPY_OUT(keyCodeList, pdwLen, keys, d->nv_images.count);
    return put(d, 0, __func__, "%d", *pdwLen);
}

#define NV_KEPT(key) (find(&d->nv_images, key) < 0 ? MPOS_NV_NOKEY : MPOS_SUCCESS)

int32_t PrintNvImage(uint8_t byDeviceId, int64_t keyCode) PRINT(byDeviceId, NV_KEPT(keyCode), I64, keyCode)

int32_t RemoveAllNvImage(uint8_t byDeviceId)
{
    OPEN(byDeviceId);
    d->nv_images.count = 0;
    return put(d, 0, __func__, "");
}

int32_t RemoveNvImage(uint8_t byDeviceId, int64_t keyCode)
{
    OPEN(byDeviceId);
    int i = find(&d->nv_images, keyCode);
    if (i < 0)
        return MPOS_NV_NOKEY;
    struct keys *k = &d->nv_images;
    memmove(&k->code[i], &k->code[i + 1], (--k->count - i) * sizeof k->code[0]);
    return put(d, 0, __func__, I64, keyCode);
}

/* Direct I/O: writes the bytes in hex; with bResponse, answers one byte, the device's status. */
int32_t ExecuteDirectIO(uint8_t byDeviceId, uint8_t *pbyTxBuf, int64_t lTxSize, int32_t bResponse, uint8_t *pbyRxBuf,
                        int64_t *plRxSize)
{
    OPEN(byDeviceId);
    if (bResponse) {
        uint8_t answer = (uint8_t)status;
        COPY_OUT(pbyRxBuf, plRxSize, &answer, 1);
    }
    char *hex = malloc(2 * (lTxSize > 0 ? lTxSize : 0) + 1);
    hex[0] = 0;
    for (int64_t i = 0; i < lTxSize; i++)
        sprintf(hex + 2 * i, "%02X", pbyTxBuf[i]);
    int32_t rc = put(d, 0, __func__, "%s " I64 " %d", hex, lTxSize, bResponse);
    free(hex);
    return rc;
}

/* Label printer: set-up */
#define CLEAR(id) { OPEN(id); flush(d, 0); return put(d, 0, __func__, ""); }

int32_t InitializePrinter(uint8_t byDevId) CLEAR(byDevId)

int32_t BufferClear(uint8_t byDevId) CLEAR(byDevId)

int32_t SetPrintingType(uint8_t byDevId, int32_t nType) WRITE(byDevId, MPOS_SUCCESS, "%d", nType)

int32_t SetMarginValue(uint8_t byDevId, int32_t nXMargin, int32_t nYMargin)
    WRITE(byDevId, MPOS_SUCCESS, "%d %d", nXMargin, nYMargin)

int32_t SetBackFeedOption(uint8_t byDevId, int32_t nEnable, int32_t nStepCount)
    WRITE(byDevId, MPOS_SUCCESS, "%d %d", nEnable, nStepCount)

int32_t SetLabelLengthAndGap(uint8_t byDevId, int32_t nLabelLength, int32_t nGapLength, int32_t nMediaType, int32_t nOffset)
    WRITE(byDevId, MPOS_SUCCESS, "%d %d %d %d", nLabelLength, nGapLength, nMediaType, nOffset)

int32_t SetLabelWidth(uint8_t byDevId, int32_t nWidth) WRITE(byDevId, MPOS_SUCCESS, "%d", nWidth)

int32_t SetBufferMode(uint8_t byDevId, int32_t nMode) WRITE(byDevId, MPOS_SUCCESS, "%d", nMode)

int32_t SetSpeed(uint8_t byDevId, int32_t nSpeed) WRITE(byDevId, MPOS_SUCCESS, "%d", nSpeed)

int32_t SetDensity(uint8_t byDevId, int32_t nDensity) WRITE(byDevId, MPOS_SUCCESS, "%d", nDensity)

int32_t SetOrientation(uint8_t byDevId, int32_t nOrientation) WRITE(byDevId, MPOS_SUCCESS, "%d", nOrientation)

int32_t SetOffsetBetweenBlackMark(uint8_t byDevId, int32_t nOffset) WRITE(byDevId, MPOS_SUCCESS, "%d", nOffset)

int32_t SetCutterPosition(uint8_t byDevId, int32_t nPosition) WRITE(byDevId, MPOS_SUCCESS, "%d", nPosition)

int32_t SetAutoCutter(uint8_t byDevId, int32_t nEnable, int32_t nCuttingCycle)
    WRITE(byDevId, MPOS_SUCCESS, "%d %d", nEnable, nCuttingCycle)

/* Label printer: drawing and printing */
int32_t DrawTextDeviceFont(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nFontType, int32_t nXexpansion,
                           int32_t nYexpansion, int32_t nRightSpace, int32_t nRotation, int32_t nTextReverse, int32_t nBold,
                           int32_t nTextAlign, const char *strData)
    DRAW(byDevId, MPOS_SUCCESS, "%d %d %d %d %d %d %d %d %d %d %s", nXpos, nYpos, nFontType, nXexpansion, nYexpansion,
         nRightSpace, nRotation, nTextReverse, nBold, nTextAlign, strData)

int32_t DrawTextVectorFont(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nFontType, int32_t nFontWidth,
                           int32_t nFontHeight, int32_t nRightSpace, int32_t nBold, int32_t nTextReverse, int32_t nTextStyle,
                           int32_t nRotation, int32_t nTextAlign, int32_t nPrintDirection, const char *strData)
    DRAW(byDevId, MPOS_SUCCESS, "%d %d %d %d %d %d %d %d %d %d %d %d %s", nXpos, nYpos, nFontType, nFontWidth, nFontHeight,
         nRightSpace, nBold, nTextReverse, nTextStyle, nRotation, nTextAlign, nPrintDirection, strData)

int32_t DrawBarcodeType1D(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nBarcodeType, int32_t nNarrowBar,
                          int32_t nWideBar, int32_t nBarcodeHeight, int32_t nRotation, int32_t nHRI, int32_t nQuietZone,
                          const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %d %d %d %s", nXpos, nYpos, nBarcodeType, nNarrowBar, nWideBar,
         nBarcodeHeight, nRotation, nHRI, nQuietZone, strData)

int32_t DrawBarcodeMaxiCode(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nMode, const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %s", nXpos, nYpos, nMode, strData)

int32_t DrawBarcodePDF417(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nHorizontalCount, int32_t nVerticalCount,
                          int32_t nErrorLevel, int32_t nDataComp, int32_t nHRI, int32_t nStartPosition, int32_t nModuleWidth,
                          int32_t nBarcodeHeight, int32_t nRotation, const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %d %d %d %d %d %s", nXpos, nYpos, nHorizontalCount, nVerticalCount,
         nErrorLevel, nDataComp, nHRI, nStartPosition, nModuleWidth, nBarcodeHeight, nRotation, strData)

int32_t DrawBarcodeQRCode(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nMode, int32_t nECC, int32_t nBarcodeSize,
                          int32_t nRotation, const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %s", nXpos, nYpos, nMode, nECC, nBarcodeSize, nRotation, strData)

int32_t DrawBarcodeDataMatrix(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nBarcodeSize, int32_t nBarcodeReverse,
                              int32_t nRotation, const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %s", nXpos, nYpos, nBarcodeSize, nBarcodeReverse, nRotation, strData)

int32_t DrawBarcodeAztec(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nBarcodeSize, int32_t nInterpretation,
                         int32_t nErrorNSymbolSize, int32_t nMenuSymbol, int32_t nNumberOfSymbols, int32_t nOptionalID,
                         int32_t nRotation, const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %d %d %d %s", nXpos, nYpos, nBarcodeSize, nInterpretation,
         nErrorNSymbolSize, nMenuSymbol, nNumberOfSymbols, nOptionalID, nRotation, strData)

int32_t DrawBarcodeCode49(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nNarrowBar, int32_t nWideBar,
                          int32_t nBarcodeHeight, int32_t nHRI, int32_t nStartingMode, int32_t nRotation, const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %d %d %s", nXpos, nYpos, nNarrowBar, nWideBar, nBarcodeHeight, nHRI,
         nStartingMode, nRotation, strData)

int32_t DrawBarcodeCodaBlock(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nNarrowBar, int32_t nWideBar,
                             int32_t nBarcodeHeight, int32_t nSecurityLevel, int32_t nDataColumns, int32_t nMode,
                             int32_t nEncode, int32_t nRotation, const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %d %d %d %d %s", nXpos, nYpos, nNarrowBar, nWideBar, nBarcodeHeight,
         nSecurityLevel, nDataColumns, nMode, nEncode, nRotation, strData)

int32_t DrawBarcodeMicroPDF(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nModuleWidth, int32_t nBarcodeHeight,
                            int32_t nMode, int32_t nRotation, const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %s", nXpos, nYpos, nModuleWidth, nBarcodeHeight, nMode, nRotation,
         strData)

int32_t DrawBarcodeIMB(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nRotation, int32_t nHRI, const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %s", nXpos, nYpos, nRotation, nHRI, strData)

int32_t DrawBarcodeMSI(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nNarrowBar, int32_t nWideBar,
                       int32_t nBarcodeHeight, int32_t nCheckDigit, int32_t nDigitToHRI, int32_t nRotation, int32_t nHRI,
                       const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %d %d %d %s", nXpos, nYpos, nNarrowBar, nWideBar, nBarcodeHeight,
         nCheckDigit, nDigitToHRI, nRotation, nHRI, strData)

int32_t DrawBarcodePlessey(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nNarrowBar, int32_t nWideBar,
                           int32_t nBarcodeHeight, int32_t nDigitToHRI, int32_t nRotation, int32_t nHRI, const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %d %d %s", nXpos, nYpos, nNarrowBar, nWideBar, nBarcodeHeight,
         nDigitToHRI, nRotation, nHRI, strData)

int32_t DrawBarcodeTLC39(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nNarrowBarOfCode39, int32_t nWideBarOfCode39,
                         int32_t nBarcodeHeightOfCode39, int32_t nHeigthOfWidth, int32_t nNarrowBarOfMicro, int32_t nRotation,
                         const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %d %d %s", nXpos, nYpos, nNarrowBarOfCode39, nWideBarOfCode39,
         nBarcodeHeightOfCode39, nHeigthOfWidth, nNarrowBarOfMicro, nRotation, strData)

int32_t DrawBarcodeRSS(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nRssType, int32_t nExpansion,
                       int32_t nSeparatorHeigth, int32_t nBarcodeHeight, int32_t nSegmentWidth, int32_t nRotation,
                       const char *strData)
    DRAW(byDevId, barcode(strData), "%d %d %d %d %d %d %d %d %s", nXpos, nYpos, nRssType, nExpansion, nSeparatorHeigth,
         nBarcodeHeight, nSegmentWidth, nRotation, strData)

int32_t DrawBlock(uint8_t byDevId, int32_t nXStartPos, int32_t nYStartPos, int32_t nXEndPos, int32_t nYEndPos, int32_t nOption,
                  int32_t nThickness)
    DRAW(byDevId, MPOS_SUCCESS, "%d %d %d %d %d %d", nXStartPos, nYStartPos, nXEndPos, nYEndPos, nOption, nThickness)

int32_t DrawCircle(uint8_t byDevId, int32_t nXStartPos, int32_t nYStartPos, int32_t nCircleSize, int32_t nExpansion)
    DRAW(byDevId, MPOS_SUCCESS, "%d %d %d %d", nXStartPos, nYStartPos, nCircleSize, nExpansion)

int32_t DrawCompressionImage(uint8_t byDevId, int32_t nXpos, int32_t nYpos, int32_t nDither, const char *strFileName)
    DRAW(byDevId, image(strFileName), "%d %d %d %s", nXpos, nYpos, nDither, strFileName)

/* Writes the label nCopies times and empties the buffer. */
int32_t PrintBuffer(uint8_t byDevId, int32_t nLabelSet, int32_t nCopies)
{
    (void)nLabelSet;
    OPEN(byDevId);
    return flush(d, nCopies);
}

/* Label printer: information */
int32_t PrinterInformation(uint8_t byDevId) WRITE(byDevId, MPOS_SUCCESS, "%s %s", d->model, VERSION)

/* The body of a call that copies n bytes out to the caller, then writes its line. */
#define ANSWER(id, buffer, size, bytes, n, ...) \
    { OPEN(id); COPY_OUT(buffer, size, bytes, n); return put(d, 0, __func__, __VA_ARGS__); }

int32_t CheckPrinterStatus(uint8_t byDevId, uint8_t *pbyRxBuffer, uint32_t *pdwRxSize)
    ANSWER(byDevId, pbyRxBuffer, pdwRxSize, (uint8_t[]){ (uint8_t)status }, 1, "%d", status & 0xFF)

int32_t GetModelName(uint8_t byDevId, uint8_t *pbyRxBuffer, uint32_t *pdwRxSize)
    ANSWER(byDevId, pbyRxBuffer, pdwRxSize, d->model, strlen(d->model), "%s", d->model)

int32_t GetFirmwareVersion(uint8_t byDevId, uint8_t *pbyRxBuffer, uint32_t *pdwRxSize)
    ANSWER(byDevId, pbyRxBuffer, pdwRxSize, VERSION, strlen(VERSION), "%s", VERSION)
