/*
 * Imports the Win32 StrCmpLogicalW function, which compares strings and treats runs of digits as
 * numbers, so "Layer2" sorts before "Layer10".
 */
using System.Runtime.InteropServices;
using System.Security;

namespace Melnotro.Designer.LayerStackManager.Implementation.UI.Editor
{
    [SuppressUnmanagedCodeSecurity]
    internal static class NativeMethods
    {
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrCmpLogicalW(string psz1, string psz2); //compares two strings with numbers
    }
}
