/*
 * Draws the selection feedback for one drawing item: a dashed blue outline built from the item
 * renderer's selection indicators, plus square handles at its visible control points. The element
 * repaints when the renderer reports changed control points. When the renderer reports a new
 * location, the element shifts itself by the negated control location. In overlays-only mode the
 * outline is skipped, and handles come from the assigned overlays, but only when the item renderer
 * is a BoardViewRendererBase. Page points are mapped with the page control's PointOnPageToCanvas,
 * and sizes are divided by the document zoom level.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using DirectXHelper.BoardRendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    internal class DrawingItemSelectionControl : FrameworkElement
    {
        private IDrawingItemRenderer itemRenderer;

        [Import]
        private IGraphicResourcesService graphicResourcesService;

        [Import]
        private IComponentCompositionService componentCompositionService;

        /// <summary>
        /// MEF fills this field; the null initializer applies only before composition.
        /// MakeBoardsGeometry uses it for each arc indicator.
        /// </summary>
        [Import]
        private ArcRenderingHelper arcRenderingHelper = null;

        /// <summary>
        /// When null, the item's outline and its own control points are drawn. When set, only the
        /// overlays' control points are drawn, with no outline.
        /// </summary>
        private IBoardViewOverlay[] overlaysOnly;

        /// <summary>
        /// Thickness shrinks as zoom grows: 1.5 at zoom 1, 0.75 at zoom 2 and 3 at zoom 0.5. The
        /// dash pattern is two equal entries of 3 and does not change with zoom.
        /// </summary>
        public static LineStyle GetBorderLineStyle(double zoomLevel)
        {
            const int dashLenghtInPixels = 3;

            var lineStyle = new LineStyle();
            lineStyle.Color = Colors.Blue;
            lineStyle.Thickness = 1.5 / zoomLevel;
            lineStyle.DashPattern = [dashLenghtInPixels, dashLenghtInPixels];
            return lineStyle;
        }

        /// <summary>
        /// Must be set before the control renders. OnRender reads the zoom level from its
        /// ParentDocumentControl and uses it to map page points to canvas points.
        /// </summary>
        public DocumentPageControl PageControl { get; set; }

        public IDrawingItemRenderer ItemRenderer
        {
            get
            {
                return itemRenderer;
            }

            set
            {
                // Assigning the renderer already held returns early, so its handlers are not
                // attached a second time.
                if (itemRenderer == value)
                {
                    return;
                }

                if (itemRenderer != null)
                {
                    itemRenderer.ControlLocationChanged -= ItemRenderer_ControlLocationChanged;
                    itemRenderer.ControlPointsChanged -= ItemRenderer_ControlPointsChanged;
                }

                itemRenderer = value;

                // With null, this clears the transform, and the next render draws nothing.
                UpdateTransform();
                InvalidateVisual();

                if (itemRenderer != null)
                {
                    itemRenderer.ControlLocationChanged += ItemRenderer_ControlLocationChanged;
                    itemRenderer.ControlPointsChanged += ItemRenderer_ControlPointsChanged;
                }
            }
        }

        private void ItemRenderer_ControlPointsChanged(object sender, EventArgs e)
        {
            InvalidateVisual();
        }
        /// <summary>
        /// Location events from the item renderer and from overlay owners both arrive here.
        /// UpdateTransform always reads itemRenderer, so when an owner moves, the item renderer's
        /// location is applied again, not the owner's.
        /// </summary>
        private void ItemRenderer_ControlLocationChanged(object sender, EventArgs e)
        {
            UpdateTransform();
        }

        /// <summary>
        /// For example, a ControlLocation of (120, 45) gives a translation of (-120, -45) for
        /// everything this element draws.
        /// </summary>
        private void UpdateTransform()
        {
            if (itemRenderer == null)
            {
                RenderTransform = null;
            }
            else
            {
                RenderTransform = new TranslateTransform(-itemRenderer.ControlLocation.X, -itemRenderer.ControlLocation.Y);
            }
        }

        /// <summary>
        /// There is no equality check: assigning the same array detaches and then re-attaches each
        /// owner's handlers. Setting this property does not repaint by itself.
        /// </summary>
        public IBoardViewOverlay[] OverlaysOnly
        {
            get => overlaysOnly;
            set
            {
                if (overlaysOnly is not null)
                {
                    foreach (var overlay in overlaysOnly)
                    {
                        overlay.OwnerRenderer.ControlLocationChanged -= ItemRenderer_ControlLocationChanged;
                        overlay.OwnerRenderer.ControlPointsChanged -= ItemRenderer_ControlPointsChanged;
                    }
                }

                overlaysOnly = value;

                if (overlaysOnly is not null)
                {
                    foreach (var overlay in overlaysOnly)
                    {
                        overlay.OwnerRenderer.ControlLocationChanged += ItemRenderer_ControlLocationChanged;
                        overlay.OwnerRenderer.ControlPointsChanged += ItemRenderer_ControlPointsChanged;
                    }
                }
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            try
            {
                if (ItemRenderer == null)
                {
                    return;
                }

                const int defaultPointRadius = 3;

                // A new wrapper is made on each render; here it is used only to draw arcs in the
                // outline.
                var wrapper = DrawingContextWrapper.Create(new WpfDrawingContext(drawingContext, componentCompositionService));

                var zoomLevel = PageControl.ParentDocumentControl.ZoomLevel;
                var pageRenderer = PageControl;

                // The outline is drawn before the handles, so the handles paint over it.
                if (OverlaysOnly is null)
                {
                    var borderLineStyle = GetBorderLineStyle(zoomLevel);
                    var boundsGeometry = MakeBoardsGeometry(pageRenderer, wrapper, borderLineStyle);
                    drawingContext.DrawGeometry(null, graphicResourcesService.GetPen(borderLineStyle), boundsGeometry);
                }

                // For example, at zoom 2 the radius is 1.5 page units, and at zoom 0.5 it is 6.
                var controlPointRadius = defaultPointRadius / zoomLevel;

                var visibleControlPoints = GetVisibleControlPoints().ToArray();

                // Filled handles get a light blue brush and blank ones a transparent brush, and
                // both use the same blue pen. Points with any other render style fall into neither
                // group and are not drawn.
                var colorToControlPoints = new Dictionary<Color, ControlPointData[]>
                {
                    {
                        Colors.LightBlue, visibleControlPoints.Where(p => p.RenderStyle == ControlPointRenderStyle.Filled).ToArray()
                    },
                    {                                
                        Colors.Transparent, visibleControlPoints.Where(p => p.RenderStyle == ControlPointRenderStyle.Blank).ToArray()
                    }
                };

                foreach (var colorAndPoints in colorToControlPoints)
                {
                    if (colorAndPoints.Value.Length != 0)
                    {
                        var controlPointsGeometry = MakeControlPointsGeometry(colorAndPoints.Value, pageRenderer, controlPointRadius);
                        drawingContext.DrawGeometry(GetControlPointBrush(colorAndPoints.Key), GetControlPointPen(zoomLevel), controlPointsGeometry);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// In overlays-only mode the list stays empty unless itemRenderer is a
        /// BoardViewRendererBase. Otherwise it collects the item renderer's own points. Both
        /// branches leave out hidden points.
        /// </summary>
        private IEnumerable<ControlPointData> GetVisibleControlPoints()
        {
            List<ControlPointData> controlPoints = null;

            if (OverlaysOnly is not null)
            {
                controlPoints = [];

                if (itemRenderer is BoardViewRendererBase)
                {
                    foreach (var overlay in OverlaysOnly)
                    {
                        controlPoints.AddRange(overlay.ControlPoints.Where(cp => !cp.IsHidden));
                    }
                }
            }
            else
            {
                controlPoints = [.. itemRenderer.ControlPoints.Where(cp => !cp.IsHidden)];
            }

            return controlPoints;
        }

        /// <summary>
        /// Each point becomes a closed, filled square of side 2 × radius. For example, a location
        /// of (10, 10) with radius 1.5 gives corners (8.5, 8.5), (11.5, 8.5), (11.5, 11.5) and
        /// (8.5, 11.5), each mapped to the canvas. All squares share one geometry, so each colour
        /// group needs a single DrawGeometry call.
        /// </summary>
        private static System.Windows.Media.StreamGeometry MakeControlPointsGeometry(IEnumerable<ControlPointData> visibleControlPoints, DocumentPageControl pageRenderer, double radius)
        {
            var controlPointsGeometry = new StreamGeometry();
            using (var context = controlPointsGeometry.Open())
            {
                foreach (var controlPoint in visibleControlPoints)
                {
                    var point = controlPoint.Location;

                    context.BeginFigure(pageRenderer.PointOnPageToCanvas(new Point(point.X - radius, point.Y - radius)), true, true);

                    context.PolyLineTo(
                        [
                       pageRenderer.PointOnPageToCanvas(new Point(point.X + radius, point.Y - radius)),
                       pageRenderer.PointOnPageToCanvas(new Point(point.X + radius, point.Y + radius)),
                       pageRenderer.PointOnPageToCanvas(new Point(point.X - radius, point.Y + radius))
                        ],
                        true,
                        false);
                }
            }

            return controlPointsGeometry;
        }

        /// <summary>
        /// Pen width is 0.5 divided by zoom, for example 0.25 at zoom 2, with round caps at both
        /// ends.
        /// </summary>
        public Pen GetControlPointPen(double zoomLevel)
        {
            const double defaultPointLineStyle = 0.5;

            return graphicResourcesService.GetPen(Colors.Blue, defaultPointLineStyle / zoomLevel, null, PenLineCap.Round, PenLineCap.Round);
        }

        private Brush GetControlPointBrush(Color brushColor)
        {
            return graphicResourcesService.GetBrush(brushColor);
        }

        /// <summary>
        /// Polyline indicators become open, unfilled figures in the returned geometry; those with
        /// fewer than two points are skipped. Arc indicators are never added to the geometry. They
        /// go straight to arcRenderingHelper with the wrapper and the border line style, which
        /// happens before OnRender draws the geometry.
        /// </summary>
        private StreamGeometry MakeBoardsGeometry(DocumentPageControl pageRenderer, DrawingContextWrapper wrapper, LineStyle lineStyle)
        {
            var boundsGeometry = new StreamGeometry();

            using (var context = boundsGeometry.Open())
            {
                foreach (var item in ItemRenderer.SelectionIndicators)
                {
                    if (item.Type == SelectionIndicatorPrimitiveType.Polyline)
                    {
                        if (item.Points.Length >= 2)
                        {
                            context.BeginFigure(pageRenderer.PointOnPageToCanvas(item.Points.First()), false, false);
                            context.PolyLineTo([.. item.Points.Skip(1).Select(x => pageRenderer.PointOnPageToCanvas(x))], true, false);
                        }
                    }
                    else if (item.Type == SelectionIndicatorPrimitiveType.Arc)
                    {
                        arcRenderingHelper.DrawArc(wrapper, lineStyle, pageRenderer.PointOnPageToCanvas(item.Arc.Center), item.Arc.Radius,
                            pageRenderer.PointOnPageToCanvas(item.Arc.StartPoint), pageRenderer.PointOnPageToCanvas(item.Arc.MiddlePoint), pageRenderer.PointOnPageToCanvas(item.Arc.EndPoint));
                    }
                }
            }

            return boundsGeometry;
        }
    }
}
