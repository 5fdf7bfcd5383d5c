/*
 * Typed wrappers over ISDFGraphicalView for its charts and painter, screen to client-mils
 * conversion, hit-testing, redraw, zoom and chart-tab placement. Points and rectangles are
 * converted to DXP interfaces on the way in, and returned points are wrapped in new Point values.
 * Primitives, plots and waves are widened to object.
 */
using DXP;

namespace SCH
{
    public static class ISDFGraphicalViewHelper
    {
        public static IChartCollection GetProperty_Charts(this ISDFGraphicalView sdfgraphicalviewIntf)
        {
            return sdfgraphicalviewIntf.Internal_GetProperty_Charts() as IChartCollection;
        }

        public static IPainter GetProperty_Painter(this ISDFGraphicalView sdfgraphicalviewIntf)
        {
            return sdfgraphicalviewIntf.Internal_GetProperty_Painter() as IPainter;
        }

        public static Point ScreenToClientMils(this ISDFGraphicalView sdfgraphicalviewIntf, Point argP)
        {
            DXP.IPoint argPIntf = argP;
            // ScreenToClientMils and ClientMilsToScreen each return a fresh Point; the view does
            // the conversion itself.
            return new Point(sdfgraphicalviewIntf.Internal_ScreenToClientMils(argPIntf) as DXP.IPoint);
        }

        public static Point ClientMilsToScreen(this ISDFGraphicalView sdfgraphicalviewIntf, Point argP)
        {
            DXP.IPoint argPIntf = argP;
            return new Point(sdfgraphicalviewIntf.Internal_ClientMilsToScreen(argPIntf) as DXP.IPoint);
        }

        /// <summary>
        /// The coordinates go in as two ints, and a result that is not an IPrimitive comes back as
        /// null.
        /// </summary>
        public static IPrimitive GetEditablePrimitiveAtXY(this ISDFGraphicalView sdfgraphicalviewIntf, int argX, int argY)
        {
            return sdfgraphicalviewIntf.Internal_GetEditablePrimitiveAtXY(argX, argY) as IPrimitive;
        }

        public static void GraphicallyInvalidate(this ISDFGraphicalView sdfgraphicalviewIntf, IPrimitive argPrimitive)
        {
            object argPrimitiveIntf = argPrimitive;
            sdfgraphicalviewIntf.GraphicallyInvalidate(argPrimitiveIntf);
        }

        public static void GraphicallyHighlight(this ISDFGraphicalView sdfgraphicalviewIntf, IPrimitive argPrimitive, bool argHide)
        {
            object argPrimitiveIntf = argPrimitive;
            sdfgraphicalviewIntf.GraphicallyHighlight(argPrimitiveIntf, argHide);
        }

        /// <summary>
        /// argDC is a raw unsigned handle passed straight through, and this wrapper neither opens
        /// nor releases it.
        /// </summary>
        public static void DrawPrimitiveToDC(this ISDFGraphicalView sdfgraphicalviewIntf, uint argDC, IPrimitive argPrimitive)
        {
            object argPrimitiveIntf = argPrimitive;
            sdfgraphicalviewIntf.DrawPrimitiveToDC(argDC, argPrimitiveIntf);
        }

        /// <summary>
        /// The rect is converted to DXP.IRect and the plot is widened to object, so a null plot is
        /// passed on as null.
        /// </summary>
        public static void ZoomToRect(this ISDFGraphicalView sdfgraphicalviewIntf, Rect argRect, bool argZoomAtCursorFlag, IPlot argPlot)
        {
            DXP.IRect argRectIntf = argRect;
            object argPlotIntf = argPlot;
            sdfgraphicalviewIntf.ZoomToRect(argRectIntf, argZoomAtCursorFlag, argPlotIntf);
        }

        public static int GetChartTabDropIndex(this ISDFGraphicalView sdfgraphicalviewIntf, Point argMousePos, ref int argScrollInterval, ref int argScrollDir)
        {
            DXP.IPoint argMousePosIntf = argMousePos;
            // The two ref ints go straight to the view, so whatever it writes lands in the
            // caller's variables. The drop index is the view's return value.
            return sdfgraphicalviewIntf.GetChartTabDropIndex(argMousePosIntf, ref argScrollInterval, ref argScrollDir);
        }

        public static Point GetChartTabInsertionPoint(this ISDFGraphicalView sdfgraphicalviewIntf, int argTabIndex)
        {
            return new Point(sdfgraphicalviewIntf.Internal_GetChartTabInsertionPoint(argTabIndex) as DXP.IPoint);
        }

        /// <summary>
        /// The cursor index is passed unchanged, alongside the wave widened to object.
        /// </summary>
        public static void EnableCursor(this ISDFGraphicalView sdfgraphicalviewIntf, int argCursorIndex, IPlottedWave argWave)
        {
            object argWaveIntf = argWave;
            sdfgraphicalviewIntf.EnableCursor(argCursorIndex, argWaveIntf);
        }

    }
}
