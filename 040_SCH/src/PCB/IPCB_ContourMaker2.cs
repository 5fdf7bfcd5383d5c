/*
 * Extends the contour maker with ten more MakeContour variants, numbered 10 to 19. Their parameter
 * lists and order of primitive kinds repeat variants 0 to 9 of the base interface. Their DispIds
 * sit in a separate range from the base members, so adding members to one interface does not shift
 * the DispIds of the other.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ContourMaker2 : IPCB_ContourMaker
    {

        /// <summary>
        /// The argPrim, argExpansion, argLayer order is the same as in Internal_MakeContour, so
        /// code can move between the two variants by changing only the method name.
        /// </summary>
        [DispId(0x7B9D4)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_10(object argPrim, int argExpansion, int argLayer);

        [DispId(0x7B9D5)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_11(object argTrack, int argExpansion, int argLayer);

        [DispId(0x7B9D6)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_12(object argPad, int argExpansion, int argLayer);

        [DispId(0x7B9D7)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_13(object argFill, int argExpansion, int argLayer);

        /// <summary>
        /// Vias and arcs keep the same slot order as in the base interface, 14 and 15 here against
        /// 4 and 5 there.
        /// </summary>
        [DispId(0x7B9D8)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_14(object argVia, int argExpansion, int argLayer);

        [DispId(0x7B9D9)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_15(object argArc, int argExpansion, int argLayer);

        [DispId(0x7B9DA)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_16(object argRegion, int argExpansion, int argLayer);

        [DispId(0x7B9DB)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_17(object argText, int argExpansion, int argLayer);

        [DispId(0x7B9DC)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_18(object argPoly, int argExpansion, int argLayer);

        /// <summary>
        /// The split-plane variant closes the range, matching Internal_MakeContour_9 in the base
        /// interface.
        /// </summary>
        [DispId(0x7B9DD)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MakeContour_19(object argSplitPlane, int argExpansion, int argLayer);
    }

}
