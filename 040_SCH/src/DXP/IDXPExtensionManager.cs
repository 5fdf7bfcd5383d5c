/*
 * Gives hidden, untyped access to the extension manager's settings through a single DispId-bound
 * call.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPExtensionManager
{
    [DispId(2554)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_Settings();
}
