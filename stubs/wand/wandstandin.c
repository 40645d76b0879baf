/*
 * Stand-in for Windows' setupapi.dll, winusb.dll and kernel32 CreateFile/CloseHandle, with one
 * simulated CI-110 wand behind them. Mono loads it in place of those DLLs through the <dllmap>
 * entries in RENTELIO.Common.USBStack.dll.config; Windows ignores that file and uses its own.
 *
 * The wand is attached while the environment variable WAND_STANDIN_STATE names a file that
 * exists. That file holds the wand's state as "key=value" lines, read again on every state
 * request:
 *   serial=CI110-0001      firmware=1.2.3.4      presses=0 (a change is a trigger press)
 *   bearing=90  longitude=-122.5  latitude=45.6  altitude=123.4  satellites=7  fix=1
 *   par=24 numbers separated by spaces or commas (one number is taken for all 24 sensors)
 * What the program writes to the wand (maximum PAR, camera offsets, lens type, resolution,
 * serial number, PAR zero and span) is kept here for the life of the process.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

typedef int BOOL;

#define DEVICE_HANDLE   ((intptr_t)0x7A4E0001)
#define WINUSB_HANDLE   ((void *)(intptr_t)0x7A4E0002)
#define DEVINFO_SET     ((void *)(intptr_t)0x7A4E0003)
#define SENSORS 24

/* The interface GUID of the wand, {77C99034-2428-424a-8130-DC481841429B}, as Windows lays it out. */
static const unsigned char WAND_GUID[16] = { 0x34, 0x90, 0xC9, 0x77, 0x28, 0x24, 0x4a, 0x42,
                                             0x81, 0x30, 0xDC, 0x48, 0x18, 0x41, 0x42, 0x9B };

struct wand_state
{
    char serial[64];
    int version[4];
    long presses;
    int bearing, satellites, fix;
    float longitude, latitude, altitude;
    float par[SENSORS];
};

/* What the program has written to the wand. */
static char written_serial[64];
static unsigned short max_par = 13500;
static short offset_x, offset_y;
static unsigned char lens_type, resolution;
static float par_zero[SENSORS], par_span[SENSORS];
static long acknowledged_presses = -1;

/* The reply to the last command, handed out by WinUsb_ReadPipe. */
static unsigned char reply[256];
static uint32_t reply_length, reply_read;

static int read_state(struct wand_state *aState)
{
    const char *lPath = getenv("WAND_STANDIN_STATE");
    FILE *lFile;
    char lLine[1024];

    memset(aState, 0, sizeof(*aState));
    strcpy(aState->serial, "CI110-0001");
    if (lPath == NULL || (lFile = fopen(lPath, "r")) == NULL)
    {
        acknowledged_presses = -1;
        return 0;
    }
    while (fgets(lLine, sizeof(lLine), lFile) != NULL)
    {
        char *lValue = strchr(lLine, '=');
        if (lValue == NULL)
        {
            continue;
        }
        *lValue++ = '\0';
        lValue[strcspn(lValue, "\r\n")] = '\0';
        if (strcmp(lLine, "serial") == 0) snprintf(aState->serial, sizeof(aState->serial), "%s", lValue);
        else if (strcmp(lLine, "firmware") == 0) sscanf(lValue, "%d.%d.%d.%d", &aState->version[0], &aState->version[1], &aState->version[2], &aState->version[3]);
        else if (strcmp(lLine, "presses") == 0) aState->presses = atol(lValue);
        else if (strcmp(lLine, "bearing") == 0) aState->bearing = atoi(lValue);
        else if (strcmp(lLine, "longitude") == 0) aState->longitude = strtof(lValue, NULL);
        else if (strcmp(lLine, "latitude") == 0) aState->latitude = strtof(lValue, NULL);
        else if (strcmp(lLine, "altitude") == 0) aState->altitude = strtof(lValue, NULL);
        else if (strcmp(lLine, "satellites") == 0) aState->satellites = atoi(lValue);
        else if (strcmp(lLine, "fix") == 0) aState->fix = atoi(lValue);
        else if (strcmp(lLine, "par") == 0)
        {
            int lCount = 0;
            char *lNext = strtok(lValue, " ,\t");
            while (lNext != NULL && lCount < SENSORS)
            {
                aState->par[lCount++] = strtof(lNext, NULL);
                lNext = strtok(NULL, " ,\t");
            }
            for (int i = lCount; lCount == 1 && i < SENSORS; ++i)
            {
                aState->par[i] = aState->par[0];
            }
        }
    }
    fclose(lFile);
    if (written_serial[0] != '\0')
    {
        strcpy(aState->serial, written_serial);
    }
    if (acknowledged_presses < 0)
    {
        acknowledged_presses = aState->presses;
    }
    return 1;
}

