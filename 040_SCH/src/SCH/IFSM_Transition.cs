/*
 * A transition built on the polyline, polygon, graphical object and container interfaces, adding
 * string IDs for its source and target states and a hidden getter that returns its comment as an
 * untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IFSM_Transition : ISch_BasicPolyline, ISch_Polygon, ISch_GraphicalObject, ISch_BasicContainer
{
    [DispId(510258)]
    string GetState_FromStateId();

    [DispId(510259)]
    string GetState_ToStateId();

    [DispId(510260)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SchComment();
}
