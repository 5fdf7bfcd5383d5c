/*
 * Windows constants and kernel32 and user32 imports, plus helpers that turn a native function
 * address into a managed delegate of a given type. Each helper returns null instead of throwing
 * when the module handle or address is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    public static class WindowsAPI
    {
        //Window styles
        public const uint WS_POPUP = 0x80000000;
        public const uint WS_CHILD = 0x40000000;

        public const uint WS_EX_APPWINDOW = 0x00040000;

        public const int DLGCWANTARROWS = 0x0001;
        public const int DLGCWANTTAB = 0x0002;
        public const int DLGCWANTALLKEYS = 0x0004;

        public const int WSTHICKFRAME = unchecked((int)0x00040000);

        public const uint WMKEYDOWN = 0x0100;
        public const uint WMSYSKEYDOWN = 0x0104;
        public const uint WMGETDLGCODE = 0x0087;

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hLib, String procName);
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(String libFilePath);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        public static Delegate GetFunctionAddress(IntPtr dllModule, string functionName, Type t)
        {
            if (dllModule == IntPtr.Zero) 
                return null;
            // The module must already be loaded; a name it does not export gives a zero address
            // and so a null result.
            IntPtr address = GetProcAddress(dllModule, functionName);
            if (address == IntPtr.Zero)
                return null;
            // t must be a non-generic delegate type whose signature matches the native function;
            // Marshal throws ArgumentException for a type that is not a delegate.
            return Marshal.GetDelegateForFunctionPointer(address, t);
        }

        public static Delegate GetDelegateFromIntPtr(IntPtr address, Type t)
        {
            if (address == IntPtr.Zero)
                return null;
            return Marshal.GetDelegateForFunctionPointer(address, t);
        }

        public static Delegate GetDelegateFromIntPtr(int address, Type t)
        {
            if (address == 0)
                return null;
            // This overload widens an int address to IntPtr, so it only covers addresses that fit
            // in 32 bits.
            return Marshal.GetDelegateForFunctionPointer(new IntPtr(address), t);
        }
    }
}