static int wand_attached(void)
{
    struct wand_state lState;
    return read_state(&lState);
}

static void put16(unsigned char **aAt, unsigned int aValue)
{
    uint16_t lValue = (uint16_t)aValue;
    memcpy(*aAt, &lValue, 2);
    *aAt += 2;
}

static void put32(unsigned char **aAt, int32_t aValue)
{
    memcpy(*aAt, &aValue, 4);
    *aAt += 4;
}

static void put_float(unsigned char **aAt, float aValue)
{
    memcpy(*aAt, &aValue, 4);
    *aAt += 4;
}

/* The PAR of one sensor after the zero and span that the program set. */
static float calibrated_par(const struct wand_state *aState, int aSensor)
{
    float lValue = aState->par[aSensor] - par_zero[aSensor];
    if (par_span[aSensor] > 0)
    {
        lValue = lValue * (max_par / 10.0f) / par_span[aSensor];
    }
    return lValue;
}

static unsigned int clamp16(float aValue)
{
    return aValue < 0 ? 0 : aValue > 65535 ? 65535 : (unsigned int)(aValue + 0.5f);
}

/* Builds the 123-byte state packet in the layout Device.UpdateState parses. */
static void send_state(const struct wand_state *aState)
{
    unsigned char *lAt = reply;
    int64_t lTime = (int64_t)time(NULL);

    *lAt++ = aState->presses != acknowledged_presses ? 0xFF : 0x00;
    put16(&lAt, (unsigned int)(aState->bearing + 540));
    put_float(&lAt, aState->longitude);
    put_float(&lAt, aState->latitude);
    put32(&lAt, (int32_t)(aState->altitude * 100 + (aState->altitude < 0 ? -0.5f : 0.5f))); /* hundredths */
    *lAt++ = (unsigned char)aState->satellites;
    *lAt++ = aState->fix ? 0xFF : 0x00;
    memcpy(lAt, &lTime, 8);
    lAt += 8;
    for (int i = 0; i < SENSORS; ++i)
    {
        put16(&lAt, clamp16(calibrated_par(aState, i) * 10));
    }
    for (int i = 0; i < SENSORS; ++i)
    {
        put16(&lAt, clamp16(aState->par[i]));
    }
    put16(&lAt, (unsigned int)aState->presses);
    reply_length = (uint32_t)(lAt - reply);
}

