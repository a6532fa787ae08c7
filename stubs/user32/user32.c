/* Stand-in for the two Windows user32.dll calls that KeyForm makes, for machines without the
   Windows desktop: there is no taskbar here, so FindWindowEx finds none and SetWindowPos does
   nothing. Built into libuser32.so beside KeyTest.exe, which maps user32.dll to it. */
void *FindWindowEx(int hwndParent, int hwndChildAfter, const char *lpszClass, const char *lpszWindow)
{
    return 0;
}

int SetWindowPos(void *hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags)
{
    return 0;
}
