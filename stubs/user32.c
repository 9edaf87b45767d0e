/*
 * Stand-in for the two functions of Windows' user32.dll that WindowResize calls.
 * Linux has no user32.dll and no window handles of Windows; Mono loads this library through the
 * dllmap in resize.exe.config. Each call writes one line with its arguments to standard error and
 * returns success. Nothing else.
 */
#include <stdio.h>
#include <stdint.h>

int SetWindowPos(intptr_t hWnd, intptr_t hWndInsertAfter, int x, int y, int width, int height, unsigned int uflags)
{
    fprintf(stderr, "SetWindowPos hWnd=%ld insertAfter=%ld x=%d y=%d width=%d height=%d flags=%u\n",
            (long)hWnd, (long)hWndInsertAfter, x, y, width, height, uflags);
    return 1;
}

int ShowWindow(intptr_t hWnd, int nCmdShow)
{
    fprintf(stderr, "ShowWindow hWnd=%ld nCmdShow=%d\n", (long)hWnd, nCmdShow);
    return 1;
}
