/*
 * Declares a late-bound COM service that builds contours from board primitives. It offers one
 * MakeContour variant per primitive kind, plus helpers that append a square, a slot or an arc to a
 * contour the caller already holds. The arc resolution setting is read and written through a
 * getter and setter pair. Results come back as untyped objects that the caller must cast.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ContourMaker
    {

        /// <summary>
        /// ArcResolution is a plain int state value with a getter and setter and no other checks in
        /// this interface.
        /// </summary>
        [DispId(0x7B37C)]
        int GetState_ArcResolution();

        [DispId(0x7B37D)]
        void SetState_ArcResolution(int argValue);

        /// <summary>
        /// IDispatch member names must be unique, so the variants carry numbered suffixes, each
        /// with its own DispId. Every variant takes the shape as object, then an int expansion and
        /// an int layer, in that same order.
        /// </summary>
        [DispId(0x7B37E)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour(object argPrim, int argExpansion, int argLayer);

        [DispId(0x7B37F)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_1(object argTrack, int argExpansion, int argLayer);

        [DispId(0x7B380)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_2(object argPad, int argExpansion, int argLayer);

        [DispId(0x7B381)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_3(object argFill, int argExpansion, int argLayer);

        [DispId(0x7B382)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_4(object argVia, int argExpansion, int argLayer);

        [DispId(0x7B383)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_5(object argArc, int argExpansion, int argLayer);

        [DispId(0x7B384)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_6(object argRegion, int argExpansion, int argLayer);

        [DispId(0x7B385)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_7(object argText, int argExpansion, int argLayer);

        [DispId(0x7B386)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_8(object argPoly, int argExpansion, int argLayer);

        [DispId(0x7B387)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_9(object argSplitPlane, int argExpansion, int argLayer);

        /// <summary>
        /// These helpers return void, so their output can only appear in argContour, the contour
        /// the caller passes in.
        /// </summary>
        [DispId(0x7B388)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void MakeContour_AddSquare(object argContour, int argXc, int argYc, int argxSize, int argySize, int argExpansion);

        [DispId(0x7B389)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void MakeContour_AddSlot(object argContour, int argXc, int argYc, int argxSize, int argySize, int argExpansion);

        /// <summary>
        /// Angles are doubles, while the centre and radius are ints. argClockwise selects the
        /// direction of the arc.
        /// </summary>
        [DispId(0x7B38A)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddArcToContour(object argContour, double argStartAngle, double argEndAngle, int argcx, int argcy, int argRadius, bool argClockwise);
    }

}
