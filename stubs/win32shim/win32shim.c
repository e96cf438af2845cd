/* Stand-in for two Win32 behaviours that Mono lacks (not the maker's code):
 *  - gdi32.dll GetDeviceCaps(hdc, 117 DESKTOPVERTRES): the X display's height
 *    (App.config maps gdi32.dll here with a dllmap);
 *  - fopen for libgdiplus: turns '\' into '/' in the path, as MONO_IOMAP does for
 *    managed file calls (loaded with LD_PRELOAD by start.sh and test.sh). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct _XDisplay Display;
extern Display *XOpenDisplay(const char *name);
extern int XDisplayHeight(Display *display, int screen);
extern int XDefaultScreen(Display *display);
extern int XCloseDisplay(Display *display);

int GetDeviceCaps(void *hdc, int index)
{
    Display *display;
    int height;
    (void)hdc;
    if (index != 117 || (display = XOpenDisplay(NULL)) == NULL)
        return 0;
    height = XDisplayHeight(display, XDefaultScreen(display));
    XCloseDisplay(display);
    return height;
}

static FILE *open_mapped(const char *symbol, const char *path, const char *mode)
{
    FILE *(*real)(const char *, const char *) = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, symbol);
    char *mapped, *p;
    FILE *file;
    if (path == NULL || strchr(path, '\\') == NULL)
        return real(path, mode);
    mapped = strdup(path);
    for (p = mapped; *p; p++)
        if (*p == '\\')
            *p = '/';
    file = real(mapped, mode);
    free(mapped);
    return file;
}

FILE *fopen(const char *path, const char *mode) { return open_mapped("fopen", path, mode); }
FILE *fopen64(const char *path, const char *mode) { return open_mapped("fopen64", path, mode); }
