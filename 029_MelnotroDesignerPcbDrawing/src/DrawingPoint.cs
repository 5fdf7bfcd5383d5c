/*
 * Holds one position that can be read in page, canvas, window or screen coordinates, computing
 * each form on first read and caching it. A point starts from a page or a window position. Canvas
 * coordinates are the hub, so reading the page form of a window point converts window to canvas to
 * page through the renderer. The helper turns an item renderer's control points into such points
 * tied to that renderer.
 */
#nullable enable
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items;

namespace Melnotro.Designer.PcbDrawing
{
    public class DrawingPoint
    {
        private Point? pagePoint;
        private Point? canvasPoint;
        private Point? windowPoint;
        private System.Drawing.Point? screenPoint;

        /// <summary>
        /// Private, so every instance comes from a factory that sets exactly one starting form.
        /// </summary>
        private DrawingPoint(IDrawingPageRenderer pageRenderer)
        {
            PageRenderer = pageRenderer;
        }

        public static DrawingPoint CreateFromPagePoint(Point pagePoint, IDrawingPageRenderer pageRenderer)
        {
            return new DrawingPoint(pageRenderer){ pagePoint = pagePoint };
        }

        public static DrawingPoint CreateFromWindowPoint(Point windowPoint, IDrawingPageRenderer pageRenderer)
        {
            return new DrawingPoint(pageRenderer){ windowPoint = windowPoint };
        }

        public IDrawingPageRenderer PageRenderer { get; }
        public Point AsPagePoint
        {
            get
            {
                // A point built from a window position reaches page coordinates through
                // AsCanvasPoint.
                if (pagePoint == null) { pagePoint = PageRenderer.PointOnCanvasToPage(AsCanvasPoint); }
                return pagePoint.Value;
            }
        }

        public Point AsCanvasPoint
        {
            get
            {
                if (canvasPoint == null)
                {
                    // The page form is tried before the window form; with neither set, this
                    // throws.
                    if (pagePoint != null) { canvasPoint = PageRenderer.PointOnPageToCanvas(pagePoint.Value); }
                    else if (windowPoint != null) { canvasPoint = PageRenderer.WindowPointToCanvasPoint(windowPoint.Value); }
                    else { throw new Exception("It is impossible to calculate the CanvasPoint value."); }
                }
                return canvasPoint.Value;
            }
        }

        public Point AsWindowPoint
        {
            get
            {
                if (windowPoint == null)
                {
                    windowPoint = PageRenderer.CanvasPointToWindowPoint(AsCanvasPoint);
                }
                return windowPoint.Value;
            }
        }

        public System.Drawing.Point AsScreenPoint
        {
            get
            {
                if (screenPoint == null)
                {
                    var point = PageRenderer.CanvasPointToScreenPoint(AsCanvasPoint);
                    // The int casts truncate toward zero: 12.7 becomes 12 and −3.9 becomes −3.
                    screenPoint = new System.Drawing.Point((int)point.X, (int)point.Y);
                }
                return screenPoint.Value;
            }
        }
    }

    internal static class DrawingPointHelper
    {
        /// <summary>
        /// Select is deferred, so each enumeration creates new DrawingPoint objects with empty
        /// caches.
        /// </summary>
        public static IEnumerable<DrawingPoint> GetControlPointsAsDrawingPoints(this IDrawingItemRenderer renderer)
        {
            return renderer.ControlPoints.Select(cp => DrawingPoint.CreateFromPagePoint(cp.Location, renderer.PageRenderer));
        }

        public static IEnumerable<DrawingPoint> GetControlPointsAsDrawingPoints(this LinkedTextRenderItem render)
        {
            // The item renderer is fetched once, when this method is called, and each point uses
            // its page renderer.
            var renderer = render.GetDrawingItemRenderer();

            return render.ControlPoints.Select(cp => DrawingPoint.CreateFromPagePoint(cp.Location, renderer.PageRenderer));
        }
    }
}
