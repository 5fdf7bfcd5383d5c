/*
 * Reads the geometry of one face through IDispatch. It works over a U range and a V range, and
 * GetFaceSurfaceType gives a uint kind. Depending on that kind, the face can be read as a plane,
 * cylinder, cone or sphere. Every call returns an int and passes its value through an out
 * parameter.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB3D_Face
    {
        [DispId(520137)]
        int GetFaceSurfaceType(out uint argpResultType);

        /// <summary>
        /// First/Last U and V give the two parameter ranges that GetPoint's argU and argV are taken
        /// from.
        /// </summary>
        [DispId(520138)]
        int FirstUParameter(out double argpResultParameter);

        [DispId(520139)]
        int LastUParameter(out double argpResultParameter);

        [DispId(520140)]
        int FirstVParameter(out double argpResultParameter);

        [DispId(520141)]
        int LastVParameter(out double argpResultParameter);

        /// <summary>
        /// Evaluates a 3D point at a (U, V) pair and returns it as IGeomPoint3D.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520142)]
        int GetPoint(double argU, double argV, out IGeomPoint3D argpResultPoint);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520143)]
        int GetPlane(out IGeomPlane argpResultPlane);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520144)]
        int GetCylinder(out IGeomCylinder argpResultCylinder);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520145)]
        int GetCone(out IGeomCone argpResultCone);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520146)]
        int GetSphere(out IGeomSphere argpResultSphere);
    }
}
