/*
 * Stand-in for the parts of Windows' user32.dll that the product calls, which these machines
 * lack: GetDisplayConfigBufferSizes and QueryDisplayConfig (one active path and one source mode per
 * Xinerama head of the X display: source id = head index + 1, with the head's position and size)
 * and EnumDisplayDevicesA (adapter \\.\DISPLAY<n> per head with one monitor on each, whose DeviceID
 * ends in the same two parts as the Driver value that stubs/eldelin writes for that head).
 * The structs are laid out as PelbeLix's Win32ApiHelper and DisplayDevInformation declare them.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/extensions/Xinerama.h>

#define ERROR_SUCCESS 0
#define DISPLAYCONFIG_MODE_INFO_TYPE_SOURCE 1
#define DISPLAYCONFIG_PIXELFORMAT_32BPP 4
#define DISPLAY_DEVICE_ACTIVE 0x1
#define DISPLAY_DEVICE_ATTACHED_TO_DESKTOP 0x1
#define DISPLAY_DEVICE_PRIMARY_DEVICE 0x4
#define MONITOR_CLASS "{4d36e96e-e325-11ce-bfc1-08002be10318}"

typedef struct { uint32_t LowPart; int32_t HighPart; } LUID;

typedef struct {
    LUID adapterId; uint32_t id; uint32_t modeInfoIdx; uint32_t statusFlags;
} DISPLAYCONFIG_PATH_SOURCE_INFO;

typedef struct {
    LUID adapterId; uint32_t id; uint32_t modeInfoIdx;
    uint32_t outputTechnology; uint32_t rotation; uint32_t scaling;
    uint32_t refreshNumerator; uint32_t refreshDenominator; uint32_t scanLineOrdering;
    int32_t targetAvailable; uint32_t statusFlags;
} DISPLAYCONFIG_PATH_TARGET_INFO;

typedef struct {
    DISPLAYCONFIG_PATH_SOURCE_INFO sourceInfo;
    DISPLAYCONFIG_PATH_TARGET_INFO targetInfo;
    uint32_t flags;
} DISPLAYCONFIG_PATH_INFO;

typedef struct {
    uint32_t width; uint32_t height; uint32_t pixelFormat; int32_t x; int32_t y;
} DISPLAYCONFIG_SOURCE_MODE;

typedef struct {
    uint32_t infoType; uint32_t id; LUID adapterId;
    union { uint64_t targetVideoSignalInfo[6]; DISPLAYCONFIG_SOURCE_MODE sourceMode; } modeInfo;
} DISPLAYCONFIG_MODE_INFO;

typedef struct {
    uint32_t cb; char DeviceName[32]; char DeviceString[128]; uint32_t StateFlags;
    char DeviceID[128]; char DeviceKey[128];
} DISPLAY_DEVICEA;

/* The one connection of the process to the X display named by DISPLAY, opened on the first call
 * (again while the server is slow to accept one) and kept open; the lock lets threads share it. */
static Display *display;
static pthread_mutex_t display_lock = PTHREAD_MUTEX_INITIALIZER;

/* Reads the heads of the X display; returns their count, at most max. */
static int read_heads(XineramaScreenInfo *heads, int max)
{
    int count = 0, tries;
    pthread_mutex_lock(&display_lock);
    for (tries = 0; display == NULL && tries < 100; tries++) {
        display = XOpenDisplay(NULL);
        if (display == NULL)
            usleep(20000);
    }
    if (display == NULL) {
        pthread_mutex_unlock(&display_lock);
        return 0;
    }
    if (XineramaIsActive(display)) {
        XineramaScreenInfo *info = XineramaQueryScreens(display, &count);
        if (count > max)
            count = max;
        memcpy(heads, info, sizeof(XineramaScreenInfo) * count);
        XFree(info);
    } else {
        Screen *screen = DefaultScreenOfDisplay(display);
        heads[0].screen_number = 0;
        heads[0].x_org = 0;
        heads[0].y_org = 0;
        heads[0].width = WidthOfScreen(screen);
        heads[0].height = HeightOfScreen(screen);
        count = 1;
    }
    pthread_mutex_unlock(&display_lock);
    return count;
}

