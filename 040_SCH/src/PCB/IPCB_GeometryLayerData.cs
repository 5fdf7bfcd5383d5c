/*
 * Declares a dispatch interface that exposes layer geometry as three separately counted lists: uni
 * shapes, arcs and polygons, each split by a cutout flag. A caller reads a count for a given
 * argIsCutout and then fetches each entry by index with the same flag. Every field of an entry
 * comes back through out parameters, together with an int z range and a color id.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GeometryLayerData
    {
        [DispId(513461)]
        int UniCount(
            bool argIsCutout);
        /// <summary>
        /// All eleven results are out parameters, so the caller must declare a local for each one,
        /// even when it needs only a few.
        /// </summary>
        [DispId(513462)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Uni(
            bool argIsCutout,
            int argIndex,
            out float argPosX,
            out float argPosY,
            out float argDirX,
            out float argDirY,
            out float argSizeX,
            out float argSizeY,
            out float argRadius,
            out int argLowZ,
            out int argHighZ,
            out IPCB_ColorID argColorID);
        [DispId(513463)]
        int ArcCount(
            bool argIsCutout);
        [DispId(513464)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Arc(
            bool argIsCutout,
            int argIndex,
            out float argCenterX,
            out float argCenterY,
            out float argngleStart,
            out float argngleEnd,
            out float argRadius,
            out float argWidth,
            out int argLowZ,
            out int argHighZ,
            out IPCB_ColorID argColorID);
        [DispId(513465)]
        int PolyCount(
            bool argIsCutout);
        /// <summary>
        /// Besides the copper polygon and two flags, this returns nine floats named as a
        /// three-by-three matrix in row-column order, m00 through m22, followed by the z range and
        /// the color.
        /// </summary>
        [DispId(513466)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Poly(
            bool argIsCutout,
            int argIndex,
            out IPCB_CopperPolygon argCopperPoly,
            out bool argIsCore,
            out bool argOutline,
            out float argm00,
            out float argm01,
            out float argm02,
            out float argm10,
            out float argm11,
            out float argm12,
            out float argm20,
            out float argm21,
            out float argm22,
            out int argLowZ,
            out int argHighZ,
            out IPCB_ColorID argColorID);

    }
}
