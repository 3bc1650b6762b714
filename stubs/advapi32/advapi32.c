/*
 * Stand-in for the three Windows registry calls QuaveZa imports from advapi32 to list the serial
 * ports: RegOpenKeyA, RegEnumValueA and RegCloseKey, as GetComList declares them. Built as
 * libadvapi32.so beside QuaveZa.exe, where Mono looks for "advapi32". It reads
 * HKEY_LOCAL_MACHINE from Mono's own registry store, the one Microsoft.Win32.Registry writes:
 * each key is a folder (named in lower case) with its values in values.xml.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define HKEY_LOCAL_MACHINE 0x80000002u
#define MACHINE_STORE "/etc/mono/registry/LocalMachine"
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define MAX_KEYS 64

/* The folder of each open key; the handle is its index. */
static char *keys[MAX_KEYS];

int RegOpenKeyA(unsigned int hKey, const char *lpSubKey, int *phkResult)
{
    struct stat st;
    char *path, *c;
    int h;
    if (hKey != HKEY_LOCAL_MACHINE)
        return ERROR_INVALID_HANDLE;
    path = malloc(strlen(MACHINE_STORE) + strlen(lpSubKey) + 2);
    sprintf(path, "%s/%s", MACHINE_STORE, lpSubKey);
    for (c = path + strlen(MACHINE_STORE); *c; c++)
        *c = *c == '\\' ? '/' : (char)tolower((unsigned char)*c);
    for (h = 1; h < MAX_KEYS && keys[h]; h++)
        ;
    if (h == MAX_KEYS || stat(path, &st) != 0 || !S_ISDIR(st.st_mode)) {
        free(path);
        return ERROR_FILE_NOT_FOUND;
    }
    keys[h] = path;
    *phkResult = h;
    return 0;
}

static char *read_values(const char *key)
{
    char *path = malloc(strlen(key) + sizeof "/values.xml"), *buf = NULL;
    FILE *f;
    long n;
    sprintf(path, "%s/values.xml", key);
    f = fopen(path, "rb");
    free(path);
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(n + 1);
    n = (long)fread(buf, 1, n, f);
    buf[n] = 0;
    fclose(f);
    return buf;
}

/* Copies n characters and a NUL into a buffer of *size characters. */
static int copy_out(char *dest, int *size, const char *src, size_t n)
{
    if (n + 1 > (size_t)*size)
        return ERROR_MORE_DATA;
    memcpy(dest, src, n);
    dest[n] = 0;
    return 0;
}

/* The value at dwIndex: its name, and its data as written between the tags, with its NUL. */
int RegEnumValueA(int hKey, int dwIndex, char *lpValueName, int *lpcbValueName, int lpReserved,
                  int lpType, char *lpData, int *lpcbData)
{
    char *xml, *name, *name_end, *data, *data_end;
    int i, result;
    (void)lpReserved;
    (void)lpType;
    if (hKey <= 0 || hKey >= MAX_KEYS || !keys[hKey])
        return ERROR_INVALID_HANDLE;
    xml = read_values(keys[hKey]);
    name = xml;
    for (i = 0; name && i <= dwIndex; i++) {
        name = strstr(name, "<value name=\"");
        if (name)
            name += strlen("<value name=\"");
    }
    if (!name) {
        free(xml);
        return ERROR_NO_MORE_ITEMS;
    }
    name_end = strchr(name, '"');
    data = strchr(name_end, '>') + 1;
    data_end = strchr(data, '<');
    result = copy_out(lpValueName, lpcbValueName, name, name_end - name);
    if (result == 0)
        result = copy_out(lpData, lpcbData, data, data_end - data);
    if (result == 0) {
        *lpcbValueName = (int)(name_end - name);
        *lpcbData = (int)(data_end - data) + 1;
    }
    free(xml);
    return result;
}

int RegCloseKey(int hKey)
{
    if (hKey <= 0 || hKey >= MAX_KEYS || !keys[hKey])
        return ERROR_INVALID_HANDLE;
    free(keys[hKey]);
    keys[hKey] = NULL;
    return 0;
}
