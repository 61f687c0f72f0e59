/* Stand-in for three functions of Windows' user32.dll that the sales condition screen (FormKosulYeni) declares for the
   clipboard viewer chain. Under Mono no window gets the chain's messages, so the chain holds no other viewer:
   SetClipboardViewer gives no next viewer (NULL), ChangeClipboardChain has nothing to unlink (FALSE) and SendMessage
   has no window to send to (0). Built by LanneDex's build; LanneDex.exe.config maps the three names here. */
#include <stddef.h>

void *SetClipboardViewer(void *hWndNewViewer) { return NULL; }

int ChangeClipboardChain(void *hWndRemove, void *hWndNewNext) { return 0; }

int SendMessage(void *hWnd, int Msg, void *wParam, void *lParam) { return 0; }
