/*
 * Declares a late-bound COM interface, based on IBSDLObject, for a scan pin. It gives the pin's
 * name, number, direction and kind (both as int), its pin mapping, its boundary cells by count and
 * index, and its current int value.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IScanPin : IBSDLObject
    {
        /// <summary>
        /// Direction and kind are returned as plain int, and the names of their values are not
        /// given on this interface.
        /// </summary>
        [DispId(0x7aec2)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetDirection();
        [DispId(0x7aec3)]
        string GetPinName();
        [DispId(0x7aec4)]
        string GetPinNumber();
        [DispId(0x7aec5)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetKind();
        [DispId(0x7aec6)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPinMapping();
        [DispId(0x7aec7)]
        int GetBoundaryCellCount();
        /// <summary>
        /// argIndex is bounded by GetBoundaryCellCount, and each cell comes back as object.
        /// </summary>
        [DispId(0x7aec8)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBoundaryCell(int argIndex);
        [DispId(0x7aec9)]
        int GetCurrentValue();
    }
}
