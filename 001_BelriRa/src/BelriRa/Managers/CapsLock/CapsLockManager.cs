using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelriRa.Managers.CapsLock
{
    /// <summary>
    /// The keyboard's Caps Lock state; turning it off presses and releases the Caps Lock key once.
    /// </summary>
    public static class CapsLockManager
    {
        private const byte VK_CAPITAL = 0x14;
        private const uint KEYEVENTF_EXTENDEDKEY = 1, KEYEVENTF_KEYUP = 2;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte virtualKey, byte scanCode, uint flags, UIntPtr extraInfo);

        public static bool IsCapsLockOn() => Control.IsKeyLocked(Keys.CapsLock);

        public static void DisableCapsLock()
        {
            keybd_event(VK_CAPITAL, 0x45, KEYEVENTF_EXTENDEDKEY, UIntPtr.Zero);
            keybd_event(VK_CAPITAL, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
