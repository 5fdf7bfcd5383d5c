/*
 * Windows Shift virtual-key codes plus a user32 GetKeyState import.
 */
using System.Runtime.InteropServices;

namespace Melnotro.Designer.PcbDrawing.Implementation.Preferences.UI
{
    static class KeyboardNativeMethods
    {
        public const byte VK_SHIFT = 0x10;
        public const byte VK_LSHIFT = 0xA0;
        public const byte VK_RSHIFT = 0xA1;

        /// <summary>
        /// GetKeyState returns a short whose high-order bit is set while the key is down, so a
        /// negative result means the key is pressed.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern short GetKeyState(int vKey);
    }
}
