/*
 * Declares a dispatch interface that hands out options and catalog objects, both untyped, through
 * hidden Internal_ accessors bound by DispId.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IActiveBomManager
{
    [DispId(515406)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOptions();

    [DispId(520933)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCatalog();
}
