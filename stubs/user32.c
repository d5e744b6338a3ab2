/* Stand-in for Windows' user32.dll FindWindow, FlashWindow and GetWindowRect, for DorsaNor.Common's ldCommon
   under Mono on Linux: they work on this machine's X server. Mono loads it as libuser32.so. */
#include <stdint.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

typedef struct { int left, top, right, bottom; } RECT;

static Display *Dpy;

static int Open(void)
{
	if( Dpy == NULL ) Dpy = XOpenDisplay(NULL);
	return Dpy != NULL;
}

/* Mono names its X windows after Form.Text, in _NET_WM_NAME and WM_NAME */
static int HasTitle(Window W, const char *Title)
{
	char *Name = NULL;
	int Same = XFetchName(Dpy, W, &Name) && Name != NULL && strcmp(Name, Title) == 0;

	if( Name != NULL ) XFree(Name);
	return Same;
}

/* Top-level windows first, then those that a window manager's frames hold */
static Window Find(Window Parent, const char *Title)
{
	Window Root, Up, *Kids = NULL, Found = 0;
	unsigned int N, i;

	if( !XQueryTree(Dpy, Parent, &Root, &Up, &Kids, &N) ) return 0;
	for( i = 0; i < N && !Found; i++ ) if( HasTitle(Kids[i], Title) ) Found = Kids[i];
	for( i = 0; i < N && !Found; i++ ) Found = Find(Kids[i], Title);
	if( Kids != NULL ) XFree(Kids);
	return Found;
}

/* The window whose title is exactly strWindowName, or 0 */
int FindWindow(const char *strclassName, const char *strWindowName)
{
	if( strWindowName == NULL || !Open() ) return 0;
	return (int)Find(DefaultRootWindow(Dpy), strWindowName);
}

/* state 1 sets the window's urgency hint, 0 clears it; returns whether it was set before */
int FlashWindow(intptr_t hwnd, int state)
{
	XWMHints *Hints;
	int Was;

	if( hwnd == 0 || !Open() ) return 0;
	Hints = XGetWMHints(Dpy, (Window)hwnd);
	if( Hints == NULL ) Hints = XAllocWMHints();
	Was = (Hints->flags & XUrgencyHint) != 0;
	if( state ) Hints->flags |= XUrgencyHint;
	else        Hints->flags &= ~XUrgencyHint;
	XSetWMHints(Dpy, (Window)hwnd, Hints);
	XFree(Hints);
	XFlush(Dpy);
	return Was;
}

/* The window's position and size on the screen */
int GetWindowRect(int hwnd, RECT *rc)
{
	XWindowAttributes A;
	Window Child;
	int X, Y;

	if( hwnd == 0 || !Open() || !XGetWindowAttributes(Dpy, (Window)hwnd, &A) ) return 0;
	XTranslateCoordinates(Dpy, (Window)hwnd, A.root, 0, 0, &X, &Y, &Child);
	rc->left   = X;
	rc->top    = Y;
	rc->right  = X + A.width;
	rc->bottom = Y + A.height;
	return 1;
}
