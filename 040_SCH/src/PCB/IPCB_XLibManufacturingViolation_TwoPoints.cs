/*
 * Reads the two coordinate points of a manufacturing violation through late-bound IDispatch calls,
 * each routed by its DispId.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Dispinterface PCB_XLibManufacturingViolation_TwoPoints
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_XLibManufacturingViolation_TwoPoints
{

    /// <summary>
    /// Hidden from editor completion by EditorBrowsable, but still callable through dispatch.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(523195)]
    ICoordPoint Internal_GetPoint1();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(523196)]
    ICoordPoint Internal_GetPoint2();
}
