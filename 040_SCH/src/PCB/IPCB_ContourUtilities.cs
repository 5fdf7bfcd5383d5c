/*
 * Declares a late-bound COM service of geometry operations on contours and polygons: area, point
 * containment, winding direction, touch tests, boolean clipping, splitting and batch unions. Every
 * shape is passed as an untyped object. Operations that build a shape return void and write into a
 * result object the caller passes in.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ContourUtilities
    {

        /// <summary>
        /// The contour is taken as an argument here, unlike IPCB_Contour.GetState_Area, which reads
        /// the area of its own instance.
        /// </summary>
        [DispId(0x7B9CD)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        double ContourArea(object argContour);

        [DispId(0x7B9CE)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool PointInContour(object argContour, int argx, int argy);

        [DispId(0x7B9CF)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ContourIsCW(object argContour);

        [DispId(0x7B9D0)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GeometricPolygonsTouch(object argGeometricPolygon, object argBGeometricPolygon);

        /// <summary>
        /// argSetOperation is an int code passed straight through. The three Clip methods differ
        /// only in whether each operand is a polygon set or a single contour, and in every one the
        /// result goes into argResultPolygon.
        /// </summary>
        [DispId(0x7B9D1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ClipSetSet(int argSetOperation, object argGeometricPolygon, object argBGeometricPolygon, object argResultPolygon);

        [DispId(0x7B9D2)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ClipSetContour(int argSetOperation, object argGeometricPolygon, object argContour, object argResultPolygon);

        [DispId(0x7B9D3)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ClipContourContour(int argSetOperation, object argContour, object argBContour, object argResultPolygon);

        /// <summary>
        /// The connected pieces are written into argConnectedPolygons, which the caller supplies,
        /// because the method returns nothing.
        /// </summary>
        [DispId(0x7C1F2)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SplitIntoConnectedPolygons(object argGeometricPolygon, object argConnectedPolygons);

        /// <summary>
        /// The batch unions take a whole collection of inputs in a single call and write the merged
        /// shape into argResultPolygon.
        /// </summary>
        [DispId(0x7CB96)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void UnionBatchSet(object argPolygons, object argResultPolygon);

        [DispId(0x7CB97)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void UnionBatchContour(object argContours, object argResultPolygon);

        /// <summary>
        /// This is the only member here that returns a new object rather than filling one the
        /// caller passes in.
        /// </summary>
        [DispId(0x7F544)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateInterfaceList();
    }

}
