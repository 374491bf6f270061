/*
 * Cr_Core stand-in: NOT the camera's remote-control SDK.
 *
 * A small stand-in for a camera and its SDK's native library (Cr_Core.dll), so that the
 * program's camera jobs (camera settings, upload of a custom grid line) run without a camera.
 * It exports only the entry points those jobs reach, with the structure layouts that the
 * wrapper's Lib (002_CrSDKWrapperCs, Lib.cs) declares, and models one camera:
 *   - four custom grid line slots Custom1..Custom4 (0x11..0x14), each with its display name;
 *   - the six properties that SDKController fetches: the two media slot statuses, the firmware
 *     version, grid line display, grid line display in playback and grid line type;
 *   - grid line display / type changed by CWSetDeviceProperty, each change announced
 *     through OnPropertyChanged.
 * It answers through the callbacks that CWConnect hands it, from within the call:
 * OnConnected, OnDisconnected, OnWarning (display string list ready) and OnWarningExt
 * (result of an upload: param1 0 = done, 1 = the file could not be read).
 *
 * Linux:   cc -shared -fPIC -o Cr_Core.dll cr_core.c   (the test project does this)
 * Windows: cl /LD cr_core.c /Fe:Cr_Core.dll
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#ifdef _WIN32
#define CR_EXPORT __declspec(dllexport)
#define CR_API __stdcall
#else
#define CR_EXPORT __attribute__((visibility("default")))
#define CR_API
#endif

/* CrErrorCode values */
#define CR_OK 0
#define CR_ERR_NOT_SUPPORTED 0x8003
#define CR_ERR_INVALID_PARAMETER 0x8006
#define CR_ERR_DISCONNECTED 0x8207
#define CR_ERR_INIT 0x8500
#define CR_WARN_DISPLAY_STRING_LIST_SUCCESS 0x2002B
#define CR_WARNEXT_UPLOAD_CUSTOM_GRID_LINE_FILE 0x60010

#define CR_DATA_TYPE_UINT8 1
#define CR_DATA_TYPE_STR 0xFFFF
#define CR_DISPLAY_STRING_CUSTOM_GRID_FILE_NAME 0x1B
#define CUSTOM1 0x11
#define SLOT_COUNT 4

typedef void (*OnConnected)(uint32_t version);
typedef void (*OnDisconnected)(uint32_t error);
typedef void (*OnPropertyChanged)(void);
typedef void (*OnWarning)(uint32_t warning);
typedef void (*OnWarningExt)(uint32_t warning, int32_t p1, int32_t p2, int32_t p3);
typedef void (*Unused)(void);

/* Lib.CWCameraObjectInfo */
typedef struct {
	uint32_t nNameSize, nModelSize, nIdSize, nIdType, nConnectionStatus, nSSHsupport;
	int16_t usbPid;
	uint16_t szName[256], szModel[256], szConnectionTypeName[256], szAdaptorName[256], szGuid[256], szPairingNecessity[256];
	uint8_t byArrId[640];
} CWCameraObjectInfo;

/* Lib.CWDeviceProperty */
typedef struct {
	uint32_t code;
	uint32_t valueType;
	uint64_t currentValue;
	int32_t enableFlag;
	uint32_t valuesSize;
	uint64_t values[128];
	uint16_t currentStr[256];
} CWDeviceProperty;

/* Lib.CWDisplayStringListInfo */
typedef struct {
	uint32_t dataType;
	uint32_t listType;
	uint64_t value;
	uint32_t displayStringSize;
	uint8_t displayString[256];
} CWDisplayStringListInfo;

/* the stand-in camera */
typedef struct {
	uint32_t code;
	uint32_t valueType;
	int writable;
	uint64_t current;
	uint32_t valuesSize;
	uint64_t values[8];
	const char *str;
} Property;

