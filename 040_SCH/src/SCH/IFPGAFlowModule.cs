/*
 * Dispatch interface whose single hidden member returns the vendor tool manager as an untyped
 * object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IFPGAFlowModule
{
    [DispId(509009)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVendorToolManager();
}
