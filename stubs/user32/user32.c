/*
 * Stand-in for the Windows user32.dll: the window calls the program declares
 * (TALSALIA frmMain.cs, Utility.User32), done over X11 so that Mono finds
 * a library for "User32.dll"/"user32.dll" and the calls return real answers.
 *
 * - A window handle (HWND) is an X11 window id.
 * - Top-level windows are those the window manager lists in _NET_CLIENT_LIST,
 *   or, with no window manager, the children of the root window.
 * - X11 has no Win32 window classes: a window's class is its WM_CLASS. When a
 *   title is given, windows are matched by title alone (_NET_WM_NAME or
 *   WM_NAME, which Mono's Windows Forms sets from Form.Text); the class is
 *   matched only when no title is given.
 * - SendMessage has no X11 meaning (no Win32 message queue): it returns 0.
 * - With no X display (no DISPLAY) every call returns 0/FALSE.
 *
 * Each call opens its own display connection, one call at a time; X errors on
 * that connection (e.g. a window that has gone) are ignored.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

typedef int (*ENUMPROC)(int hwnd, int lParam);
typedef struct { int left, top, right, bottom; } RECT;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *cur;
static XErrorHandler prev;

static int on_error(Display *d, XErrorEvent *e)
{
    if (d == cur)
        return 0;
    return prev ? prev(d, e) : 0;
}

static Display *open_display(void)
{
    Display *d;
    pthread_mutex_lock(&lock);
    d = XOpenDisplay(NULL);
    if (d) {
        cur = d;
        prev = XSetErrorHandler(on_error);
    } else
        pthread_mutex_unlock(&lock);
    return d;
}

static void close_display(Display *d)
{
    XSync(d, False);
    XSetErrorHandler(prev);
    cur = NULL;
    XCloseDisplay(d);
    pthread_mutex_unlock(&lock);
}

/* Top-level windows (parent 0) or the direct children of parent; free() the result. */
static Window *children(Display *d, Window parent, unsigned int *n)
{
    Window root, par, *kids = NULL, *copy;
    *n = 0;
    if (!parent) {
        Atom type; int fmt; unsigned long cnt, after; unsigned char *data = NULL;
        if (XGetWindowProperty(d, DefaultRootWindow(d), XInternAtom(d, "_NET_CLIENT_LIST", False), 0, 65536,
                               False, XA_WINDOW, &type, &fmt, &cnt, &after, &data) == Success && data && cnt) {
            copy = malloc(cnt * sizeof(Window));
            memcpy(copy, data, cnt * sizeof(Window));
            XFree(data);
            *n = cnt;
            return copy;
        }
        if (data)
            XFree(data);
        parent = DefaultRootWindow(d);
    }
    if (!XQueryTree(d, parent, &root, &par, &kids, n) || !kids)
        return NULL;
    copy = malloc(*n * sizeof(Window));
    memcpy(copy, kids, *n * sizeof(Window));
    XFree(kids);
    return copy;
}

/* The window's title in UTF-8, or NULL; free() the result. */
static char *title(Display *d, Window w)
{
    Atom type; int fmt; unsigned long cnt, after; unsigned char *data = NULL; char *name = NULL, *s;
    if (XGetWindowProperty(d, w, XInternAtom(d, "_NET_WM_NAME", False), 0, 65536, False,
                           XInternAtom(d, "UTF8_STRING", False), &type, &fmt, &cnt, &after, &data) == Success && data) {
        s = strndup((char *)data, cnt);
        XFree(data);
        return s;
    }
    if (XFetchName(d, w, &name) && name) {
        s = strdup(name);
        XFree(name);
        return s;
    }
    return NULL;
}