/* Carries out one command packet [command, parameters...] and prepares its reply. */
static void execute(const unsigned char *aPacket, uint32_t aLength)
{
    struct wand_state lState;
    unsigned char *lAt = reply;
    short lShort = 0;

    read_state(&lState);
    memset(reply, 0, sizeof(reply));
    reply_length = reply_read = 0;
    if (aLength > 2)
    {
        memcpy(&lShort, aPacket + 1, 2);
    }

    switch (aPacket[0])
    {
    case 15: /* HostProcessedButton */
        acknowledged_presses = lState.presses;
        break;
    case 128: /* SavePARZero */
        memcpy(par_zero, lState.par, sizeof(par_zero));
        break;
    case 129: /* SavePARSpan */
        for (int i = 0; i < SENSORS; ++i)
        {
            par_span[i] = lState.par[i] - par_zero[i];
        }
        break;
    case 130: /* StartCalibratingCompass */
    case 131: /* DoneCalibratingCompass */
        put16(&lAt, 12345);
        reply_length = 2;
        break;
    case 255: /* SendState */
        send_state(&lState);
        break;
    case 0x84: /* UpdateSerialNumber */
        snprintf(written_serial, sizeof(written_serial), "%.*s", (int)(aLength - 1), (const char *)aPacket + 1);
        break;
    case 0x86: /* SetMaximumPAR */
        max_par = (unsigned short)lShort;
        break;
    case 0x88: /* GetSettings */
        reply_length = 255;
        break;
    case 0x89: /* GetMaximumPAR */
        put16(&lAt, max_par);
        reply_length = 2;
        break;
    case 0x90: offset_x = lShort; break;
    case 0x91: offset_y = lShort; break;
    case 0x92: resolution = aLength > 1 ? aPacket[1] : 0; break;
    case 0x93: lens_type = aLength > 1 ? aPacket[1] : 0; break;
    case 0x94: put16(&lAt, (unsigned short)offset_x); reply_length = 2; break;
    case 0x95: put16(&lAt, (unsigned short)offset_y); reply_length = 2; break;
    case 0x96: reply[0] = resolution; reply_length = 1; break;
    case 0x97: reply[0] = lens_type; reply_length = 1; break;
    case 0x99: /* GetVersion */
        for (int i = 0; i < 4; ++i)
        {
            put16(&lAt, (unsigned int)lState.version[i]);
        }
        reply_length = 8;
        break;
    default: /* Reboot, SaveSettings, LoadDeployMode: nothing to answer */
        break;
    }
}

/* ---- setupapi.dll ---- */

void *SetupDiGetClassDevs(const void *aClassGuid, const char *aEnumerator, void *aParent, int aFlags)
{
    return DEVINFO_SET;
}

void *SetupDiCreateDeviceInfoList(const void *aClassGuid, void *aParent)
{
    return DEVINFO_SET;
}

int SetupDiDestroyDeviceInfoList(void *aSet)
{
    return 1;
}

BOOL SetupDiEnumDeviceInterfaces(void *aSet, void *aDeviceInfo, const unsigned char *aGuid, int aIndex, void *aInterfaceData)
{
    if (aIndex != 0 || memcmp(aGuid, WAND_GUID, 16) != 0 || !wand_attached())
    {
        errno = 259; /* ERROR_NO_MORE_ITEMS */
        return 0;
    }
    return 1;
}

static void interface_path(char *aPath, size_t aSize)
{
    struct wand_state lState;
    read_state(&lState);
    snprintf(aPath, aSize, "\\\\?\\usb#vid_dead&pid_0110#%s#{77c99034-2428-424a-8130-dc481841429b}", lState.serial);
}

BOOL SetupDiGetDeviceInterfaceDetail(void *aSet, void *aInterfaceData, unsigned char *aDetail, int aDetailSize, int *aRequired, void *aDeviceInfo)
{
    char lPath[256];
    int lSize;

    interface_path(lPath, sizeof(lPath));
    lSize = 4 + (int)strlen(lPath) + 1;
    if (aRequired != NULL)
    {
        *aRequired = lSize;
    }
    if (aDetail == NULL || aDetailSize < lSize)
    {
        errno = 122; /* ERROR_INSUFFICIENT_BUFFER */
        return 0;
    }
    strcpy((char *)aDetail + 4, lPath);
    return 1;
}

BOOL SetupDiEnumDeviceInfo(void *aSet, int aIndex, void *aDeviceInfo)
{
    if (aIndex != 0 || !wand_attached())
    {
        errno = 259;
        return 0;
    }
    return 1;
}

