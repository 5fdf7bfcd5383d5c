/*
 * Casts Internal_CurrentUITheme's result to IUITheme with as.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IUIThemeManagerHelper
{
    public static IUITheme CurrentUITheme(this IUIThemeManager uithememanagerIntf)
    {
        return uithememanagerIntf.Internal_CurrentUITheme() as IUITheme;
    }
}
}