static int matches(Display *d, Window w, const char *cls, const char *name)
{
    int ok = 0;
    if (name) {
        char *t = title(d, w);
        ok = t && strcmp(t, name) == 0;
        free(t);
    } else if (cls) {
        XClassHint h = { NULL, NULL };
        if (XGetClassHint(d, w, &h)) {
            ok = (h.res_class && strcmp(h.res_class, cls) == 0) || (h.res_name && strcmp(h.res_name, cls) == 0);
            XFree(h.res_name);
            XFree(h.res_class);
        }
    } else
        ok = 1;
    return ok;
}

long FindWindowEx(long parent, long childAfter, const char *cls, const char *name)
{
    Display *d = open_display();
    unsigned int n, i;
    Window *kids, found = 0;
    int started;
    if (!d)
        return 0;
    kids = children(d, parent, &n);
    started = childAfter == 0;
    for (i = 0; i < n && !found; i++) {
        if (started && matches(d, kids[i], cls, name))
            found = kids[i];
        if (kids[i] == (Window)childAfter)
            started = 1;
    }
    free(kids);
    close_display(d);
    return found;
}

long FindWindow(const char *cls, const char *name)
{
    return FindWindowEx(0, 0, cls, name);
}

int GetWindowText(long hwnd, char *buf, int max)
{
    Display *d;
    char *t;
    int len = 0, chars = 0;
    if (max <= 0)
        return 0;
    buf[0] = 0;
    if (!hwnd || !(d = open_display()))
        return 0;
    t = title(d, hwnd);
    if (t) {
        len = strlen(t);
        if (len > max - 1) {
            len = max - 1;
            while (len > 0 && (t[len] & 0xC0) == 0x80) /* do not cut a UTF-8 character */
                len--;
        }
        memcpy(buf, t, len);
        buf[len] = 0;
        free(t);
    }
    close_display(d);
    for (int i = 0; i < len; i++)
        if ((buf[i] & 0xC0) != 0x80)
            chars++;
    return chars;
}

int GetClassName(int hwnd, char *buf, int max)
{
    Display *d;
    XClassHint h = { NULL, NULL };
    int len = 0;
    if (max <= 0)
        return 0;
    buf[0] = 0;
    if (!hwnd || !(d = open_display()))
        return 0;
    if (XGetClassHint(d, (unsigned int)hwnd, &h)) {
        if (h.res_class) {
            strncpy(buf, h.res_class, max - 1);
            buf[max - 1] = 0;
            len = strlen(buf);
        }
        XFree(h.res_name);
        XFree(h.res_class);
    }
    close_display(d);
    return len;
}

/* The top-level window holding w: the one listed as top-level, or the child of the root. */
static Window toplevel(Display *d, Window w)
{
    Window root, par, *kids;
    unsigned int n, i, cn;
    Window *tops = children(d, 0, &cn);
    while (w) {
        for (i = 0; i < cn; i++)
            if (tops[i] == w) {
                free(tops);
                return w;
            }
        if (!XQueryTree(d, w, &root, &par, &kids, &n))
            break;
        if (kids)
            XFree(kids);
        if (par == root)
            break;
        w = par;
    }
    free(tops);
    return w;
}

long GetForegroundWindow(void)
{
    Display *d = open_display();
    Atom type; int fmt, revert; unsigned long cnt, after; unsigned char *data = NULL;
    Window w = 0;
    if (!d)
        return 0;
    if (XGetWindowProperty(d, DefaultRootWindow(d), XInternAtom(d, "_NET_ACTIVE_WINDOW", False), 0, 1, False,
                           XA_WINDOW, &type, &fmt, &cnt, &after, &data) == Success && data && cnt)
        w = *(Window *)data;
    if (data)
        XFree(data);
    if (!w) {
        XGetInputFocus(d, &w, &revert);
        if (w == PointerRoot)
            w = 0;
        if (w)
            w = toplevel(d, w);
    }
    close_display(d);
    return w;
}

/* SW_HIDE unmaps, SW_SHOWMINIMIZED/SW_MINIMIZE/SW_SHOWMINNOACTIVE/SW_FORCEMINIMIZE iconify, the rest map and raise.
   Returns nonzero if the window was visible before. */
