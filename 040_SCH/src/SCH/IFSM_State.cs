/*
 * A parametrized, graphical container object that adds one hidden getter, which returns its
 * schematic comment as an untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IFSM_State : ISch_ParametrizedGroup, ISch_GraphicalObject, ISch_BasicContainer
{
    [DispId(510257)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SchComment();
}
