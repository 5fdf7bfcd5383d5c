/*
 * Applies a typed UI theme through the interface member, which takes it as an object.
 */
namespace DXP;

public static class IUIThemeSupportHelper
{
    extension(IUIThemeSupport uithemesupportIntf)
    {
        public void ApplyUITheme(IUITheme argTheme)
        {
            object i = argTheme;
            uithemesupportIntf.ApplyUITheme(i);
        }
    }
}