int ShowWindow(long hwnd, int cmd)
{
    Display *d;
    XWindowAttributes a;
    int was = 0;
    if (!hwnd || !(d = open_display()))
        return 0;
    if (XGetWindowAttributes(d, hwnd, &a)) {
        was = a.map_state == IsViewable;
        if (cmd == 0)
            XUnmapWindow(d, hwnd);
        else if (cmd == 2 || cmd == 6 || cmd == 7 || cmd == 11)
            XIconifyWindow(d, hwnd, DefaultScreen(d));
        else
            XMapRaised(d, hwnd);
    }
    close_display(d);
    return was;
}

int GetWindowRect(int hwnd, RECT *r)
{
    Display *d;
    XWindowAttributes a;
    Window child;
    int x, y, ok = 0;
    if (!hwnd || !(d = open_display()))
        return 0;
    if (XGetWindowAttributes(d, (unsigned int)hwnd, &a) && XTranslateCoordinates(d, (unsigned int)hwnd, a.root, 0, 0, &x, &y, &child)) {
        r->left = x;
        r->top = y;
        r->right = x + a.width;
        r->bottom = y + a.height;
        ok = 1;
    }
    close_display(d);
    return ok;
}

/* X11 windows cannot be 0 pixels wide or high: 1 is the smallest size. */
int MoveWindow(int hwnd, int x, int y, int w, int h, int repaint)
{
    Display *d;
    if (!hwnd || !(d = open_display()))
        return 0;
    XMoveResizeWindow(d, (unsigned int)hwnd, x, y, w < 1 ? 1 : w, h < 1 ? 1 : h);
    close_display(d);
    return 1;
}

/* Flags SWP_NOSIZE (1) and SWP_NOMOVE (2); HWND_TOP (0) and HWND_TOPMOST (-1) raise the window. */
int SetWindowPos(int hwnd, int after, int x, int y, int cx, int cy, int flags)
{
    Display *d;
    if (!hwnd || !(d = open_display()))
        return 0;
    if (!(flags & 2))
        XMoveWindow(d, (unsigned int)hwnd, x, y);
    if (!(flags & 1))
        XResizeWindow(d, (unsigned int)hwnd, cx < 1 ? 1 : cx, cy < 1 ? 1 : cy);
    if (after == 0 || after == -1)
        XRaiseWindow(d, (unsigned int)hwnd);
    close_display(d);
    return 1;
}

/* Returns the old parent; a new parent of 0 means the root window. */
long SetParent(long child, long parent)
{
    Display *d;
    Window root, par = 0, *kids;
    unsigned int n;
    if (!child || !(d = open_display()))
        return 0;
    if (XQueryTree(d, child, &root, &par, &kids, &n)) {
        if (kids)
            XFree(kids);
        XReparentWindow(d, child, parent ? (Window)parent : root, 0, 0);
    }
    close_display(d);
    return par;
}

/* Every window below parent (all depths), or every top-level window when parent is 0. */
static void collect(Display *d, Window parent, Window **list, unsigned int *n, int deep)
{
    unsigned int k, i;
    Window *kids = children(d, parent, &k);
    for (i = 0; i < k; i++) {
        *list = realloc(*list, (*n + 1) * sizeof(Window));
        (*list)[(*n)++] = kids[i];
        if (deep)
            collect(d, kids[i], list, n, deep);
    }
    free(kids);
}

int EnumChildWindows(int parent, ENUMPROC proc, int lParam)
{
    Display *d = open_display();
    Window *list = NULL;
    unsigned int n = 0, i;
    if (!d)
        return 0;
    collect(d, (unsigned int)parent, &list, &n, parent != 0);
    close_display(d);
    for (i = 0; i < n; i++)
        if (!proc((int)list[i], lParam))
            break;
    free(list);
    return 1;
}

/* No Win32 message queue under X11: nothing is sent. */
int SendMessage(long hwnd, int msg, int wParam, int lParam)
{
    return 0;
}
