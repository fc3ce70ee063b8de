/* Plain stand-in of the native .idx project parser (SkmDataParserLib.dll) that 039_VelneNia calls through
   P/Invoke. Reading the foreign project format (OBJECTS.IDX and its drawings) is not rebuilt: this keeps the
   settings the converter hands over (project, version, drawings, options, mapping workbook) and writes the files
   the converter reads next: the protective-device list (the one the run supplies, else an empty one), and a main
   XML (plus a TCC/star XML when TCC import is on) that record those settings. Paths arrive as UTF-16 Windows
   paths; backslashes become slashes. */
/* No C library headers are needed to build it (only a compiler): the few stdio calls are declared here and bound
   to the C library the loading process (Mono) already has. */
typedef struct _IO_FILE FILE;
extern FILE *fopen(const char *path, const char *mode);
extern int fclose(FILE *f);
extern int fputs(const char *s, FILE *f);
extern int fputc(int c, FILE *f);
extern int fprintf(FILE *f, const char *format, ...);
typedef unsigned short uint16_t;
typedef unsigned int uint32_t;
typedef __SIZE_TYPE__ size_t;

#define MAXPATH 4096
#define MAXDRW 256

static char g_work[MAXPATH], g_project[MAXPATH], g_mapping[MAXPATH];
static char g_drawings[MAXDRW][MAXPATH];
static int g_main[MAXDRW], g_ndrw, g_version, g_composite, g_tcc, g_autolayout;

/* UTF-16 to UTF-8, with '\' as '/'. */
static void to_utf8(const uint16_t *s, char *out, size_t size)
{
    size_t n = 0;
    out[0] = 0;
    if (!s) return;
    for (; *s && n + 4 < size; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000) { c = 0x10000 + ((c - 0xD800) << 10) + (s[1] - 0xDC00); s++; }
        if (c == '\\') c = '/';
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = (char)(0xC0 | (c >> 6)); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { out[n++] = (char)(0xE0 | (c >> 12)); out[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else { out[n++] = (char)(0xF0 | (c >> 18)); out[n++] = (char)(0x80 | ((c >> 12) & 0x3F)); out[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[n] = 0;
}

static void put_escaped(FILE *f, const char *s)
{
    for (; *s; s++) {
        if (*s == '&') fputs("&amp;", f);
        else if (*s == '<') fputs("&lt;", f);
        else if (*s == '>') fputs("&gt;", f);
        else if (*s == '"') fputs("&quot;", f);
        else fputc(*s, f);
    }
}

static void put_settings(FILE *f)
{
    int i;
    fputs(" project=\"", f); put_escaped(f, g_project);
    fprintf(f, "\" version=\"%d\" composite=\"%d\" tccImport=\"%d\" autoLayout=\"%d\" mapping=\"", g_version, g_composite, g_tcc, g_autolayout);
    put_escaped(f, g_mapping);
    fputs("\">\n", f);
    for (i = 0; i < g_ndrw; i++) {
        fputs("  <Drawing path=\"", f); put_escaped(f, g_drawings[i]);
        fprintf(f, "\" main=\"%d\"/>\n", g_main[i]);
    }
}

int SkmInitialize(void)
{
    g_work[0] = g_project[0] = g_mapping[0] = 0;
    g_ndrw = g_version = g_composite = g_tcc = g_autolayout = 0;
    return 1;
}

int SkmSetWorkingFolderPath(const uint16_t *path) { to_utf8(path, g_work, sizeof g_work); return 1; }

/* The converter adds the drawings before it sets the project path. */
int SkmSetProjectPath(const uint16_t *path, int version)
{
    to_utf8(path, g_project, sizeof g_project);
    g_version = version;
    return g_project[0] ? 1 : 0;
}

int SkmAddDrawingPath(const uint16_t *path, int setAsMain)
{
    int i;
    if (g_ndrw >= MAXDRW) return 0;
    to_utf8(path, g_drawings[g_ndrw], MAXPATH);
    if (setAsMain) for (i = 0; i < g_ndrw; i++) g_main[i] = 0;
    g_main[g_ndrw++] = setAsMain ? 1 : 0;
    return 1;
}

int SkmEnableCompositeNetwork(int enable, int tccImport) { g_composite = enable != 0; g_tcc = tccImport != 0; return 1; }

int SkmEnableAutoLayout(int enable) { g_autolayout = enable != 0; return 1; }

int SkmSetProtectiveDeviceMapping(const uint16_t *path) { to_utf8(path, g_mapping, sizeof g_mapping); return 1; }

/* The devices of the project would be listed here; the foreign format is not read. A list the run supplies (the
   file already at xmlPath, e.g. a ptwprot.xml placed in the project folder) is kept; else the list is empty. */
int SkmExtractProtectiveDevices(const uint16_t *xmlPath)
{
    char path[MAXPATH];
    FILE *f;
    to_utf8(xmlPath, path, sizeof path);
    if ((f = fopen(path, "r"))) { fclose(f); return 1; }
    if (!(f = fopen(path, "w"))) return 0;
    fputs("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ProtectiveDevices project=\"", f);
    put_escaped(f, g_project);
    fputs("\"/>\n", f);
    fclose(f);
    return 1;
}

/* 1 when the main XML (and, with TCC import, the star XML) was written; the next run starts a new drawing list. */
int SkmGenerateNorritixXmls(const uint16_t *mainXmlPath, const uint16_t *starXmlPath)
{
    char path[MAXPATH];
    FILE *f;
    if (!g_project[0]) return 0;
    to_utf8(mainXmlPath, path, sizeof path);
    if (!(f = fopen(path, "w"))) return 0;
    fputs("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Project", f);
    put_settings(f);
    fputs("</Project>\n", f);
    fclose(f);
    if (g_tcc) {
        to_utf8(starXmlPath, path, sizeof path);
        if (!(f = fopen(path, "w"))) return 0;
        fputs("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Star", f);
        put_settings(f);
        fputs("</Star>\n", f);
        fclose(f);
    }
    g_ndrw = 0;
    return 1;
}
