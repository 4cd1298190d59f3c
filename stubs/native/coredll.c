/*
 * Stand-in for coredll.dll, the core library of Windows CE, which is not on this machine.
 * It keeps the table of windows that the MessageWindow stand-in (stubs/Microsoft.WindowsCE.Forms)
 * registers with, and PostMessageW delivers a message at once, on the calling thread, to the
 * callback of the window it is posted to.
 */
#include <stdint.h>
#include <stdlib.h>

typedef int BOOL;
typedef intptr_t (*WNDPROC)(void *hWnd, unsigned int nMsg, uintptr_t wParam, intptr_t lParam);

static WNDPROC *g_rgpfnWndProc = NULL;
static size_t g_nWindows = 0;

/* Adds a window whose messages go to pfnWndProc; its handle is its place in the table, from 1. */
void *CreateMessageWindow(WNDPROC pfnWndProc)
{
    WNDPROC *rgpfnGrown = realloc(g_rgpfnWndProc, (g_nWindows + 1) * sizeof(WNDPROC));
    if (rgpfnGrown == NULL)
    {
        return NULL;
    }
    g_rgpfnWndProc = rgpfnGrown;
    g_rgpfnWndProc[g_nWindows++] = pfnWndProc;
    return (void *)(uintptr_t)g_nWindows;
}

BOOL PostMessageW(void *hWnd, unsigned int nMsg, uintptr_t wParam, intptr_t lParam)
{
    uintptr_t nWindow = (uintptr_t)hWnd;
    if (nWindow == 0 || nWindow > g_nWindows)
    {
        return 0;
    }
    g_rgpfnWndProc[nWindow - 1](hWnd, nMsg, wParam, lParam);
    return 1;
}
