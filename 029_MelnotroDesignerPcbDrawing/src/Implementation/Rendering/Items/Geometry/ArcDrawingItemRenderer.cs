/*
 * Renders an arc document item and exposes its editing handles, selection outline, snap points and
 * alignment points. The constructor computes the geometry once and then subscribes to the arc's
 * property changes and to the document's option changes. Both handlers call OnGeometryChanged,
 * which actualizes the line style, recomputes the cached bounds and raises a control-point change.
 * GetBounds and GetAlignmentPoints read that cached rectangle. ControlPoints and
 * ApplyControlPointLocations share one index order: center, first end, second end, middle. Dispose
 * removes both subscriptions.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Utilities;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Geometry
{
    public class ArcDrawingItemRenderer : DrawingItemRendererBase
    {
        /// <summary>
        /// Added to the arc's stroke thickness for the screen-only copy drawn in HitTestColor.
        /// </summary>
        private const double HitTestExpansionThickness = 6;

        [Import]
        private ArcRenderingHelper ArcHelper { get; set; }

        /// <summary>
        /// Текущая дуга
        /// </summary>
        public ArcDocumentItem Arc { get; }

        /// <inheritdoc />
        public override DrawingDocumentItem DrawingItem => Arc;

        /// <inheritdoc />
        public override ControlPointData[] ControlPoints
        {
            get
            {
                // The indices and their order must match the positions that
                // ApplyControlPointLocations reads.
                return new ControlPointData[]
                {
                    new() {Index = 0, Location = Arc.CenterPoint},
                    new() {Index = 1, Location = Arc.ExtremePoint1},
                    new() {Index = 2, Location = Arc.ExtremePoint2},
                    new() {Index = 3, Location = Arc.MiddlePoint},
                };
            }
        }

        /// <inheritdoc />
        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                // The selection is drawn as the arc itself plus two radius lines from the center
                // to each end.
                SelectionIndicatorPrimitive[] arc = new[]{
                    new SelectionIndicatorPrimitive(){Type = SelectionIndicatorPrimitiveType.Arc, Arc = new SelectionIndicatorPrimitiveArc(){Center= Arc.CenterPoint, StartPoint = Arc.ExtremePoint1, EndPoint = Arc.ExtremePoint2, MiddlePoint = Arc.MiddlePoint, Radius = Arc.Radius}},
                    new SelectionIndicatorPrimitive(){Type = SelectionIndicatorPrimitiveType.Polyline, Points= new Point[] { Arc.CenterPoint, Arc.ExtremePoint1}},
                    new SelectionIndicatorPrimitive(){Type = SelectionIndicatorPrimitiveType.Polyline, Points= new Point[] { Arc.CenterPoint, Arc.ExtremePoint2}}
                };


                return arc;
            }
        }

        /// <inheritdoc />
        public ArcDrawingItemRenderer(ArcDocumentItem arc, IDrawingPageRenderer pageRenderer) 
            : base(arc, pageRenderer)
        {
            Arc = arc;
            // Fills the cached bounds and ControlLocation before the event subscriptions that keep
            // them current are added.
            OnGeometryChanged(true);
            arc.PropertyChanged += Arc_PropertyChanged;
            arc.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
        }

        /// <inheritdoc />
        public override Rect GetBounds()
        {
            return bounds;
        }

        /// <summary>
        /// True when any vector lies in the quadrant picked by the sign flags, with zero counted as
        /// positive; e.g. (0, -2) matches positiveX = true, positiveY = false.
        /// </summary>
        private bool IsInQuart(bool positiveX, bool positiveY, params Vector[] vectors)
        {
             return vectors.Any(v => (v.X >= 0) == positiveX && (v.Y >= 0) == positiveY);
        }

        /// <inheritdoc />
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            Arc.ActualizeLineStyle(Arc.LineStyle); // To make it work with Apply only

            // Bounds are recomputed before the control-point notification, so listeners see the
            // new ControlLocation.
            UpdateBounds();
            OnControlPointsChanged();
        }

        private Rect bounds;
        private void UpdateBounds()
        {
            bounds = Arc.GetArcBounds();
            // The item's location follows the top-left corner of the arc's bounding rectangle.
            ControlLocation = bounds.TopLeft;
           
        }

        /// <inheritdoc />
        public override void RenderToWrapper(DrawingContextWrapper context)
        {
            // An infinite radius means the arc has degenerated into a straight segment, which is
            // drawn directly in canvas coordinates without the page transform.
            if (double.IsPositiveInfinity(Arc.Radius))
            {
                context.DrawLine(PageRenderer.PointOnPageToCanvas(Arc.ExtremePoint1), PageRenderer.PointOnPageToCanvas(Arc.ExtremePoint2), Arc.LineStyle);
                return;
            }

            // Move a scaled coordinate system to the origin of the page, so we can draw in mm.
            var pointOnCanvas = PageRenderer.PointOnPageToCanvas(new Point(0, 0));
            // The translate to the page origin's canvas Y, followed by a Y scale of -1, makes page
            // Y grow upward while X stays unchanged.
            using (context.PushItemTransform(new TranslateTransform(0, pointOnCanvas.Y)))
            using (context.PushItemTransform(new ScaleTransform(1, -1)))
            {
                // The ends are swapped for a counterclockwise arc, so ExtremePoint1 is passed as
                // the start only when IsClockwiseAngle is true.
                Point point1 = Arc.IsClockwiseAngle ? Arc.ExtremePoint1 : Arc.ExtremePoint2;
                Point point2 = Arc.IsClockwiseAngle ? Arc.ExtremePoint2 : Arc.ExtremePoint1;

                using (context.ProcessSnapItem(SnapConsts.Arc))
                {
                    // The points are passed in page units, while the radius is converted with
                    // ItemContentDistanceToPage.
                    ArcHelper.DrawArc(context, Arc.LineStyle, Arc.CenterPoint, ItemContentDistanceToPage(Arc.Radius), point1, Arc.MiddlePoint, point2);
                }

                context.DrawSnapPoint(Arc.ExtremePoint1, SnapConsts.ExtremePoint1);
                context.DrawSnapPoint(Arc.ExtremePoint2, SnapConsts.ExtremePoint2);
                context.DrawSnapPoint(Arc.MiddlePoint, SnapConsts.MiddlePoint);

                // On screen only, the same path is stroked again in HitTestColor and widened; e.g.
                // a thickness of 0.5 gives 6.5.
                if (context.IsScreen)
                    ArcHelper.DrawArc(context, 
                        new LineStyle { Color = HitTestColor, Thickness = Arc.LineStyle.Thickness + HitTestExpansionThickness }, 
                        Arc.CenterPoint, ItemContentDistanceToPage(Arc.Radius), point1, Arc.MiddlePoint, point2);
            }
        }

        /// <summary>
        /// Resolves the anchor by its snap name among this item's possible snap targets.
        /// </summary>
        public override DrawingSnapPrimitive GetTransformedSnapToPage(SnapAnchor anchor) =>
            GetPossibleSnapTargets().FindNamedSnap(anchor?.Snap);

        /// <inheritdoc />
        public override void ApplyControlPointLocations(ControlPointData[] locations)
        {
            // Any array that does not hold exactly the four points from ControlPoints is ignored
            // and leaves the arc unchanged.
            if (locations.Length != 4)
                return;

            Arc.CenterPoint = locations[0].Location;
            Arc.ExtremePoint1 = locations[1].Location;
            Arc.ExtremePoint2 = locations[2].Location;
            Arc.MiddlePoint = locations[3].Location;
        }


        private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only line-style settings matter, and only when the arc's style refers to a dash or
            // thickness preset that those settings define.
            if (e.PropertyName == nameof(DrawingDocumentOptions.LineStyleSettings))
            {
                if(Arc.LineStyle.DashPatternPresetId.HasValue || Arc.LineStyle.ThicknessPresetId.HasValue)
                    OnGeometryChanged(true);
            }
        }

        private void Arc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnGeometryChanged(true);
        }

        /// <inheritdoc />
        public override AlignmentPoint[] GetAlignmentPoints()
        {
            // The four corners of the cached bounds are used as edges, and the arc center as the
            // center point, even though it may lie outside the bounds.
            Rect bounds = GetBounds();

            return new[]
            {
                new AlignmentPoint {AlignmentType = AlignmentType.Edge, Point = bounds.BottomLeft},
                new AlignmentPoint {AlignmentType = AlignmentType.Edge, Point = bounds.TopLeft},
                new AlignmentPoint {AlignmentType = AlignmentType.Edge, Point = bounds.TopRight},
                new AlignmentPoint {AlignmentType = AlignmentType.Edge, Point = bounds.BottomRight},
                new AlignmentPoint {AlignmentType = AlignmentType.Center, Point = Arc.CenterPoint},
            };
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Detaches both handlers added in the constructor, so the document no longer holds
            // this renderer.
            if (disposing && Arc != null)
            {
                Arc.PropertyChanged -= Arc_PropertyChanged;
                Arc.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
            }
            base.Dispose(disposing);
        }
    }
}
