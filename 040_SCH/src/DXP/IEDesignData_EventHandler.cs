/*
 * Receives events through a single hidden HandleEvent call whose argument arrives as an untyped
 * object for the handler to inspect.
 */
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDesignData_EventHandler
{
    [DispId(1976)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void HandleEvent([In] object argObject);
}
