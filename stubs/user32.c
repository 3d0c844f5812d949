/* Stand-in for the two calls that Gui.Forms.MessageForm makes into Windows' user32.dll.
 * Linux has no Windows window manager, so this plain library only lets the dialog run under
 * Mono: no window has an owner, and no message is delivered. On Windows the real user32.dll
 * is used and this file is not built. */
#include <stdint.h>

intptr_t GetWindow(intptr_t hwnd, int cmd)
{
    return 0;
}

intptr_t SendMessage(intptr_t hwnd, int message, int wParam, intptr_t lParam)
{
    return 0;
}
