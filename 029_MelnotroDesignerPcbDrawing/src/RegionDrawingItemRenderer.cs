/*
 * Draws a region made of line and arc segments, with its fill, outline, one snap per control point
 * and, when unfilled, a wider hit-test stroke. Any property change of the region, and line style
 * preset changes in its document, run OnGeometryChanged. That method refreshes the line style,
 * bounds, ControlLocation, control points and selection indicators, in that order. Control points
 * come from the imported IRegionControlPointIndexer, and edits go back through it, so it must be
 * composed before the first geometry update. Selection indicators are polylines for runs of
 * straight segments and arc primitives for arcs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing;

namespace Melnotro.Designer.PcbDrawing
{
    public class RegionDrawingItemRenderer : DrawingItemRendererBase
    {
        /// <summary>
        /// Added to the outline thickness for the hit-test stroke; a thickness of 2 gives an 8-unit
        /// wide stroke.
        /// </summary>
        private const double HitTestExpansionThickness = 6;

        /// <summary>
        /// Set by MEF composition, not by the constructor.
        /// </summary>
        [Import] private IRegionControlPointIndexer controlPointIndexer;

        /// <summary>
        /// Starts empty so that ControlPoints and the snap loop in RenderToWrapper work before the
        /// first update.
        /// </summary>
        private ControlPointData[] controlPoints = new ControlPointData[0];
        /// <summary>
        /// Null until the first OnGeometryChanged.
        /// </summary>
        private SelectionIndicatorPrimitive[] selectionIndicators;

        /// <summary>
        /// Stays Rect.Empty until UpdateBounds sees at least one node, and keeps its last value if
        /// the region later has no nodes.
        /// </summary>
        private Rect bounds = Rect.Empty;

        public RegionDrawingItemRenderer(RegionDocumentItem region, IDrawingPageRenderer pageRenderer)
            : base(region, pageRenderer)
        {
            Region = region;
            Region.PropertyChanged += Region_PropertyChanged;
            Region.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
        }

        private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "LineStyleSettings")
            {
                // Document line style settings change the region's look only when its style refers
                // to a dash or thickness preset.
                if (this.Region.LineStyle.DashPatternPresetId.HasValue || this.Region.LineStyle.ThicknessPresetId.HasValue)
                {
                    this.OnGeometryChanged(true);
                }
            }
        }

        private void Region_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property name triggers a full recalculation; there is no filter on the
            // property name.
            this.OnGeometryChanged(true);
        }

        public override DrawingSnapPrimitive GetTransformedSnapToPage(SnapAnchor anchor)
        {
            return GetPossibleSnapTargets().FindNamedSnap(anchor?.Snap);
        }

        public RegionDocumentItem Region { get; }
        public override DrawingDocumentItem DrawingItem => Region;

        public override Rect GetBounds()
        {
            return bounds;
        }

        public override void RenderToWrapper(DrawingContextWrapper context)
        {
            var offset = PageRenderer.PointOnPageToCanvas(new Point(0, 0));
            // Only the vertical offset of the page origin is applied before y is mirrored.
            using (context.PushItemTransform(new TranslateTransform(0, offset.Y)))
            using (context.PushItemTransform(new ScaleTransform(1, -1)))
            {
                var geometry = context.CreateStreamGeometry();

                // Arcs whose two angles are equal have no sweep and are left out, as in
                // GetSelectionIndicators.
                var segments = Region.Segments.Where(s => s.Kind != PolySegmentKind.Arc || s.Angle1 != s.Angle2);
                PolygonRenderingHelper.RenderPolySegments(geometry, segments, true);

                // Alpha 0 means no fill. On WPF the cloned fill is turned by 90 degrees, with no
                // item rotation term.
                var fillStyle = Region.FillStyle?.Color.A == 0 ? null : Region.FillStyle.Clone();
                if (context.IsWpf && fillStyle != null)
                    fillStyle.Rotation = fillStyle.Rotation + 90;

                geometry.Draw(Region.LineStyle, fillStyle);

                // Each handle becomes a snap named "ControlPoint[i]", which
                // GetTransformedSnapToPage matches by name.
                foreach (var p in controlPoints)
                {
                    context.DrawSnapPoint(p.Location, $"ControlPoint[{p.Index}]", null, DrawingSnapDesignation.None);
                }

                // Without a fill only the thin outline could be hit, so the same geometry is
                // stroked again in HitTestColor at the widened thickness.
                if (fillStyle == null)
                {
                    var hitTestStyle = new LineStyle
                    {
                        Color = HitTestColor,
                        Thickness = Region.LineStyle.Thickness + HitTestExpansionThickness,
                    };
                    geometry.Draw(hitTestStyle, null);
                }
            }
        }

        /// <summary>
        /// Returns a new array on each call.
        /// </summary>
        public override ControlPointData[] ControlPoints => controlPoints.ToArray();

        public override SelectionIndicatorPrimitive[] SelectionIndicators => selectionIndicators;

        public override void ApplyControlPointLocations(ControlPointData[] locations)
        {
            // The indexer writes the new locations into the region's segments, and
            // NotifySegmentsChanged then reports the change.
            controlPointIndexer.ApplyControlPoints(Region, locations);
            Region.NotifySegmentsChanged();
        }

        public override void ApplyControlPointTransform(Transform transform)
        {
            // A null transform leaves the region unchanged.
            if (transform == null)
                return;

            controlPointIndexer.ApplyControlPointTransform(Region, transform);
            Region.NotifySegmentsChanged();
        }

        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();
            OnGeometryChanged(true);
        }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            Region.ActualizeLineStyle(Region.LineStyle);
            // Bounds are computed before the control points, and the selection indicators are
            // rebuilt last.
            UpdateBounds();
            UpdateControlPoints();

            // Materialized once, so SelectionIndicators returns the same array until the next
            // geometry change.
            selectionIndicators = GetSelectionIndicators().ToArray();
        }

        protected override void UpdateControlPoints()
        {
            controlPoints = controlPointIndexer.EnumerateControlPoints(this.Region).ToArray();
            OnControlPointsChanged();
        }

        /// <summary>
        /// Points of straight segments collect into a polyline. An arc closes the pending polyline
        /// with its start point and yields an arc primitive. After the loop, the region's first
        /// point closes the last polyline. For line A, line B, arc S to E, line C, the result is
        /// polyline A–B–S, arc S–E, then polyline C–A. Zero-sweep arcs are skipped entirely.
        /// </summary>
        private IEnumerable<SelectionIndicatorPrimitive> GetSelectionIndicators()
        {
            var linePoints = new List<Point>();

            Point? startPoint = null;
            foreach (var segment in Region.Segments)
            {
                if (segment.Kind == PolySegmentKind.Arc)
                {
                    if (segment.Angle1 == segment.Angle2)
                    {
                        continue;
                    }
                    Point startArcPoint;
                    Point middleArcPoint;
                    Point endArcPoint;
                    PolygonRenderingHelper.GetArcPoints(segment.Point, segment.Center, segment.Angle1, segment.Angle2,
                        segment.Radius, out startArcPoint, out endArcPoint, out middleArcPoint);

                    // With no pending points, as when the region starts with an arc or one arc
                    // follows another, no polyline is yielded.
                    if (linePoints.Count > 0)
                    {
                        linePoints.Add(startArcPoint);
                        yield return new SelectionIndicatorPrimitive
                        {
                            Type = SelectionIndicatorPrimitiveType.Polyline,
                            Points = linePoints.ToArray()
                        };
                    }
                    linePoints.Clear();

                    yield return new SelectionIndicatorPrimitive
                    {
                        Type = SelectionIndicatorPrimitiveType.Arc,
                        Arc = new SelectionIndicatorPrimitiveArc
                        {
                            Center = segment.Center,
                            EndPoint = endArcPoint,
                            Radius = segment.Radius,
                            StartPoint = startArcPoint,
                            MiddlePoint = middleArcPoint
                        }
                    };
                    // If the first kept segment is an arc, the outline closes at that arc's start
                    // point.
                    if (startPoint == null)
                        startPoint = startArcPoint;
                }
                else
                {
                    linePoints.Add(segment.Point);
                }
                // Set once from the first recorded point, so later segments do not move it.
                if (startPoint == null)
                    startPoint = linePoints[0];
            }
            if (startPoint != null)
                linePoints.Add(startPoint.Value);

            if (linePoints.Count > 0)
            {
                yield return new SelectionIndicatorPrimitive
                {
                    Type = SelectionIndicatorPrimitiveType.Polyline,
                    Points = linePoints.ToArray()
                };
            }
        }

        private void UpdateBounds()
        {
            // With no nodes, bounds and ControlLocation keep their previous values.
            if(Region.NodesCount == 0)
                return;

            bounds = PolygonRenderingHelper.CalculateBounds(Region.Segments);
            ControlLocation = bounds.TopLeft;
        }

        protected override void Dispose(bool disposing)
        {
            // Handlers are removed before the base disposal runs.
            if (disposing && this.Region != null)
            {
                this.Region.PropertyChanged -= this.Region_PropertyChanged;
                this.Region.Document.DocumentOptionsChanged -= this.Document_DocumentOptionsChanged;
            }
            base.Dispose(disposing);
        }
    }
}
