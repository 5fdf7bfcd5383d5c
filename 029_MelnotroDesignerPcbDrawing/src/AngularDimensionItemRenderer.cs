/*
 * Draws and hit-tests an angular dimension on a drawing page, with its value and tolerance text,
 * and exposes one draggable control point for the text position. The geometry comes from the
 * angular dimensions service: each drawing, bounds or selection query recomputes rendering info
 * from the dimension and its measured text size. This class then maps page points to canvas points
 * and hands lines, arcs, arrow heads and text to the helpers. Any property change on the
 * dimension, or on the item it snaps to, runs OnGeometryChanged. That refreshes the control point
 * and control location only when the snap targets are on the page.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Renders an angular dimension.
    /// </summary>
    internal class AngularDimensionItemRenderer
        : DimensionItemRendererBase
    {
        /// <summary>
        /// The services below are filled through [Import], not by the constructor, so the
        /// constructor body must not use them.
        /// </summary>
        [Import]
        private IAngularDimensionsService angularDimensionsService;

        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        [Import]
        private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;

        [Import]
        private IArrowDrawingService arrowDrawingService;

        [Import]
        private ArcRenderingHelper arcRenderingHelper;

        /// <summary>
        /// Holds the single text control point; it stays null until UpdateControlPoints first runs,
        /// which happens only once the snap targets exist.
        /// </summary>
        private ControlPointData[] controlPoints;

        public AngularDimensionItemRenderer(AngularDimensionDocumentItem dimension, IDrawingPageRenderer pageRenderer)
            : base(dimension, pageRenderer)
        {
            // Kept as the angular type so LineAnchor1, TextLocation and the tolerance settings are
            // reachable without casts; DrawingItem returns the same object.
            this.Dimension = dimension;

            // Every property change on the dimension reruns OnGeometryChanged with invalidate
            // true; Dispose removes this handler again.
            this.Dimension.PropertyChanged += this.Dimension_PropertyChanged;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The handler is detached only on explicit disposal, and only when a dimension was
            // assigned.
            if (disposing)
            {
                if (this.Dimension != null)
                {
                    this.Dimension.PropertyChanged -= this.Dimension_PropertyChanged;
                }
            }
        }

        public override DrawingDocumentItem DrawingItem => this.Dimension;

        public AngularDimensionDocumentItem Dimension { get; private set; }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            // Without the snap targets there is no geometry to compute, so the control point and
            // control location keep whatever values they last had.
            if (!this.HasTargetItems())
            {
                return;
            }

            // Control points are refreshed first; UpdateControlLocation then recomputes the
            // rendering info on its own to find the text point.
            this.UpdateControlPoints();

            this.UpdateControlLocation();
        }

        private bool HasTargetItems()
        {
            // A missing anchor means there are no lines to measure the angle between.
            if (this.Dimension.LineAnchor1 == null || this.Dimension.LineAnchor2 == null)
            {
                return false;
            }

            // The first anchor's target is always looked up by Id. The second is looked up below
            // only when its target id differs, so a shared target is searched once.
            if (!this.Dimension.Page.Items.Any(x => x.Id == this.Dimension.LineAnchor1.SnapTargetItemId))
            {
                return false;
            }

            if (this.Dimension.LineAnchor1.SnapTargetItemId != this.Dimension.LineAnchor2.SnapTargetItemId)
            {
                // The two line anchors should always be snapped to the same item by design. However, if it happens that the second line anchor is
                // snapped to a different item, it must exist as well for the dimension to be drawn.
                if (!this.Dimension.Page.Items.Any(x => x.Id == this.Dimension.LineAnchor2.SnapTargetItemId))
                {
                    return false;
                }
            }

            return true;
        }

        private double GetEffectiveDimensionValue()
        {
            if (!this.HasTargetItems())
            {
                // With a target missing the value is reported as 0, so the text can still be
                // formatted without calling the service.
                return 0;
            }

            // A user override wins over the computed angle and skips the service call entirely.
            if (this.Dimension.IsValueOverridden)
            {
                return this.Dimension.OverriddenValue;
            }

            return this.angularDimensionsService.CalculateDimensionValue(this.Dimension, this.PageRenderer);
        }

        private string GetValueDisplayText()
        {
            // Unit names follow the dimension's ShowUnitNames setting here, while the three
            // tolerance texts below always pass false.
            var actualValueText = this.measurementUnitsService.ToAngleString(
                this.GetEffectiveDimensionValue(),
                this.Dimension.ValuePrecision,
                this.Dimension.ShowUnitNames,
                this.Dimension.Document.DocumentOptions.DecimalSeparator,
                this.Dimension.Document,
                DocumentPrecisionType.PrimaryNominal);

            // For example, prefix "~", empty suffix and a formatted value "30" give "~30".
            return $"{this.Dimension.TextPrefix}{actualValueText}{this.Dimension.TextSuffix}";
        }

        private Size MeasureDimensionText()
        {
            // The helper measures the value and tolerance parts together. Only the combined size
            // is kept and the three per-part sizes are discarded; that size feeds
            // CalculateRenderingInfo, which places the lines and text around it.
            this.dimensionValueTextRenderingHelper.MeasureDimensionText(
                this.Dimension,
                this.GetValueDisplayText(),
                this.Dimension.ToleranceType,
                this.GetSymmetricToleranceText(),
                this.GetBilateralPositiveToleranceText(),
                this.GetBilateralNegativeToleranceText(),
                out Size textSize,
                out Size _,
                out Size _,
                out Size _);

            return textSize;
        }

        private string GetSymmetricToleranceText()
        {
            // The symmetric form shows only PositiveTolerance after a ± sign; NegativeTolerance is
            // not used here.
            var toleranceText = $"" + "\u00B1" + this.measurementUnitsService.ToAngleString(
                this.Dimension.PositiveTolerance,
                this.Dimension.TolerancePrecision,
                false,
                this.Dimension.Document.DocumentOptions.DecimalSeparator,
                this.Dimension.Document,
                DocumentPrecisionType.PrimaryNominal);
            return toleranceText;
        }

        private string GetBilateralPositiveToleranceText()
        {
            // The sign is prepended as a literal. The bilateral texts are therefore "+" or "-"
            // followed by whatever ToAngleString returns for the stored tolerance.
            string toleranceText = "+" + this.measurementUnitsService.ToAngleString(
                this.Dimension.PositiveTolerance,
                this.Dimension.TolerancePrecision,
                false,
                this.Dimension.Document.DocumentOptions.DecimalSeparator,
                this.Dimension.Document,
                DocumentPrecisionType.PrimaryNominal);
            return toleranceText;
        }

        private string GetBilateralNegativeToleranceText()
        {
            string toleranceText = "-" + this.measurementUnitsService.ToAngleString(
                this.Dimension.NegativeTolerance,
                this.Dimension.TolerancePrecision,
                false,
                this.Dimension.Document.DocumentOptions.DecimalSeparator,
                this.Dimension.Document,
                DocumentPrecisionType.PrimaryNominal);
            return toleranceText;
        }

        /// <summary>
        /// Draws in a fixed order: extension lines, dimension arcs, arrow heads, elbow line, then
        /// text, so later parts paint over earlier ones.
        /// </summary>
        private void Render(DrawingContextWrapper context, bool hitTestMode)
        {
            var dimension = this.Dimension;

            if (!this.HasTargetItems())
            {
                return;
            }

            var extensionLineStyle = dimension.ExtensionLineStyle;
            var dimensionLineStyle = dimension.DimensionLineStyle;
            // Hit-test mode replaces both styles with one 10-thick line in HitTestColor, giving a
            // wider target, and uses it for extension and dimension lines alike.
            if (hitTestMode)
            {
                extensionLineStyle = new LineStyle()
                {
                    Color = HitTestColor,
                    Thickness = 10,
                };
                dimensionLineStyle = extensionLineStyle;
            }

            // The rendering info is in page coordinates; each point is converted with
            // PointOnPageToCanvas only at drawing time.
            var calculatedRenderingInfo = this.angularDimensionsService.CalculateRenderingInfo(
                this.PageRenderer,
                dimension,
                this.MeasureDimensionText());

            // Extension lines
            if (calculatedRenderingInfo.ExtensionLine1 != null)
            {
                context.DrawLine(
                    this.PageRenderer.PointOnPageToCanvas(calculatedRenderingInfo.ExtensionLine1.Item1),
                    this.PageRenderer.PointOnPageToCanvas(calculatedRenderingInfo.ExtensionLine1.Item2),
                    extensionLineStyle,
                    System.Windows.Media.PenLineCap.Square,
                    System.Windows.Media.PenLineCap.Square);
            }

            if (calculatedRenderingInfo.ExtensionLine2 != null)
            {
                context.DrawLine(
                    this.PageRenderer.PointOnPageToCanvas(calculatedRenderingInfo.ExtensionLine2.Item1),
                    this.PageRenderer.PointOnPageToCanvas(calculatedRenderingInfo.ExtensionLine2.Item2),
                    extensionLineStyle,
                    System.Windows.Media.PenLineCap.Square,
                    System.Windows.Media.PenLineCap.Square);
            }

            // Dimension lines
            foreach (var arc in calculatedRenderingInfo.DimensionLineArcs)
            {
                // Each arc is given as start, middle and end points, drawn around the target
                // lines' intersection point as center.
                this.arcRenderingHelper.DrawArc(
                    context,
                    dimensionLineStyle,
                    this.PageRenderer.PointOnPageToCanvas(calculatedRenderingInfo.IntersectionPoint),
                    calculatedRenderingInfo.DimensionArcRadius,
                    this.PageRenderer.PointOnPageToCanvas(arc.Item1),
                    this.PageRenderer.PointOnPageToCanvas(arc.Item2),
                    this.PageRenderer.PointOnPageToCanvas(arc.Item3));
            }

            // Arrow heads
            if (!hitTestMode)
            {
                // Arrow heads are left out of the hit-test pass.
                foreach (var arrow in calculatedRenderingInfo.Arrows)
                {
                    this.arrowDrawingService.DrawArrowHead(
                        context,
                        dimension.ArrowStyle,
                        this.PageRenderer.PointOnPageToCanvas(arrow.Item1),
                        this.PageRenderer.PointOnPageToCanvas(arrow.Item2),
                        dimensionLineStyle);
                }
            }

            // Elbow line
            if (calculatedRenderingInfo.ElbowLine != null)
            {
                context.DrawLine(
                    this.PageRenderer.PointOnPageToCanvas(calculatedRenderingInfo.ElbowLine.Item1),
                    this.PageRenderer.PointOnPageToCanvas(calculatedRenderingInfo.ElbowLine.Item2),
                    dimensionLineStyle,
                    System.Windows.Media.PenLineCap.Square,
                    System.Windows.Media.PenLineCap.Square);
            }

            // Text
            if (!hitTestMode)
            {
                // Text is drawn last, and only in the normal pass.
                this.DrawText(context, calculatedRenderingInfo);
            }
        }

        private void DrawText(DrawingContextWrapper context, AngularDimensionCalculatedRenderingInfo info)
        {
            // The text is not aligned to the X axis. It is centered vertically on the unit X
            // direction and anchored at TextPoint converted to canvas.
            this.dimensionValueTextRenderingHelper.DrawDimensionText(
                this.Dimension,
                this.GetValueDisplayText(),
                this.Dimension.ToleranceType,
                this.GetSymmetricToleranceText(),
                this.GetBilateralPositiveToleranceText(),
                this.GetBilateralNegativeToleranceText(),
                alignTextToXAxis: false,
                Contracts.VerticalAlignment.Center,
                new Vector(1, 0),
                context,
                this.PageRenderer.PointOnPageToCanvas(info.TextPoint));
        }

        public override void RenderToWrapper(DrawingContextWrapper wrapper)
        {
            // Both passes go to the same wrapper, the hit-test pass first and the normal pass over
            // it. A wrapper that is not a screen gets only the normal pass.
            if (wrapper.IsScreen)
            {
                // Faster rendering for hit testing (without arrows and text and with wider lines).
                this.Render(wrapper, true);
            }

            this.Render(wrapper, false);
        }

        private void UpdateControlLocation()
        {
            // The bounds are an empty rectangle at TextPoint, so the control location ends up
            // exactly at the text point.
            var bounds = this.CalculateBoundsImpl();
            this.ControlLocation = bounds.TopLeft;
        }

        private void Dimension_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property, not only geometry ones, triggers a full geometry refresh with
            // invalidation.
            this.OnGeometryChanged(true);
        }

        public override void OnSnappingTargetGeometryChanged()
        {
            // A moved or changed snap target changes the lines the angle is measured between, so
            // the same refresh applies.
            this.OnGeometryChanged(true);
        }

        protected override void UpdateControlPoints()
        {
            // TextLocation is stored as an offset from the target lines' intersection point, so
            // the handle sits at their sum. For example, intersection (10, 20) plus offset (5, -3)
            // puts it at (15, 17).
            var targetLineIntersectionPoint = this.angularDimensionsService.GetTargetLinesIntersectionPoint(this.PageRenderer, this.Dimension);

            this.controlPoints = new ControlPointData[]
            {
                new ControlPointData()
                {
                    Index = 0,
                    Location = targetLineIntersectionPoint + this.Dimension.TextLocation,
                },
            };
            // Listeners are notified after the array is replaced, so they read the new point.
            this.OnControlPointsChanged();
        }

        /// <summary>
        /// A new array is returned on each call, or null before UpdateControlPoints has run.
        /// </summary>
        public override ControlPointData[] ControlPoints => this.controlPoints?.ToArray();

        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
            foreach (var pt in points)
            {
                // Only index 0 exists; points with other indices are ignored.
                if (pt.Index == 0)
                {
                    // The intersection is recomputed rather than cached, so the offset matches the
                    // current target geometry.
                    var targetLineIntersectionPoint = this.angularDimensionsService.GetTargetLinesIntersectionPoint(this.PageRenderer, this.Dimension);
                    // This is the inverse of UpdateControlPoints: dropping the handle at (15, 17)
                    // with the intersection at (10, 20) stores (5, -3).
                    this.Dimension.TextLocation = pt.Location - targetLineIntersectionPoint;
                }
            }
        }

        private Rect CalculateBoundsImpl()
        {
            // The full rendering info is recomputed just to read TextPoint; the resulting
            // rectangle has zero width and height.
            var info = this.angularDimensionsService.CalculateRenderingInfo(this.PageRenderer, this.Dimension, this.MeasureDimensionText());
            return new Rect(info.TextPoint, info.TextPoint);
        }

        public override Rect GetBounds()
        {
            return this.CalculateBoundsImpl();
        }

        public override bool IsSnappedToItem(int itemId)
        {
            // True when either anchor targets the item, so a shared target matches through both.
            return this.Dimension.LineAnchor1.SnapTargetItemId == itemId || this.Dimension.LineAnchor2.SnapTargetItemId == itemId;
        }

        public override SnapAnchorBindingResult CheckBrokenSnaps()
        {
            // Both anchors are always bound, since & evaluates both operands, and the two results
            // are combined.
            return SnapAnchorService.BindSnapAnchor(this.PageRenderer, this.Dimension.LineAnchor1)
                & SnapAnchorService.BindSnapAnchor(this.PageRenderer, this.Dimension.LineAnchor2);
        }

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                var dimension = this.Dimension;
                // Only null anchors are checked here, not whether their targets are still on the
                // page.
                if (dimension.LineAnchor1 == null || dimension.LineAnchor2 == null)
                {
                    return new SelectionIndicatorPrimitive[0];
                }

                // Unlike Render, these indicator points stay in page coordinates, and arrow heads
                // and text get no indicator.
                var calculatedRenderingInfo = this.angularDimensionsService.CalculateRenderingInfo(
                    this.PageRenderer,
                    dimension,
                    this.MeasureDimensionText());

                List<SelectionIndicatorPrimitive> result = new List<SelectionIndicatorPrimitive>();
                if (calculatedRenderingInfo.ExtensionLine1 != null)
                {
                    result.Add(new SelectionIndicatorPrimitive()
                    {
                        Type = SelectionIndicatorPrimitiveType.Polyline,
                        Points = new Point[] { calculatedRenderingInfo.ExtensionLine1.Item1, calculatedRenderingInfo.ExtensionLine1.Item2 },
                    });
                }

                if (calculatedRenderingInfo.ExtensionLine2 != null)
                {
                    result.Add(new SelectionIndicatorPrimitive()
                    {
                        Type = SelectionIndicatorPrimitiveType.Polyline,
                        Points = new Point[] { calculatedRenderingInfo.ExtensionLine2.Item1, calculatedRenderingInfo.ExtensionLine2.Item2 },
                    });
                }

                // Arc indicators reuse the shared center and radius, with Item1, Item2 and Item3
                // as start, middle and end points.
                foreach (var arc in calculatedRenderingInfo.DimensionLineArcs)
                {
                    result.Add(new SelectionIndicatorPrimitive()
                    {
                        Type = SelectionIndicatorPrimitiveType.Arc,
                        Arc = new SelectionIndicatorPrimitiveArc()
                        {
                            Center = calculatedRenderingInfo.IntersectionPoint,
                            Radius = calculatedRenderingInfo.DimensionArcRadius,
                            StartPoint = arc.Item1,
                            MiddlePoint = arc.Item2,
                            EndPoint = arc.Item3,
                        },
                    });
                }

                if (calculatedRenderingInfo.ElbowLine != null)
                {
                    result.Add(new SelectionIndicatorPrimitive()
                    {
                        Type = SelectionIndicatorPrimitiveType.Polyline,
                        Points = new Point[] { calculatedRenderingInfo.ElbowLine.Item1, calculatedRenderingInfo.ElbowLine.Item2 },
                    });
                }

                // The order matches Render: extension lines, arcs, then the elbow line.
                return result.ToArray();
            }
        }
    }
}
