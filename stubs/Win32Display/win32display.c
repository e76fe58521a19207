/*
 * Stand-in for the parts of the Windows API (user32.dll, shcore.dll) that Utils.ImageUtils
 * calls, for Mono on Linux/X11. Utils.dll.config maps those DLL names to this library.
 * It answers from the X server named by $DISPLAY: monitors are the X screens, windows are
 * X windows found by their title, and PrintWindow copies a window's pixels into the
 * GDI+ graphics whose device context it is given (libgdiplus hands out the graphics itself
 * as the HDC).
 * libX11 and libgdiplus are loaded at run time, so building needs only a C compiler.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int32_t left, top, right, bottom; } RECT;
typedef int (*MonitorEnumProc)(void *hMonitor, void *hdc, RECT *rect, intptr_t data);

/* The public layout of Xlib's XImage (only the leading fields and the function table). */
typedef struct XImage XImage;
struct XImage {
    int width, height, xoffset, format;
    char *data;
    int byte_order, bitmap_unit, bitmap_bit_order, bitmap_pad, depth, bytes_per_line, bits_per_pixel;
    unsigned long red_mask, green_mask, blue_mask;
    char *obdata;
    struct {
        void *create_image;
        int (*destroy_image)(XImage *);
        void *get_pixel, *put_pixel, *sub_image, *add_pixel;
    } f;
};
typedef unsigned long Window;
typedef void Display;

static struct {
    int loaded;
    Display *(*OpenDisplay)(const char *);
    int (*ScreenCount)(Display *);
    int (*DisplayWidth)(Display *, int);
    int (*DisplayHeight)(Display *, int);
    Window (*RootWindow)(Display *, int);
    char *(*GetDefault)(Display *, const char *, const char *);
    int (*QueryTree)(Display *, Window, Window *, Window *, Window **, unsigned *);
    int (*FetchName)(Display *, Window, char **);
    int (*Free)(void *);
    int (*GetGeometry)(Display *, Window, Window *, int *, int *, unsigned *, unsigned *, unsigned *, unsigned *);
    int (*TranslateCoordinates)(Display *, Window, Window, int, int, int *, int *, Window *);
    XImage *(*GetImage)(Display *, Window, int, int, unsigned, unsigned, unsigned long, int);
    int (*Sync)(Display *, int);
    int (*GdipGetDC)(void *, void **);
    int (*GdipReleaseDC)(void *, void *);
    int (*GdipCreateBitmapFromScan0)(int, int, int, int, void *, void **);
    int (*GdipDrawImageI)(void *, void *, int, int);
    int (*GdipDisposeImage)(void *);
    Display *dpy;
} x;

static Display *display(void)
{
    if (!x.loaded) {
        void *xl = dlopen("libX11.so.6", RTLD_NOW | RTLD_GLOBAL);
        void *gp = dlopen("libgdiplus.so.0", RTLD_NOW | RTLD_GLOBAL);
        if (!gp) gp = dlopen("libgdiplus.so", RTLD_NOW | RTLD_GLOBAL);
        x.loaded = 1;
        if (!xl) return NULL;
        x.OpenDisplay = dlsym(xl, "XOpenDisplay");
        x.ScreenCount = dlsym(xl, "XScreenCount");
        x.DisplayWidth = dlsym(xl, "XDisplayWidth");
        x.DisplayHeight = dlsym(xl, "XDisplayHeight");
        x.RootWindow = dlsym(xl, "XRootWindow");
        x.GetDefault = dlsym(xl, "XGetDefault");
        x.QueryTree = dlsym(xl, "XQueryTree");
        x.FetchName = dlsym(xl, "XFetchName");
        x.Free = dlsym(xl, "XFree");
        x.GetGeometry = dlsym(xl, "XGetGeometry");
        x.TranslateCoordinates = dlsym(xl, "XTranslateCoordinates");
        x.GetImage = dlsym(xl, "XGetImage");
        x.Sync = dlsym(xl, "XSync");
        if (gp) {
            x.GdipGetDC = dlsym(gp, "GdipGetDC");
            x.GdipReleaseDC = dlsym(gp, "GdipReleaseDC");
            x.GdipCreateBitmapFromScan0 = dlsym(gp, "GdipCreateBitmapFromScan0");
            x.GdipDrawImageI = dlsym(gp, "GdipDrawImageI");
            x.GdipDisposeImage = dlsym(gp, "GdipDisposeImage");
        }
        x.dpy = x.OpenDisplay(NULL);
    }
    return x.dpy;
}

