/*
 * Reads theme colors by name or by element and state, returning the bool from the interface and
 * the color as an int.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IUIThemeHelper
{
    public static bool GetThemeColor(this IUITheme uithemeIntf, string argColorName, out int argColor)
    {
        // The color goes through a local so argColor is only written after the interface call
        // returns; if the call throws, nothing is copied.
        int
            outArgColor;
        bool
            result = uithemeIntf.GetThemeColor(argColorName, out outArgColor);
        argColor = outArgColor;
        return result;
    }

    public static bool GetElementColor(this IUITheme uithemeIntf, string argElement, string argState, out int argColor)
    {
        int
            outArgColor;
        bool
            result = uithemeIntf.GetElementColor(argElement, argState, out outArgColor);
        argColor = outArgColor;
        return result;
    }
}
}
