/*
 * libcalstubs: small working stand-ins for the native libraries that the module calls and that no
 * package serves on Linux. Calibration.dll.config maps each library name to this file.
 *
 *  - Windows (KERNEL32.dll, and _cexit from the C runtime): critical sections, pointer encoding,
 *    FreeLibrary, FindClose and _cexit, on POSIX calls.
 *  - The calibration driver and the IVI engine: a stand-in for the driver and its instrument. No
 *    device is opened; a session is a number handed out for any non-empty resource name.
 *  - nierr: the error status { code, capacity, json }.
 *  - jsonz: adding members to JSON object text in place.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <pthread.h>
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

/* ---- Windows ---------------------------------------------------------------------------------- */

typedef struct
{
    void *DebugInfo;
    int LockCount;
    int RecursionCount;
    void *OwningThread;
    void *LockSemaphore; /* the pthread mutex behind the section */
    unsigned long SpinCount;
} CRITICAL_SECTION;

void InitializeCriticalSection(CRITICAL_SECTION *cs)
{
    memset(cs, 0, sizeof *cs);
    cs->LockCount = -1;
    cs->LockSemaphore = malloc(sizeof(pthread_mutex_t));
    pthread_mutex_init(cs->LockSemaphore, NULL);
}

/* Recursive: the owning thread enters again by counting; any other thread waits for the mutex. */
void EnterCriticalSection(CRITICAL_SECTION *cs)
{
    void *self = (void *)(intptr_t)gettid();
    if (__atomic_load_n(&cs->OwningThread, __ATOMIC_ACQUIRE) != self)
    {
        pthread_mutex_lock(cs->LockSemaphore);
        __atomic_store_n(&cs->OwningThread, self, __ATOMIC_RELEASE);
    }
    cs->RecursionCount++;
    cs->LockCount++;
}

void LeaveCriticalSection(CRITICAL_SECTION *cs)
{
    cs->LockCount--;
    if (--cs->RecursionCount == 0)
    {
        __atomic_store_n(&cs->OwningThread, NULL, __ATOMIC_RELEASE);
        pthread_mutex_unlock(cs->LockSemaphore);
    }
}

void DeleteCriticalSection(CRITICAL_SECTION *cs)
{
    pthread_mutex_destroy(cs->LockSemaphore);
    free(cs->LockSemaphore);
    memset(cs, 0, sizeof *cs);
}

static uintptr_t pointer_cookie(void)
{
    static uintptr_t cookie;
    if (cookie == 0)
    {
        cookie = ((uintptr_t)time(NULL) * 2654435761u) ^ ((uintptr_t)getpid() << 16) ^ (uintptr_t)&cookie;
        cookie |= 1;
    }
    return cookie;
}

void *EncodePointer(void *ptr)
{
    return (void *)((uintptr_t)ptr ^ pointer_cookie());
}

void *DecodePointer(void *ptr)
{
    return (void *)((uintptr_t)ptr ^ pointer_cookie());
}

int FreeLibrary(void *module)
{
    return dlclose(module) == 0;
}

/* A find handle is a directory stream here. */
int FindClose(void *handle)
{
    return handle != NULL && closedir(handle) == 0;
}

void _cexit(void)
{
    fflush(NULL);
}

/* ---- Calibration driver and IVI engine -------------------------------------------------------- */

#define VI_ERROR_RSRC_NFOUND ((int)0xBFFF0011)

static unsigned int last_session;
static unsigned int error_session; /* the session that holds the last error */
static int error_code;

int niVNACalibration_InitWithOptions(const char *resourceName, unsigned short idQuery, unsigned short resetDevice,
                                     const char *optionString, unsigned int *newVi)
{
    if (resourceName == NULL || resourceName[0] == '\0')
    {
        /* No session was opened, so the error is kept for session 0. */
        *newVi = 0;
        error_session = 0;
        error_code = VI_ERROR_RSRC_NFOUND;
        return error_code;
    }
    *newVi = __atomic_add_fetch(&last_session, 1, __ATOMIC_SEQ_CST);
    return 0;
}

/* Writes the session's last error code and its text; returns the size the text needs when
   bufferSize is too small for it, else 0. */
