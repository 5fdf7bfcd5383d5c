/*
 * Extends an asynchronous result with a users value passed as an untyped object in both
 * directions. Both calls are hidden from IntelliSense, so callers cast the value themselves.
 */
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_UsersResult : IEDM_AsyncSimpleResult, IEDM_AsyncResult
{
    [DispId(1908)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetUsers();

    [DispId(1909)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetUsers([In] object argValue);
}
