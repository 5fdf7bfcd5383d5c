/*
 * A boundary cell within a BSDL entity, which inherits its descriptions and owning entity from
 * IBSDLObject. It reports its cell number, port id, control cell number and current value
 * directly. Its kind, function, safe bit, disable value and disable result come back as raw ints
 * through hidden Internal_ members. The linked pin, control cell and target cell are returned as
 * untyped objects that callers must cast.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBoundaryCell : IBSDLObject
    {
        [DispId(503501)]
        int GetCellNumber();

        [DispId(503502)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetCellKind();

        [DispId(503503)]
        string GetPortId();

        [DispId(503504)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetCellFunction();

        [DispId(503505)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetSafeBit();

        [DispId(503506)]
        int GetControlCellNumber();

        [DispId(503507)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetDisableValue();

        [DispId(503508)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetDisableResult();

        [DispId(503509)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPin();

        [DispId(503510)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetControlCell();

        [DispId(503511)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTargetCell();

        [DispId(503512)]
        int GetCurrentValue();
    }
}
