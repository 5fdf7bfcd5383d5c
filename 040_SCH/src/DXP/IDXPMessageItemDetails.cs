/*
 * Gives hidden access to the root item of a message's details as an untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPMessageItemDetails
{
    [DispId(2532)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRootItem();
}
