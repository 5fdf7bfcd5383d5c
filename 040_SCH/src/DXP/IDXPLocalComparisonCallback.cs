/*
 * Defines the hidden callback through which the host hands back a comparison result as an untyped
 * object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPLocalComparisonCallback
{
    [DispId(6126)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Handle(object argResult);
}
