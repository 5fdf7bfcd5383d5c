/*
 * Declares a late-bound COM interface for a graphical view. It gives the view's handles, charts,
 * painter and last clicked point, converts between pixels, screen points and mils, and finds,
 * invalidates and highlights primitives. It can draw the whole view or one primitive to a device
 * context, zoom to a rectangle, report chart and plot sizes, place chart tabs, write a metafile,
 * and enable or disable cursors. Handles and device contexts are passed as uint, and primitives,
 * charts, the painter, plots and waves as object.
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
    public interface ISDFGraphicalView
    {
        /// <summary>
        /// Both handles are returned as 32-bit uint, so the signatures hold only 32-bit handle
        /// values.
        /// </summary>
        [DispId(0x7bdbb)]
        uint GetProperty_WindowHandle();
        [DispId(0x7bdbc)]
        uint GetProperty_Handle();
        [DispId(0x7bdbd)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_Charts();
        [DispId(0x7bdbe)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_Painter();
        [DispId(0x7bdbf)]
        int GetProperty_LastClickedX();
        [DispId(0x7bdc0)]
        int GetProperty_LastClickedY();
        [DispId(0x7bdc1)]
        void CreateBarManager();
        /// <summary>
        /// These two methods convert whole points through DXP.IPoint. The four methods after them
        /// convert one axis at a time as int.
        /// </summary>
        [DispId(0x7bdc2)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DXP.IPoint Internal_ScreenToClientMils(DXP.IPoint argP);
        [DispId(0x7bdc3)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DXP.IPoint Internal_ClientMilsToScreen(DXP.IPoint argP);
        [DispId(0x7bdc4)]
        int XPixelsToMils(int argXPixels);
        [DispId(0x7bdc5)]
        int YPixelsToMils(int argYPixels);
        [DispId(0x7bdc6)]
        int XMilsToPixels(int argXMils);
        [DispId(0x7bdc7)]
        int YMilsToPixels(int argYMils);
        /// <summary>
        /// The primitive found at the given x and y comes back as object, and it is the kind of
        /// value GraphicallyInvalidate, GraphicallyHighlight and DrawPrimitiveToDC take.
        /// </summary>
        [DispId(0x7bdc8)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEditablePrimitiveAtXY(int argX, int argY);
        [DispId(0x7bdc9)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void GraphicallyInvalidate(object argPrimitive);
        [DispId(0x7bdca)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void GraphicallyHighlight(object argPrimitive, bool argHide);
        /// <summary>
        /// RedrawToDC and DrawPrimitiveToDC take the device context as uint, so the signatures hold
        /// only 32-bit handle values.
        /// </summary>
        [DispId(0x7bdcb)]
        void RedrawToDC(uint argDC);
        [DispId(0x7bdcc)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DrawPrimitiveToDC(uint argDC, object argPrimitive);
        [DispId(0x7bdcd)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ZoomToRect(DXP.IRect argRect, bool argZoomAtCursorFlag, object argPlot);
        /// <summary>
        /// Chart width and height are given both in pixels and in mils, while plot width is given
        /// in mils only.
        /// </summary>
        [DispId(0x7bdce)]
        int GetChartWidthInPixels();
        [DispId(0x7bdcf)]
        int GetChartHeightInPixels();
        [DispId(0x7bdd0)]
        int GetChartWidthInMils();
        [DispId(0x7bdd1)]
        int GetChartHeightInMils();
        [DispId(0x7bdd2)]
        int GetPlotWidthInMils();
        [DispId(0x7bdd3)]
        void UpdateEnvironment();
        /// <summary>
        /// GetChartTabDropIndex returns an int index and, through its two ref parameters, also
        /// hands back a scroll interval and a scroll direction.
        /// </summary>
        [DispId(0x7bdd4)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetChartTabDropIndex(DXP.IPoint argMousePos, ref int argScrollInterval, ref int argScrollDir);
        [DispId(0x7bdd5)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DXP.IPoint Internal_GetChartTabInsertionPoint(int argTabIndex);
        /// <summary>
        /// argClipboardFlag is passed along with the file name, so one call covers both the file
        /// case and the clipboard case.
        /// </summary>
        [DispId(0x7bdd6)]
        void PerformWriteMetafile(string argFileName, bool argClipboardFlag);
        /// <summary>
        /// EnableCursor picks a cursor by int index and ties it to a wave passed as object, while
        /// DisableCursor needs only the index.
        /// </summary>
        [DispId(0x7bdd7)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void EnableCursor(int argCursorIndex, object argWave);
        [DispId(0x7bdd8)]
        void DisableCursor(int argCursorIndex);
    }
}