static Property properties[] = {
	{ 1800, CR_DATA_TYPE_UINT8, 0, 0, 2, { 0, 1 } },                         /* media slot 1: available */
	{ 1805, CR_DATA_TYPE_UINT8, 0, 1, 2, { 0, 1 } },                         /* media slot 2: not inserted */
	{ 2009, CR_DATA_TYPE_STR, 0, 0, 0, { 0 }, "1.00" },                      /* firmware version */
	{ 594, CR_DATA_TYPE_UINT8, 1, 1, 2, { 1, 2 } },                          /* grid line display: off */
	{ 781, CR_DATA_TYPE_UINT8, 1, 1, 2, { 1, 2 } },                          /* ... in playback: off */
	{ 782, CR_DATA_TYPE_UINT8, 1, 1, 7, { 1, 2, 3, 0x11, 0x12, 0x13, 0x14 } }, /* grid line type */
};
#define PROPERTY_COUNT (sizeof(properties) / sizeof(properties[0]))

static struct {
	char name[256];
	unsigned char *data;
	long size;
} slots[SLOT_COUNT];

static int initialized;
static int connected;
static OnConnected onConnected;
static OnDisconnected onDisconnected;
static OnPropertyChanged onPropertyChanged;
static OnWarning onWarning;
static OnWarningExt onWarningExt;
static int device;

static Property *findProperty(uint32_t code)
{
	for (size_t i = 0; i < PROPERTY_COUNT; ++i) {
		if (properties[i].code == code) {
			return &properties[i];
		}
	}
	return NULL;
}

static void asciiToUtf16(uint16_t *dst, const char *src)
{
	while ((*dst++ = (uint8_t)*src++) != 0) {
	}
}

