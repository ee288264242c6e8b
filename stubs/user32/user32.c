/* Stand-in for Windows' user32.dll, built as libuser32.so, holding only the four functions that
   FrmLogin calls. Class longs are kept per index for the whole process; ReleaseCapture and
   SendMessage write on stderr what they were asked and return as Windows does. */
#include <stdio.h>

static int indexes[16], values[16], count;

int SetClassLong(void *hwnd, int index, int value)
{
    int i, old;
    for (i = 0; i < count && indexes[i] != index; i++)
        ;
    if (i == count) {
        if (count == 16)
            return 0;
        indexes[count] = index;
        values[count++] = 0;
    }
    old = values[i];
    values[i] = value;
    return old;
}

int GetClassLong(void *hwnd, int index)
{
    int i;
    for (i = 0; i < count; i++)
        if (indexes[i] == index)
            return values[i];
    return 0;
}

int ReleaseCapture(void)
{
    fprintf(stderr, "user32: ReleaseCapture()\n");
    return 1;
}

void *SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    fprintf(stderr, "user32: SendMessage(hWnd=%p, msg=0x%X, wParam=%d, lParam=%d)\n", hwnd, msg, wparam, lparam);
    return 0;
}
