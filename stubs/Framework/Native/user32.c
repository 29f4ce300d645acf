/*
 * Stand-in for the Windows desktop's user32.dll (a host part): Mono loads libuser32.so for the
 * DTM's [DllImport("user32.dll")]. There is no foreground window here: dialogs get no owner.
 */
void *GetForegroundWindow(void)
{
    return 0;
}
