/*
 * Stand-in for the two Windows profile calls QuaveZa imports from kernel32:
 * GetPrivateProfileString and WritePrivateProfileString. Built as libkernel32.so beside
 * QuaveZa.exe, where Mono looks for "kernel32". It reads and writes the INI file for real.
 * Backslashes in the path are read as slashes, as MONO_IOMAP=all does for the managed side.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n;
    char *buf;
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

/* Length of a line without its line end. */
static size_t line_len(const char *s)
{
    return strcspn(s, "\r\n");
}

static const char *next_line(const char *s)
{
    s += line_len(s);
    if (*s == '\r')
        s++;
    if (*s == '\n')
        s++;
    return s;
}

static const char *skip_space(const char *s)
{
    while (*s == ' ' || *s == '\t')
        s++;
    return s;
}

/* Whether line s is the header of section name. */
static int is_section(const char *s, const char *name)
{
    size_t n = strlen(name);
    s = skip_space(s);
    return *s == '[' && strncasecmp(s + 1, name, n) == 0 && s[1 + n] == ']';
}

/* If line s sets key, returns where its value starts. */
static const char *key_value(const char *s, const char *key)
{
    size_t n = strlen(key);
    const char *e;
    s = skip_space(s);
    if (strncasecmp(s, key, n) != 0)
        return NULL;
    e = skip_space(s + n);
    return *e == '=' ? skip_space(e + 1) : NULL;
}

/* Finds the value of key in section; returns its start and sets *len, or NULL. */
static const char *find_key(const char *text, const char *section, const char *key, size_t *len, const char **sect_end, const char **line)
{
    const char *s = text, *v;
    int in = 0;
    *sect_end = NULL;
    for (; *s; s = next_line(s)) {
        const char *t = skip_space(s);
        if (*t == '[') {
            if (in) {
                *sect_end = s;
                return NULL;
            }
            in = is_section(s, section);
            continue;
        }
        if (in && (v = key_value(s, key)) != NULL) {
            size_t n = line_len(v);
            while (n > 0 && (v[n - 1] == ' ' || v[n - 1] == '\t'))
                n--;
            *len = n;
            *line = s;
            return v;
        }
    }
    if (in)
        *sect_end = s;
    return NULL;
}

long GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char *p = unix_path(path), *text = read_all(p);
    const char *v = NULL, *end, *line;
    size_t len = 0;
    free(p);
    if (size <= 0)
        return 0;
    if (text)
        v = find_key(text, section, key, &len, &end, &line);
    if (!v) {
        v = def ? def : "";
        len = strlen(v);
    }
    if (len > (size_t)size - 1)
        len = size - 1;
    memcpy(ret, v, len);
    ret[len] = 0;
    free(text);
    return (long)len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    char *p = unix_path(path), *text = read_all(p);
    const char *v, *end, *line;
    size_t len;
    FILE *f;
    if (!text)
        text = strdup("");
    f = fopen(p, "wb");
    free(p);
    if (!f) {
        free(text);
        return 0;
    }
    v = find_key(text, section, key, &len, &end, &line);
    if (v) {
        /* Replace the value, keep everything else. */
        fwrite(text, 1, v - text, f);
        fputs(val, f);
        fputs(line + line_len(line), f);
    } else if (end) {
        /* Add the key at the end of its section. */
        fwrite(text, 1, end - text, f);
        if (end > text && end[-1] != '\n')
            fputs("\r\n", f);
        fprintf(f, "%s=%s\r\n", key, val);
        fputs(end, f);
    } else {
        /* Add the section at the end of the file. */
        fputs(text, f);
        if (*text && text[strlen(text) - 1] != '\n')
            fputs("\r\n", f);
        fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, val);
    }
    fclose(f);
    free(text);
    return 1;
}
