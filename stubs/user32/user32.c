/* Stand-in (not part of the product): the one user32.dll call the program makes, for Mono on Linux
 * (App.config maps user32.dll here). Nothing registers hot keys on this system, so, as on Windows
 * for an id that was never registered, there is none to release: UnregisterHotKey returns FALSE. */
int UnregisterHotKey(void *hWnd, int id)
{
    (void)hWnd;
    (void)id;
    return 0;
}