int niVNACalibration_GetError(unsigned int vi, int *code, int bufferSize, char *description)
{
    int current = vi == error_session ? error_code : 0;
    const char *meaning = current == 0 ? "no error"
                          : current == VI_ERROR_RSRC_NFOUND ? "the resource was not found"
                                                            : "unknown error";
    if (code != NULL)
    {
        *code = current;
    }
    int needed = snprintf(description, bufferSize > 0 ? (size_t)bufferSize : 0, "Error %d (0x%08X): %s", current,
                          (unsigned int)current, meaning) + 1;
    return needed > bufferSize ? needed : 0;
}

int Ivi_ClearErrorInfo(unsigned int vi)
{
    if (vi == error_session)
    {
        error_code = 0;
    }
    return 0;
}

/* ---- nierr ------------------------------------------------------------------------------------ */

typedef struct
{
    int code;
    unsigned int capacity;
    char *json;
} nierr_Status;

/* An earlier failure is kept: the code is set unless the status already holds a negative one. */
bool nierr_Status_setCode(nierr_Status *status, int code)
{
    if (status->code < 0)
    {
        return false;
    }
    status->code = code;
    return true;
}

/* Replaces the JSON text with a copy of json; with NULL, frees it. */
char *nierr_Status_jsonSet(nierr_Status *status, const char *json)
{
    free(status->json);
    status->json = NULL;
    status->capacity = 0;
    if (json != NULL)
    {
        status->json = strdup(json);
        status->capacity = status->json != NULL ? (unsigned int)strlen(json) + 1 : 0;
    }
    return status->json;
}

/* Grows the JSON buffer to hold at least capacity bytes, keeping its text. */
char *nierr_Status_jsonReserve(nierr_Status *status, unsigned int capacity)
{
    if (capacity > status->capacity)
    {
        char *json = realloc(status->json, capacity);
        if (json == NULL)
        {
            return NULL;
        }
        if (status->json == NULL)
        {
            json[0] = '\0';
        }
        status->json = json;
        status->capacity = capacity;
    }
    return status->json;
}

/* ---- jsonz ------------------------------------------------------------------------------------ */

/* Writes s as a JSON string to out (when out is not NULL); returns its length. */
static size_t json_quote(char *out, const char *s)
{
    size_t n = 0;
#define PUT(c) (out != NULL ? (void)(out[n] = (c)) : (void)0, n++)
    PUT('"');
    for (; *s != '\0'; s++)
    {
        unsigned char c = (unsigned char)*s;
        const char *escape = c == '"' ? "\\\"" : c == '\\' ? "\\\\" : c == '\n' ? "\\n" : c == '\r' ? "\\r" : c == '\t' ? "\\t" : NULL;
        if (escape != NULL)
        {
            PUT(escape[0]);
            PUT(escape[1]);
        }
        else if (c < 0x20)
        {
            char hex[7];
            snprintf(hex, sizeof hex, "\\u%04x", c);
            for (int i = 0; i < 6; i++)
            {
                PUT(hex[i]);
            }
        }
        else
        {
            PUT((char)c);
        }
    }
    PUT('"');
#undef PUT
    return n;
}

/* Inserts "key":value before the closing brace at ins, with a comma when the object already has a
   member; value is JSON text, or a string to quote. Returns the point after the insertion. */
static char *json_add(char *ins, const char *key, const char *value, bool quoteValue)
{
    const char *before = ins - 1;
    while (*before == ' ' || *before == '\n' || *before == '\r' || *before == '\t')
    {
        before--;
    }
    size_t comma = *before != '{';
    size_t length = comma + json_quote(NULL, key) + 1 + (quoteValue ? json_quote(NULL, value) : strlen(value));
    memmove(ins + length, ins, strlen(ins) + 1);
    char *p = ins;
    if (comma)
    {
        *p++ = ',';
    }
    p += json_quote(p, key);
    *p++ = ':';
    if (quoteValue)
    {
        json_quote(p, value);
    }
    else
    {
        memcpy(p, value, strlen(value));
    }
    return ins + length;
}

char *jsonz_addString(char *ins, const char *key, const char *value)
{
    return json_add(ins, key, value, true);
}

char *jsonz_addInt32(char *ins, const char *key, int value)
{
    char text[12];
    snprintf(text, sizeof text, "%d", value);
    return json_add(ins, key, text, false);
}

char *jsonz_addUInt32(char *ins, const char *key, unsigned int value)
{
    char text[11];
    snprintf(text, sizeof text, "%u", value);
    return json_add(ins, key, text, false);
}
