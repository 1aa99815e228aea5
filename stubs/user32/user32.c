/* Stand-in for the Windows keyboard function GetKeyState that UltraAddressBox calls through
   [DllImport("user32.dll")]: a keyboard with no key down or toggled, so Caps Lock reads off. */
short GetKeyState(int keyCode)
{
    (void)keyCode;
    return 0;
}