BOOL SetupDiGetDeviceInstanceId(void *aSet, void *aDeviceInfo, char *aId, int aIdSize, int *aRequired)
{
    struct wand_state lState;
    char lId[128];

    read_state(&lState);
    snprintf(lId, sizeof(lId), "USB\\VID_DEAD&PID_0110\\%s", lState.serial);
    if (aRequired != NULL)
    {
        *aRequired = (int)strlen(lId) + 1;
    }
    if (aId == NULL || aIdSize <= (int)strlen(lId))
    {
        errno = 122;
        return 0;
    }
    strcpy(aId, lId);
    return 1;
}

/* ---- kernel32.dll ---- */

intptr_t CreateFile(const char *aPath, uint32_t aAccess, uint32_t aShare, void *aSecurity, uint32_t aDisposition, uint32_t aFlags, void *aTemplate)
{
    if (!wand_attached() || strstr(aPath, "vid_dead&pid_0110") == NULL)
    {
        errno = 2; /* ERROR_FILE_NOT_FOUND */
        return -1;
    }
    return DEVICE_HANDLE;
}

BOOL CloseHandle(intptr_t aHandle)
{
    return 1;
}

/* ---- winusb.dll ---- */

BOOL WinUsb_Initialize(intptr_t aDeviceHandle, void **aInterfaceHandle)
{
    if (aDeviceHandle != DEVICE_HANDLE || !wand_attached())
    {
        return 0;
    }
    *aInterfaceHandle = WINUSB_HANDLE;
    return 1;
}

BOOL WinUsb_Free(void *aInterfaceHandle)
{
    return 1;
}

BOOL WinUsb_QueryInterfaceSettings(void *aInterfaceHandle, unsigned char aAlternate, unsigned char *aDescriptor)
{
    static const unsigned char lDescriptor[9] = { 9, 4, 0, 0, 2, 0xFF, 0, 0, 0 };
    memcpy(aDescriptor, lDescriptor, sizeof(lDescriptor));
    return aInterfaceHandle == WINUSB_HANDLE;
}

/* WINUSB_PIPE_INFORMATION: int PipeType, byte PipeId, ushort MaximumPacketSize, byte Interval. */
struct pipe_information
{
    int type;
    unsigned char id;
    unsigned short max_packet;
    unsigned char interval;
};

BOOL WinUsb_QueryPipe(void *aInterfaceHandle, unsigned char aAlternate, unsigned char aIndex, struct pipe_information *aPipe)
{
    if (aInterfaceHandle != WINUSB_HANDLE || aIndex > 1)
    {
        return 0;
    }
    aPipe->type = 2; /* bulk */
    aPipe->id = aIndex == 0 ? 0x81 : 0x01;
    aPipe->max_packet = 64;
    aPipe->interval = 0;
    return 1;
}

BOOL WinUsb_SetPipePolicy(void *aInterfaceHandle, unsigned char aPipe, uint32_t aPolicy, uint32_t aLength, void *aValue)
{
    return aInterfaceHandle == WINUSB_HANDLE;
}

BOOL WinUsb_WritePipe(void *aInterfaceHandle, unsigned char aPipe, const unsigned char *aBuffer, uint32_t aLength, uint32_t *aWritten, void *aOverlapped)
{
    *aWritten = 0;
    if (aInterfaceHandle != WINUSB_HANDLE || aLength == 0 || !wand_attached())
    {
        return 0;
    }
    execute(aBuffer, aLength);
    *aWritten = aLength;
    return 1;
}

BOOL WinUsb_ReadPipe(void *aInterfaceHandle, unsigned char aPipe, unsigned char *aBuffer, uint32_t aLength, uint32_t *aRead, void *aOverlapped)
{
    uint32_t lCount = reply_length - reply_read;
    if (lCount > aLength)
    {
        lCount = aLength;
    }
    *aRead = 0;
    if (aInterfaceHandle != WINUSB_HANDLE || lCount == 0)
    {
        return 0;
    }
    memcpy(aBuffer, reply + reply_read, lCount);
    reply_read += lCount;
    *aRead = lCount;
    return 1;
}
