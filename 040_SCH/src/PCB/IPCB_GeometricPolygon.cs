/*
 * Declares a dispatch interface over a polygon built from indexed contours, each with an is-hole
 * flag that can be read and written by index. Contours are added from an existing contour object,
 * with or without a hole flag, or as an empty contour. Replicate and the add calls return untyped
 * objects, and the area comes back as a double.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GeometricPolygon
    {
        [DispId(505254)]
        int GetState_Count();
        [DispId(505255)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Contour(
            int argI);
        [DispId(505256)]
        bool GetState_IsHole(
            int argI);
        [DispId(505257)]
        void SetState_IsHole(
            int argI,
            bool argValue);
        [DispId(505258)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddContourIsHole(
            object argContour,
            bool argIsHole);
        [DispId(505259)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddContour(
            object argContour);
        [DispId(505260)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddEmptyContour();
        [DispId(505261)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Replicate();
        [DispId(505262)]
        double GetState_Area();

    }
}