int GetDisplayConfigBufferSizes(uint32_t flags, uint32_t *numPathArrayElements, uint32_t *numModeInfoArrayElements)
{
    XineramaScreenInfo heads[16];
    int count = read_heads(heads, 16);
    *numPathArrayElements = count;
    *numModeInfoArrayElements = count;
    return ERROR_SUCCESS;
}

int QueryDisplayConfig(uint32_t flags, uint32_t *numPathArrayElements, DISPLAYCONFIG_PATH_INFO *pathInfoArray,
                       uint32_t *numModeInfoArrayElements, DISPLAYCONFIG_MODE_INFO *modeInfoArray, void *currentTopologyId)
{
    XineramaScreenInfo heads[16];
    int count = read_heads(heads, 16);
    int i;
    if ((uint32_t)count > *numPathArrayElements)
        count = *numPathArrayElements;
    if ((uint32_t)count > *numModeInfoArrayElements)
        count = *numModeInfoArrayElements;
    for (i = 0; i < count; i++) {
        DISPLAYCONFIG_PATH_INFO *path = &pathInfoArray[i];
        DISPLAYCONFIG_MODE_INFO *mode = &modeInfoArray[i];
        memset(path, 0, sizeof(*path));
        memset(mode, 0, sizeof(*mode));
        path->sourceInfo.id = i + 1;
        path->sourceInfo.modeInfoIdx = i;
        path->targetInfo.id = i + 1;
        path->targetInfo.modeInfoIdx = 0xffffffff;
        path->targetInfo.targetAvailable = 1;
        path->flags = 1;
        mode->infoType = DISPLAYCONFIG_MODE_INFO_TYPE_SOURCE;
        mode->id = i + 1;
        mode->modeInfo.sourceMode.width = heads[i].width;
        mode->modeInfo.sourceMode.height = heads[i].height;
        mode->modeInfo.sourceMode.pixelFormat = DISPLAYCONFIG_PIXELFORMAT_32BPP;
        mode->modeInfo.sourceMode.x = heads[i].x_org;
        mode->modeInfo.sourceMode.y = heads[i].y_org;
    }
    *numPathArrayElements = count;
    *numModeInfoArrayElements = count;
    return ERROR_SUCCESS;
}

/* With no device: adapter iDevNum. With an adapter's name: its one monitor, iDevNum 0. */
int EnumDisplayDevicesA(const char *lpDevice, uint32_t iDevNum, DISPLAY_DEVICEA *lpDisplayDevice, uint32_t dwFlags)
{
    XineramaScreenInfo heads[16];
    int count = read_heads(heads, 16);
    int head;
    memset(lpDisplayDevice->DeviceName, 0, sizeof(DISPLAY_DEVICEA) - sizeof(uint32_t));
    if (lpDevice == NULL) {
        if (iDevNum >= (uint32_t)count)
            return 0;
        snprintf(lpDisplayDevice->DeviceName, 32, "\\\\.\\DISPLAY%u", iDevNum + 1);
        snprintf(lpDisplayDevice->DeviceString, 128, "X display head %u", iDevNum);
        lpDisplayDevice->StateFlags = DISPLAY_DEVICE_ATTACHED_TO_DESKTOP | (iDevNum == 0 ? DISPLAY_DEVICE_PRIMARY_DEVICE : 0);
        snprintf(lpDisplayDevice->DeviceID, 128, "XVFB\\HEAD_%04u", iDevNum);
        return 1;
    }
    if (sscanf(lpDevice, "\\\\.\\DISPLAY%d", &head) != 1 || head < 1 || head > count || iDevNum != 0)
        return 0;
    snprintf(lpDisplayDevice->DeviceName, 32, "\\\\.\\DISPLAY%d\\Monitor0", head);
    snprintf(lpDisplayDevice->DeviceString, 128, "Generic PnP Monitor");
    lpDisplayDevice->StateFlags = DISPLAY_DEVICE_ACTIVE;
    snprintf(lpDisplayDevice->DeviceID, 128, "MONITOR\\XVF0000\\" MONITOR_CLASS "\\%04d", head - 1);
    return 1;
}
