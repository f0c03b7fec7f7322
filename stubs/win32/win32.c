/*
 * Stand-in for the two Windows calls that SelfHost's Main makes: GetConsoleWindow (Kernel32)
 * and ShowWindow (user32.dll). Mono finds them when this file is built as libKernel32.so and
 * libuser32.so in the exe's folder (SelfHost.csproj does that). There is no console window
 * here, so GetConsoleWindow returns none and ShowWindow does nothing.
 */
#include <stddef.h>

void *GetConsoleWindow(void)
{
    return NULL;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    return 0;
}
