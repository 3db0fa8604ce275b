/*
 * Stand-in for the two Windows kernel32 profile-string functions that OperateIniFile imports
 * (GetPrivateProfileString, WritePrivateProfileString; CharSet.Unicode = UTF-16 strings), for
 * Mono on Linux. Reads and writes the real INI file (UTF-8 text); '\' in the path becomes '/'.
 * Build: gcc -shared -fPIC -O2 -o <exe dir>/libkernel32.so stubs/kernel32/kernel32.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* UTF-16 (NUL-terminated) -> malloc'd UTF-8 */
static char *u8(const uint16_t *w)
{
    size_t n = 0, i;
    if (!w) return NULL;
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1), *o = s;
    for (i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *o++ = c;
        else if (c < 0x800) { *o++ = 0xC0 | c >> 6; *o++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *o++ = 0xE0 | c >> 12; *o++ = 0x80 | (c >> 6 & 63); *o++ = 0x80 | (c & 63); }
        else { *o++ = 0xF0 | c >> 18; *o++ = 0x80 | (c >> 12 & 63); *o++ = 0x80 | (c >> 6 & 63); *o++ = 0x80 | (c & 63); }
    }
    *o = 0;
    return s;
}

static char *readall(const char *path, long *n)
{
    FILE *f = fopen(path, "rb");
    char *b = NULL;
    *n = 0;
    if (!f) return calloc(1, 1);
    fseek(f, 0, SEEK_END);
    *n = ftell(f);
    fseek(f, 0, SEEK_SET);
    b = malloc(*n + 1);
    *n = (long)fread(b, 1, *n, f);
    b[*n] = 0;
    fclose(f);
    return b;
}

static char *fixpath(const uint16_t *w)
{
    char *p = u8(w), *q;
    for (q = p; q && *q; q++) if (*q == '\\') *q = '/';
    return p;
}

static int isblank_(char c) { return c == ' ' || c == '\t' || c == '\r'; }

/* b[*s..*e) without surrounding blanks */
static void trim(const char *b, long *s, long *e)
{
    while (*s < *e && isblank_(b[*s])) (*s)++;
    while (*e > *s && isblank_(b[*e - 1])) (*e)--;
}

static int eq(const char *a, long len, const char *z)
{
    return (long)strlen(z) == len && strncasecmp(a, z, len) == 0;
}

/* Looks for key in [sec]. Found: 1, the key's line in [*ls,*le), its trimmed value in [*vs,*ve).
 * *se: where a new key goes (after the section's last non-blank line), -1 if no such section. */
static int find(const char *b, long n, const char *sec, const char *key,
                long *ls, long *le, long *vs, long *ve, long *se)
{
    long p = 0, s, e, next;
    int in = 0;
    *se = -1;
    while (p < n) {
        const char *nl = memchr(b + p, '\n', n - p);
        s = p; e = nl ? nl - b : n; next = nl ? e + 1 : n;
        *ls = s; *le = e > s && b[e - 1] == '\r' ? e - 1 : e;
        trim(b, &s, &e);
        p = next;
        if (s == e) continue;
        if (b[s] == '[') {
            long ns = s + 1, ne = e;
            while (ne > ns && b[ne - 1] != ']') ne--;
            if (ne > ns) ne--;
            trim(b, &ns, &ne);
            if (in) break;              /* next section: key absent */
            in = eq(b + ns, ne - ns, sec);
            if (in) *se = next;
            continue;
        }
        if (!in) continue;
        *se = next;
        const char *eqs = memchr(b + s, '=', e - s);
        if (b[s] == ';' || !eqs) continue;
        long ks = s, ke = eqs - b;
        trim(b, &ks, &ke);
        if (eq(b + ks, ke - ks, key)) {
            *vs = eqs - b + 1; *ve = e;
            trim(b, vs, ve);
            return 1;
        }
    }
    return 0;
}

int GetPrivateProfileString(const uint16_t *section, const uint16_t *key, const uint16_t *def,
                            uint16_t *ret, int size, const uint16_t *filePath)
{
    long n, ls, le, vs = 0, ve = 0, se, k = 0;
    char *path = fixpath(filePath), *sec = u8(section), *ky = u8(key), *b = readall(path, &n);
    const unsigned char *v;
    if (sec && ky && find(b, n, sec, ky, &ls, &le, &vs, &ve, &se)) {
        v = (const unsigned char *)b + vs;
        while (v < (const unsigned char *)b + ve && k < size - 1) {  /* UTF-8 -> UTF-16 */
            uint32_t c = *v++;
            if (c >= 0xF0) { c = (c & 7) << 18 | (v[0] & 63) << 12 | (v[1] & 63) << 6 | (v[2] & 63); v += 3; }
            else if (c >= 0xE0) { c = (c & 15) << 12 | (v[0] & 63) << 6 | (v[1] & 63); v += 2; }
            else if (c >= 0xC0) { c = (c & 31) << 6 | (v[0] & 63); v += 1; }
            if (c >= 0x10000) {
                if (k + 2 > size - 1) break;
                ret[k++] = 0xD800 + ((c - 0x10000) >> 10);
                c = 0xDC00 + ((c - 0x10000) & 0x3FF);
            }
            ret[k++] = c;
        }
    } else if (def) {
        while (def[k] && k < size - 1) { ret[k] = def[k]; k++; }
    }
    if (size > 0) ret[k] = 0;
    free(path); free(sec); free(ky); free(b);
    return k;
}

int WritePrivateProfileString(const uint16_t *section, const uint16_t *key, const uint16_t *val,
                              const uint16_t *filePath)
{
    long n, ls = 0, le = 0, vs, ve, se, ok = 0;
    char *path = fixpath(filePath), *sec = u8(section), *ky = u8(key), *v = u8(val), *b = readall(path, &n);
    const char *nl = strstr(b, "\r\n") ? "\r\n" : "\n";
    FILE *f;
    if (sec && ky && v && (f = fopen(path, "wb"))) {
        if (find(b, n, sec, ky, &ls, &le, &vs, &ve, &se)) {   /* replace the key's line */
            fwrite(b, 1, ls, f);
            fprintf(f, "%s=%s", ky, v);
            fwrite(b + le, 1, n - le, f);
        } else {                                               /* add the key (and section) */
            long at = se < 0 ? n : se;
            fwrite(b, 1, at, f);
            if (at > 0 && b[at - 1] != '\n') fputs(nl, f);
            if (se < 0) fprintf(f, "[%s]%s", sec, nl);
            fprintf(f, "%s=%s%s", ky, v, nl);
            fwrite(b + at, 1, n - at, f);
        }
        ok = fclose(f) == 0;
    }
    free(path); free(sec); free(ky); free(v); free(b);
    return ok;
}