/* One monitor per X screen; the monitor handle is the screen number plus one. */
int EnumDisplayMonitors(void *hdc, void *clip, MonitorEnumProc proc, intptr_t data)
{
    Display *d = display();
    if (!d) return 0;
    int n = x.ScreenCount(d);
    for (int i = 0; i < n; i++) {
        RECT r = { 0, 0, x.DisplayWidth(d, i), x.DisplayHeight(d, i) };
        if (!proc((void *)(intptr_t)(i + 1), hdc, &r, data)) break;
    }
    return 1;
}

/* The effective DPI is the desktop's scaling setting: Xft.dpi, or 96 when unset. */
int GetDpiForMonitor(void *hmonitor, int dpiType, unsigned *dpiX, unsigned *dpiY)
{
    Display *d = display();
    if (!d || hmonitor == NULL) return -1;
    char *v = x.GetDefault(d, "Xft", "dpi");
    unsigned dpi = v ? (unsigned)(atof(v) + 0.5) : 96;
    if (dpi == 0) dpi = 96;
    *dpiX = dpi;
    *dpiY = dpi;
    return 0;
}

static Window find(Display *d, Window w, const char *title)
{
    char *name = NULL;
    if (x.FetchName(d, w, &name) && name) {
        int same = strcmp(name, title) == 0;
        x.Free(name);
        if (same) return w;
    }
    Window root, parent, *children = NULL, found = 0;
    unsigned n = 0;
    if (x.QueryTree(d, w, &root, &parent, &children, &n)) {
        for (unsigned i = 0; i < n && !found; i++) found = find(d, children[i], title);
        if (children) x.Free(children);
    }
    return found;
}

/* The first window, searching the window tree from the root, whose title equals the given one. */
void *FindWindow(const char *className, const char *windowName)
{
    Display *d = display();
    if (!d || !windowName) return NULL;
    x.Sync(d, 0);
    return (void *)find(d, x.RootWindow(d, 0), windowName);
}

int GetWindowRect(void *hwnd, RECT *r)
{
    Display *d = display();
    Window root, child;
    int wx, wy, sx, sy;
    unsigned w, h, border, depth;
    if (!d || !x.GetGeometry(d, (Window)hwnd, &root, &wx, &wy, &w, &h, &border, &depth)) return 0;
    x.TranslateCoordinates(d, (Window)hwnd, root, 0, 0, &sx, &sy, &child);
    r->left = sx;
    r->top = sy;
    r->right = sx + (int)w;
    r->bottom = sy + (int)h;
    return 1;
}

/* Copies the window's pixels into the graphics behind hdc, at its origin. */
int PrintWindow(void *hwnd, void *hdc, int flags)
{
    Display *d = display();
    Window root;
    int wx, wy;
    unsigned w, h, border, depth;
    if (!d || !x.GdipDrawImageI || !x.GetGeometry(d, (Window)hwnd, &root, &wx, &wy, &w, &h, &border, &depth)) return 0;
    XImage *img = x.GetImage(d, (Window)hwnd, 0, 0, w, h, ~0UL, 2 /* ZPixmap */);
    if (!img) return 0;
    int ok = 0;
    if (img->bits_per_pixel == 32) {
        void *bitmap = NULL;
        /* 0x00022009 = PixelFormat32bppRGB, the layout of a 24-bit X visual's pixels. */
        if (x.GdipCreateBitmapFromScan0(img->width, img->height, img->bytes_per_line, 0x00022009, img->data, &bitmap) == 0) {
            /* The graphics is busy while its HDC is out: release it to draw, then take it again. */
            void *again = NULL;
            if (x.GdipReleaseDC(hdc, hdc) == 0) {
                ok = x.GdipDrawImageI(hdc, bitmap, 0, 0) == 0;
                x.GdipGetDC(hdc, &again);
            }
            x.GdipDisposeImage(bitmap);
        }
    }
    img->f.destroy_image(img);
    return ok;
}
