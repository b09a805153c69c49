/*
 * Turns a WPF Key into the character it would type under the current keyboard layout and modifier
 * state. The key becomes a virtual-key code and then a scan code, and ToUnicode combines both with
 * a snapshot of the 256-byte key state. The result is null when no character comes out.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Input;

namespace VALMEBEX.Client.View.HelperClasses
{
    public static class KeyboardHelper
    {
        [DllImport("user32.dll")]
        public static extern int ToUnicode(
            uint wVirtKey,
            uint wScanCode,
            byte[] lpKeyState,
            [Out, MarshalAs(UnmanagedType.LPWStr)]
            StringBuilder pwszBuff,
            int cchBuff,
            uint wFlags);

        [DllImport("user32.dll")]
        public static extern bool GetKeyboardState(byte[] lpKeyState);

        [DllImport("user32.dll")]
        public static extern uint MapVirtualKey(uint uCode, MapType uMapType);

        public enum MapType : uint
        {
            MAPVK_VK_TO_VSC = 0x0,
            MAPVK_VSC_TO_VK = 0x1,
            MAPVK_VK_TO_CHAR = 0x2,
            MAPVK_VSC_TO_VK_EX = 0x3,
        }

        public static char? GetCharFromKey(Key key)
        {
            char? ch = null;

            int virtualKey = System.Windows.Input.KeyInterop.VirtualKeyFromKey(key);

            // GetKeyboardState fills one byte per virtual key, and the high bit marks a key held
            // down, so a held Shift or AltGr changes the character.
            byte[] keyboardState = new byte[256];
            GetKeyboardState(keyboardState);

            uint scanCode = MapVirtualKey((uint)virtualKey, MapType.MAPVK_VK_TO_VSC);
            // Capacity 2 lets ToUnicode write up to two UTF-16 units, and that capacity is passed
            // as cchBuff.
            StringBuilder stringBuilder = new StringBuilder(2);

            int result = ToUnicode((uint)virtualKey, scanCode, keyboardState, stringBuilder, stringBuilder.Capacity, 0);
            switch (result)
            {
                case -1:
                case 0:
                    // dead key or no char 
                    break;
                case 1:
                    ch = stringBuilder[0];
                    break;
                // ToUnicode returns the number of units it wrote, for example 2 when a stored dead
                // key cannot combine with this key; only the first unit is kept.
                default:
                    // more than 1 -> return char anyways
                    ch = stringBuilder[0];
                    break;
            }
            return ch;
        }
    }
}
