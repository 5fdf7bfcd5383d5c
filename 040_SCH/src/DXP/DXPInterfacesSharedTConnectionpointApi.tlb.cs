/*
 * Declares one late-bound dispatch interface through which a caller passes a theme, as an untyped
 * object, to apply.
 */
namespace DXP
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IUIThemeSupport
    {
        [DispId(4700)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ApplyUITheme(object argTheme);
    }
}
