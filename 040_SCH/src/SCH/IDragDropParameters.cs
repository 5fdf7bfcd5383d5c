/*
 * Extends the DXP drag-drop object with a parameter count and a hidden indexed getter that returns
 * each parameter as an untyped object for callers to cast.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDragDropParameters : DXP.IDragDropObject
{
    [DispId(504243)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParameter(int argI);

    [DispId(504244)]
    int ParameterCount();
}
