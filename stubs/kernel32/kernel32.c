/*
 * Stand-in for the two Windows profile calls that Ini.IniFile imports from kernel32,
 * GetPrivateProfileString and WritePrivateProfileString, where the OS is not Windows.
 * Directory.Build.targets builds it with gcc into each output folder as libkernel32.so,
 * where Mono finds it. Sections and keys match in any letter case, values are trimmed,
 * and backslashes in the path are read as '/'.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static FILE *open_profile(const char *path, const char *mode)
{
    char *file = strdup(path), *c;
    FILE *f;
    for (c = file; *c; c++)
        if (*c == '\\') *c = '/';
    f = fopen(file, mode);
    free(file);
    return f;
}

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = 0;
    return s;
}

/* The file's lines without their line ends; none for a missing file. */
static char **read_lines(const char *path, int *count)
{
    char **lines = NULL, *line = NULL;
    size_t capacity = 0;
    FILE *f = open_profile(path, "r");
    *count = 0;
    if (!f) return NULL;
    while (getline(&line, &capacity, f) >= 0) {
        line[strcspn(line, "\r\n")] = 0;
        lines = realloc(lines, (*count + 1) * sizeof *lines);
        lines[(*count)++] = strdup(line);
    }
    free(line);
    fclose(f);
    return lines;
}

static void free_lines(char **lines, int count)
{
    while (count > 0) free(lines[--count]);
    free(lines);
}

/* Returns the key's line or -1; *header is the section's first header line (-1 if none),
 * *last the last non-blank line of that section. */
static int find_key(char **lines, int count, const char *section, const char *key, int *header, int *last)
{
    int i, inside = 0, found = -1;
    *header = *last = -1;
    for (i = 0; i < count; i++) {
        char *copy = strdup(lines[i]), *text = trim(copy), *mark;
        if (*text == '[' && (mark = strchr(text, ']')) != NULL) {
            *mark = 0;
            inside = *header < 0 && strcasecmp(trim(text + 1), section) == 0;
            if (inside) *header = *last = i;
        } else if (inside) {
            if (*text) *last = i;
            if (found < 0 && (mark = strchr(text, '=')) != NULL) {
                *mark = 0;
                if (strcasecmp(trim(text), key) == 0) found = i;
            }
        }
        free(copy);
    }
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *fallback, char *buffer, int size, const char *path)
{
    int count, header, last, line, length;
    char **lines = read_lines(path, &count), *copy = NULL;
    const char *value = fallback ? fallback : "";
    if (size <= 0) {
        free_lines(lines, count);
        return 0;
    }
    line = find_key(lines, count, section, key, &header, &last);
    if (line >= 0) {
        copy = strdup(strchr(lines[line], '=') + 1);
        value = trim(copy);
    }
    length = (int)strlen(value);
    if (length > size - 1) length = size - 1;
    memcpy(buffer, value, length);
    buffer[length] = 0;
    free(copy);
    free_lines(lines, count);
    return length;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    int count, header, last, line, i;
    char **lines = read_lines(path, &count);
    FILE *f;
    line = find_key(lines, count, section, key, &header, &last);
    f = open_profile(path, "w");
    if (!f) {
        free_lines(lines, count);
        return 0;
    }
    for (i = 0; i < count; i++) {
        if (i == line) fprintf(f, "%s=%s\r\n", key, value);
        else fprintf(f, "%s\r\n", lines[i]);
        if (line < 0 && i == last) fprintf(f, "%s=%s\r\n", key, value);
    }
    if (header < 0) fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, value);
    fclose(f);
    free_lines(lines, count);
    return 1;
}
