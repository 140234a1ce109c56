/*
 * Stand-in for the Windows CE device's native libraries: coredll.dll, debugoutput.dll and
 * eep_utility.dll. The start command builds it into libcoredll.so, libdebugoutput.so and
 * libeep_utility.so, which Mono finds through LD_LIBRARY_PATH. Only the functions that
 * SplashForm.cs imports are here, with its signatures. Runs in the device folder (the working
 * directory): each call is appended to device.log there, registry values go to the file registry,
 * and the MAC address is read from the file eeprom.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

static int numPagesStore = 6000;
static int numPagesSys = 4000;
static const int bytesPerPage = 4096;

static void logLine(const char *format, ...)
{
    FILE *log = fopen("device.log", "a");
    va_list args;
    if (log == NULL) return;
    va_start(args, format);
    vfprintf(log, format, args);
    va_end(args);
    fputc('\n', log);
    fclose(log);
}

/* coredll.dll */

void SignalStarted(int sequenceNum)
{
    logLine("SignalStarted %d", sequenceNum);
}

int SetCursorPos(int x, int y)
{
    logLine("SetCursorPos %d %d", x, y);
    return 1;
}

int GetSystemMemoryDivision(int *store, int *sys, int *pageSize)
{
    *store = numPagesStore;
    *sys = numPagesSys;
    *pageSize = bytesPerPage;
    return 1;
}

int SetSystemMemoryDivision(int numPages)
{
    numPagesStore = numPagesStore + numPagesSys - numPages;
    numPagesSys = numPages;
    logLine("SetSystemMemoryDivision %d (store %d, system %d)", numPages, numPagesStore,
            numPagesSys);
    return 0;
}

/* Open keys: a handle is its index here plus one. */
enum { maxOpenKeys = 16 };
static char openKeys[maxOpenKeys][512];

int RegOpenKeyEx(uintptr_t root, const char *subKey, uint32_t options, uint32_t access,
                 uintptr_t *result)
{
    int i;
    for (i = 0; i < maxOpenKeys && openKeys[i][0] != '\0'; i++)
        ;
    if (i == maxOpenKeys) return 8; /* ERROR_NOT_ENOUGH_MEMORY */
    snprintf(openKeys[i], sizeof openKeys[i], "%s\\%s",
             root == 0x80000002 ? "HKLM" : "HKEY", subKey);
    *result = i + 1;
    return 0;
}

int RegSetValueEx(uintptr_t key, const char *name, uint32_t reserved, uint32_t type,
                  const unsigned char *data, uint32_t size)
{
    char line[2048];
    int used;
    uint32_t i;
    FILE *registry;
    if (key < 1 || key > maxOpenKeys || openKeys[key - 1][0] == '\0')
        return 6; /* ERROR_INVALID_HANDLE */
    used = snprintf(line, sizeof line, "%s\\%s type %u, %u bytes:", openKeys[key - 1], name,
                    type, size);
    for (i = 0; i < size && used < (int)sizeof line - 4; i++)
        used += snprintf(line + used, sizeof line - used, " %02x", data[i]);
    registry = fopen("registry", "a");
    if (registry == NULL) return 5; /* ERROR_ACCESS_DENIED */
    fprintf(registry, "%s\n", line);
    fclose(registry);
    logLine("RegSetValueEx %s", line);
    return 0;
}

int RegCloseKey(uintptr_t key)
{
    if (key < 1 || key > maxOpenKeys) return 6; /* ERROR_INVALID_HANDLE */
    openKeys[key - 1][0] = '\0';
    return 0;
}

/* debugoutput.dll */

void PostDebugMessage(const char *message)
{
    logLine("PostDebugMessage %s", message);
}

/* eep_utility.dll */

int GetMacAddress(unsigned char *macAddress)
{
    unsigned char bytes[7];
    size_t count;
    FILE *eeprom = fopen("eeprom", "rb");
    if (eeprom == NULL) return 0;
    count = fread(bytes, 1, sizeof bytes, eeprom);
    fclose(eeprom);
    if (count != 6) return 0;
    memcpy(macAddress, bytes, 6);
    return 1;
}
