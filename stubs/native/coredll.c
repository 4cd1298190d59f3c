/*
 * Stand-in for coredll.dll, the core library of Windows CE, which is not on this machine.
 * It keeps the table of windows that the MessageWindow stand-in (stubs/Microsoft.WindowsCE.Forms)
 * registers with, and PostMessageW delivers a message at once, on the calling thread, to the
 * callback of the window it is posted to. It keeps a table of hot keys too, and keybd_event, the
 * user pressing or releasing a key, posts WM_HOTKEY for a registered key.
 */
#include <stdint.h>
#include <stdlib.h>

typedef int BOOL;
typedef intptr_t (*WNDPROC)(void *hWnd, unsigned int nMsg, uintptr_t wParam, intptr_t lParam);

#define WM_HOTKEY 0x0312
#define MOD_KEYUP 0x1000
#define KEYEVENTF_KEYUP 0x0002
#define MAKELONG(nLow, nHigh) ((intptr_t)(((nLow) & 0xFFFF) | (((nHigh) & 0xFFFF) << 16)))

typedef struct
{
    void *hWnd;
    int nId;
    unsigned int fsModifiers;
    unsigned int uVirtKey;
} HOTKEY;

static WNDPROC *g_rgpfnWndProc = NULL;
static size_t g_nWindows = 0;
static HOTKEY *g_rgHotKeys = NULL;
static size_t g_nHotKeys = 0;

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

static HOTKEY *FindHotKey(void *hWnd, int nId)
{
    size_t i;
    for (i = 0; i < g_nHotKeys; i++)
    {
        if (g_rgHotKeys[i].hWnd == hWnd && g_rgHotKeys[i].nId == nId)
        {
            return &g_rgHotKeys[i];
        }
    }
    return NULL;
}

BOOL RegisterHotKey(void *hWnd, int nId, unsigned int fsModifiers, unsigned int uVirtKey)
{
    HOTKEY *rgGrown;
    if (FindHotKey(hWnd, nId) != NULL)
    {
        return 0;
    }
    rgGrown = realloc(g_rgHotKeys, (g_nHotKeys + 1) * sizeof(HOTKEY));
    if (rgGrown == NULL)
    {
        return 0;
    }
    g_rgHotKeys = rgGrown;
    g_rgHotKeys[g_nHotKeys].hWnd = hWnd;
    g_rgHotKeys[g_nHotKeys].nId = nId;
    g_rgHotKeys[g_nHotKeys].fsModifiers = fsModifiers;
    g_rgHotKeys[g_nHotKeys].uVirtKey = uVirtKey;
    g_nHotKeys++;
    return 1;
}

BOOL UnregisterHotKey(void *hWnd, int nId)
{
    HOTKEY *pHotKey = FindHotKey(hWnd, nId);
    if (pHotKey == NULL)
    {
        return 0;
    }
    *pHotKey = g_rgHotKeys[--g_nHotKeys];
    return 1;
}

/* The user presses the key bVk, or releases it when dwFlags holds KEYEVENTF_KEYUP. A release is
 * posted only for a key registered with MOD_KEYUP. */
void keybd_event(unsigned char bVk, unsigned char bScan, unsigned int dwFlags, uintptr_t dwExtraInfo)
{
    size_t i;
    for (i = 0; i < g_nHotKeys; i++)
    {
        HOTKEY hotKey = g_rgHotKeys[i];
        if (hotKey.uVirtKey != bVk)
        {
            continue;
        }
        if (!(dwFlags & KEYEVENTF_KEYUP))
        {
            PostMessageW(hotKey.hWnd, WM_HOTKEY, hotKey.nId, MAKELONG(0, bVk));
        }
        else if (hotKey.fsModifiers & MOD_KEYUP)
        {
            PostMessageW(hotKey.hWnd, WM_HOTKEY, hotKey.nId, MAKELONG(MOD_KEYUP, bVk));
        }
        return;
    }
}