/* UTF-16 to UTF-8 (BMP only), at most size-1 bytes */
static void utf16ToUtf8(char *dst, size_t size, const uint16_t *src)
{
	size_t n = 0;
	for (; *src; ++src) {
		uint16_t c = *src;
		int len = c < 0x80 ? 1 : c < 0x800 ? 2 : 3;
		if (n + len >= size) {
			break;
		}
		if (len == 1) {
			dst[n++] = (char)c;
		} else if (len == 2) {
			dst[n++] = (char)(0xC0 | (c >> 6));
			dst[n++] = (char)(0x80 | (c & 0x3F));
		} else {
			dst[n++] = (char)(0xE0 | (c >> 12));
			dst[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
			dst[n++] = (char)(0x80 | (c & 0x3F));
		}
	}
	dst[n] = 0;
}

CR_EXPORT int CR_API Init(uint32_t logType)
{
	(void)logType;
	initialized = 1;
	return CR_OK;
}

CR_EXPORT int CR_API Release(void)
{
	initialized = 0;
	return CR_OK;
}

CR_EXPORT int CR_API CWEnumCameraObjects(uint32_t *numOfCameras)
{
	*numOfCameras = initialized ? 1 : 0;
	return initialized ? CR_OK : CR_ERR_INIT;
}

CR_EXPORT int CR_API CWGetCameraObjectInfo(uint32_t index, CWCameraObjectInfo *info)
{
	static const char serial[] = "STANDIN00001";
	if (!initialized || index != 0) {
		return CR_ERR_INVALID_PARAMETER;
	}
	memset(info, 0, sizeof(*info));
	asciiToUtf16(info->szName, "Stand-in camera");
	asciiToUtf16(info->szModel, "STAND-IN");
	asciiToUtf16(info->szConnectionTypeName, "USB");
	info->nNameSize = (uint32_t)strlen("Stand-in camera") + 1;
	info->nModelSize = (uint32_t)strlen("STAND-IN") + 1;
	info->nIdSize = (uint32_t)strlen(serial);
	memcpy(info->byArrId, serial, strlen(serial));
	return CR_OK;
}

CR_EXPORT int CR_API CWReleaseCameraObjects(void)
{
	return CR_OK;
}

CR_EXPORT int CR_API CWConnect(uint32_t nameSize, uint32_t modelSize, uint32_t idSize, uint32_t idType,
	uint32_t connectionStatus, uint32_t sshSupport, int16_t usbPid, const uint16_t *name, const uint16_t *model,
	const uint16_t *connectionTypeName, const uint16_t *adaptorName, const uint16_t *guid,
	const uint16_t *pairingNecessity, const uint8_t *id, uint32_t openMode, uint32_t reconnecting,
	const char *userId, const char *userPassword, const char *fingerprint, uint32_t fingerprintSize,
	OnConnected cb1, OnDisconnected cb2, OnPropertyChanged cb3, Unused cb4, Unused cb5, Unused cb6,
	Unused cb7, Unused cb8, OnWarning cb9, Unused cb10, OnWarningExt cb11, Unused cb12, Unused cb13,
	Unused cb14, Unused cb15, Unused cb16, Unused cb17, Unused cb18, Unused cb19, void **deviceHandle)
{
	*deviceHandle = NULL;
	if (!initialized) {
		return CR_ERR_INIT;
	}
	if (idSize != 12 || memcmp(id, "STANDIN00001", 12) != 0) {
		return CR_ERR_INVALID_PARAMETER;
	}
	onConnected = cb1;
	onDisconnected = cb2;
	onPropertyChanged = cb3;
	onWarning = cb9;
	onWarningExt = cb11;
	connected = 1;
	*deviceHandle = &device;
	onConnected(0);
	return CR_OK;
}

CR_EXPORT int CR_API Disconnect(void *deviceHandle)
{
	if (deviceHandle != &device || !connected) {
		return CR_ERR_DISCONNECTED;
	}
	connected = 0;
	onDisconnected(0);
	return CR_OK;
}

CR_EXPORT int CR_API ReleaseDevice(void *deviceHandle)
{
	if (deviceHandle != &device) {
		return CR_ERR_INVALID_PARAMETER;
	}
	onConnected = NULL;
	onDisconnected = NULL;
	onPropertyChanged = NULL;
	onWarning = NULL;
	onWarningExt = NULL;
	return CR_OK;
}

CR_EXPORT int CR_API CWGetSelectDeviceProperty(void *deviceHandle, uint32_t num, const uint32_t *codes,
	CWDeviceProperty **props, int32_t *numOfProperties)
{
	*numOfProperties = 0;
	if (deviceHandle != &device || !connected) {
		return CR_ERR_DISCONNECTED;
	}
	for (uint32_t i = 0; i < num; ++i) {
		Property *p = findProperty(codes[i]);
		if (p == NULL) {
			continue;
		}
		CWDeviceProperty *out = props[(*numOfProperties)++];
		memset(out, 0, sizeof(*out));
		out->code = p->code;
		out->valueType = p->valueType;
		out->enableFlag = 1;
		out->currentValue = p->current;
		out->valuesSize = p->valuesSize;
		memcpy(out->values, p->values, p->valuesSize * sizeof(uint64_t));
		if (p->str != NULL) {
			out->currentStr[0] = (uint16_t)(strlen(p->str) + 1);
			asciiToUtf16(out->currentStr + 1, p->str);
		}
	}
	return CR_OK;
}

CR_EXPORT int CR_API CWSetDeviceProperty(void *deviceHandle, const CWDeviceProperty *prop)
{
	if (deviceHandle != &device || !connected) {
		return CR_ERR_DISCONNECTED;
	}
	Property *p = findProperty(prop->code);
	if (p == NULL || !p->writable) {
		return CR_ERR_NOT_SUPPORTED;
	}
	for (uint32_t i = 0; i < p->valuesSize; ++i) {
		if (p->values[i] == prop->currentValue) {
			if (p->current != prop->currentValue) {
				p->current = prop->currentValue;
				onPropertyChanged();
			}
			return CR_OK;
		}
	}
	return CR_ERR_INVALID_PARAMETER;
}

CR_EXPORT int CR_API RequestDisplayStringList(void *deviceHandle, uint32_t type)
{
	(void)type;
	if (deviceHandle != &device || !connected) {
		return CR_ERR_DISCONNECTED;
	}
	onWarning(CR_WARN_DISPLAY_STRING_LIST_SUCCESS);
	return CR_OK;
}

CR_EXPORT int CR_API CWGetDisplayStringListCount(void *deviceHandle, uint32_t type, uint32_t *numOfList)
{
	*numOfList = 0;
	if (deviceHandle != &device || !connected) {
		return CR_ERR_DISCONNECTED;
	}
	if (type != CR_DISPLAY_STRING_CUSTOM_GRID_FILE_NAME) {
		return CR_ERR_INVALID_PARAMETER;
	}
	*numOfList = SLOT_COUNT;
	return CR_OK;
}

CR_EXPORT int CR_API CWGetDisplayStringListInfo(void *deviceHandle, uint32_t index, CWDisplayStringListInfo *info)
{
	if (deviceHandle != &device || !connected) {
		return CR_ERR_DISCONNECTED;
	}
	if (index >= SLOT_COUNT) {
		return CR_ERR_INVALID_PARAMETER;
	}
	memset(info, 0, sizeof(*info));
	info->dataType = CR_DATA_TYPE_UINT8;
	info->listType = CR_DISPLAY_STRING_CUSTOM_GRID_FILE_NAME;
	info->value = CUSTOM1 + index;
	info->displayStringSize = (uint32_t)strlen(slots[index].name) + 1;
	memcpy(info->displayString, slots[index].name, info->displayStringSize);
	return CR_OK;
}

CR_EXPORT int CR_API CWReleaseDisplayStringList(void *deviceHandle)
{
	return deviceHandle == &device ? CR_OK : CR_ERR_INVALID_PARAMETER;
}

/* Keeps the file as the slot's grid line; its name (no folder, no extension) becomes the slot's name. */
CR_EXPORT int CR_API UploadCustomGridLineFile(void *deviceHandle, uint8_t gridLineType, const uint16_t *fileName,
	const uint16_t *displayName)
{
	if (deviceHandle != &device || !connected) {
		return CR_ERR_DISCONNECTED;
	}
	if (gridLineType < CUSTOM1 || gridLineType >= CUSTOM1 + SLOT_COUNT || fileName == NULL) {
		return CR_ERR_INVALID_PARAMETER;
	}

	char path[1024];
	utf16ToUtf8(path, sizeof(path), fileName);
#ifdef _WIN32
	FILE *file = _wfopen((const wchar_t *)fileName, L"rb");
#else
	FILE *file = fopen(path, "rb");
#endif
	unsigned char *data = NULL;
	long size = -1;
	if (file != NULL) {
		if (fseek(file, 0, SEEK_END) == 0 && (size = ftell(file)) >= 0 && fseek(file, 0, SEEK_SET) == 0) {
			data = malloc(size > 0 ? (size_t)size : 1);
			if (data == NULL || fread(data, 1, (size_t)size, file) != (size_t)size) {
				free(data);
				data = NULL;
			}
		}
		fclose(file);
	}
	if (data == NULL) {
		onWarningExt(CR_WARNEXT_UPLOAD_CUSTOM_GRID_LINE_FILE, 1, 0, 0);
		return CR_OK;
	}

	int slot = gridLineType - CUSTOM1;
	free(slots[slot].data);
	slots[slot].data = data;
	slots[slot].size = size;
	if (displayName != NULL) {
		utf16ToUtf8(slots[slot].name, sizeof(slots[slot].name), displayName);
	} else {
		const char *base = path;
		for (const char *c = path; *c; ++c) {
			if (*c == '/' || *c == '\\') {
				base = c + 1;
			}
		}
		snprintf(slots[slot].name, sizeof(slots[slot].name), "%s", base);
		char *dot = strrchr(slots[slot].name, '.');
		if (dot != NULL && dot != slots[slot].name) {
			*dot = 0;
		}
	}
	onWarningExt(CR_WARNEXT_UPLOAD_CUSTOM_GRID_LINE_FILE, 0, 0, 0);
	return CR_OK;
}
