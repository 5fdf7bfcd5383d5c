/*
 * Reads the geometry of one edge through IDispatch. FirstParameter and LastParameter give the
 * parameter range, and a value in that range can be passed to GetPoint. GetCircle and GetLine
 * return the underlying curve, and GetEdgeCurveType reports its kind as a uint. Tesselate takes a
 * deflection, and its points are read back with TesselatePointCount and GetTesslatePoint.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB3D_Edge
    {
        /// <summary>
        /// Status is the int return; the actual parameter value arrives through the out double.
        /// </summary>
        [DispId(520147)]
        int FirstParameter(out double argpResultParameter);

        [DispId(520148)]
        int LastParameter(out double argpResultParameter);

        [DispId(520149)]
        int GetEdgeCurveType(out uint argpResultType);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520150)]
        int GetCircle(out IGeomCircle argpResultCircle);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520151)]
        int GetPoint(double argparameter, out IGeomPoint3D argpResultPoint);

        /// <summary>
        /// Takes the deflection as a double; the points are then counted and fetched by int index.
        /// </summary>
        [DispId(520152)]
        int Tesselate(double argdeflection);

        [DispId(520153)]
        int TesselatePointCount(out int argpResultCount);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520154)]
        int GetTesslatePoint(int argIndex, out IGeomPoint3D argpResultPoint);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520155)]
        int GetLine(out IGeomLine argpResultLine);
    }
}
