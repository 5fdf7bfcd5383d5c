/*
 * Renders a center mark, a rotated cross, at either a free point or the middle point of a snap
 * anchor on another item. OnGeometryChanged runs on the mark's own property changes (subscribed in
 * OnRendererInitialized), on document initialization and on snap-target changes. It resolves a
 * radius from the target, which can be a circle, an arc, a board hole or a board outline or cutout
 * arc. It then sizes the cross as that radius plus a ledge on each side and builds a center-line
 * dash pattern. The fields radius, crossSize and lineStyle are caches that bounds, selection,
 * alignment and rendering read. The single control point moves FreePoint only while the mark is
 * unanchored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.CenterMark
{
    internal class CenterMarkItemRenderer : DrawingItemRendererBase
    {

        /// <summary>
        /// Radius line width in mm.
        /// </summary>
        const double Mm3 = 3;

        /// <summary>
        /// Dash width in mm.
        /// </summary>
        const double Mm5 = 5;


        /// <summary>
        /// Dot length in mm.
        /// </summary>
        const double DotMm = 1;

        /// <summary>
        /// Max width of dash in mm.
        /// </summary>
        const double MaxDashMM = 30;

        /// <summary>
        /// Editor and the rendering must tolerantly comply with values.
        /// </summary>
        const double Tolerance = 0.001;

        /// <summary>
        /// Half of hatch length in mm.
        /// </summary>
        const double DefaultLedgeMm = 2;

        /// <summary>
        /// Radius in mm, if the linked shape's radius is not known.
        /// </summary>
        const double DefaultRadiusMm = 8;

        /// <summary>
        /// If cross size exceeds this value, then the line will be with dashes.
        /// </summary>
        const double MinCenterRadiusMm = 6;


        /// <summary>
        /// Preset ids compared with DashPatternPresetId: the center preset triggers a computed dash
        /// pattern, and the solid preset replaces it when the mark is too small.
        /// </summary>
        const int LineStyleSolidPresetId = 0;
        const int LineStyleCenterPresetId = 4;

        #region Services

        [Import]
        private ISnapAnchorService snappingService;

        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        #endregion

        /// <summary>
        /// Caches filled by OnGeometryChanged and read by every geometry member below.
        /// </summary>
        private double radius;
        private double crossSize;
        private LineStyle lineStyle;

        public CenterMarkDocumentItem CenterMark { get; set; }


        public override DrawingDocumentItem DrawingItem => CenterMark;

        /// <inheritdoc />
        public CenterMarkItemRenderer(CenterMarkDocumentItem сenterMark, IDrawingPageRenderer pageRenderer) : base(сenterMark, pageRenderer)
        {
            CenterMark = сenterMark;
        }

        /// <inheritdoc />
        public override SnapAnchorBindingResult CheckBrokenSnaps()
        {
            // Rebinds the target anchor through the snap service to report whether it still
            // resolves.
            return snappingService.BindSnapAnchor(PageRenderer, CenterMark.TargetAnchor);
        }

        /// <inheritdoc />
        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();
            CenterMark.PropertyChanged += CenterMark_PropertyChanged;

            // Geometry is computed here only once the document is initialized; otherwise
            // OnDocumentInitialized does it.
            if (PageRenderer.DocumentInitialized)
                OnGeometryChanged(true);
        }

        /// <inheritdoc />
        public override void OnDocumentInitialized()
        {
            base.OnDocumentInitialized();

            OnGeometryChanged(true);
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                snappingService = null;

                if (CenterMark != null)
                    CenterMark.PropertyChanged -= CenterMark_PropertyChanged;

                CenterMark = null;
            }

            base.Dispose(disposing);
        }

        private void CenterMark_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnGeometryChanged(invalidate: true);
        }


        /// <inheritdoc />
        public override Rect GetBounds()
        {
            // Despite its name, topLeft is the mark's center, so the result is an axis-aligned
            // square of side crossSize around it, with no rotation; e.g. size 20 at (50,50) gives
            // (40,40)-(60,60).
            double halfSize = crossSize / 2;
            Point topLeft = GetLocationPoint();
            return new Rect(new Point(topLeft.X - halfSize, topLeft.Y - halfSize), new Point(topLeft.X + halfSize, topLeft.Y + halfSize));

        }

        /// <inheritdoc />
        public override ControlPointData[] ControlPoints
        {
            get
            {
                // CenterMark is null after Dispose.
                if (CenterMark == null)
                    return null;

                ControlPointData location = new() { Index = 0, Location = GetLocationPoint() };
                return new[]
                {
                    location,
                };
            }
        }

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
                get
                {
                    double halfSize = crossSize / 2;
                    Point topLeft = GetLocationPoint();
                    // Both selection arms are rotated by Rotation around the center.
                    RotateTransform transform = new RotateTransform(CenterMark.Rotation, topLeft.X, topLeft.Y);

                    SelectionIndicatorPrimitive left = new SelectionIndicatorPrimitive() { Type = SelectionIndicatorPrimitiveType.Polyline, Points = new Point[] { transform.Transform(new Point(topLeft.X - halfSize, topLeft.Y)), transform.Transform(new Point(topLeft.X + halfSize, topLeft.Y)) } };
                    SelectionIndicatorPrimitive right = new SelectionIndicatorPrimitive() { Type = SelectionIndicatorPrimitiveType.Polyline, Points = new Point[] { transform.Transform(new Point(topLeft.X, topLeft.Y - halfSize)), transform.Transform(new Point(topLeft.X, topLeft.Y + halfSize)) } };
                    return new[] { left, right }; 
                }
        }

        /// <inheritdoc />
        public override AlignmentPoint[] GetAlignmentPoints()
        {
            Rect bounds = GetBounds();
            Point topLeft = GetLocationPoint();
            // The alignment points are the four arm tips (the midpoints of the bounds edges)
            // turned with the mark, plus the unrotated center.
            RotateTransform transform = new RotateTransform(CenterMark.Rotation, topLeft.X, topLeft.Y);

            return new[]
            {
                new AlignmentPoint {AlignmentType = AlignmentType.Edge, Point = transform.Transform(new Point(bounds.Left + bounds.Width / 2, bounds.Top))},
                new AlignmentPoint {AlignmentType = AlignmentType.Edge, Point = transform.Transform(new Point(bounds.Right, bounds.Top + bounds.Height / 2))},
                new AlignmentPoint {AlignmentType = AlignmentType.Edge, Point = transform.Transform(new Point(bounds.Left, bounds.Top + bounds.Height / 2))},
                new AlignmentPoint {AlignmentType = AlignmentType.Edge, Point = transform.Transform(new Point(bounds.Left + bounds.Width / 2, bounds.Bottom))},
                new AlignmentPoint {AlignmentType = AlignmentType.Center, Point = GetLocationPoint()}
            };
        }

        private Point GetLocationPoint()
        {
            // An unanchored mark sits at FreePoint; an anchored one sits at the anchor's middle
            // point on the page.
            if (CenterMark.TargetAnchor == null)
                return CenterMark.FreePoint;

            return snappingService.GetAnchorMiddlePointOnPage(CenterMark.TargetAnchor, PageRenderer);

        }

        /// <inheritdoc />
        public override void ApplyControlPointLocations(ControlPointData[] locations)
        {
            // An anchored mark cannot be dragged, because its location comes from the target.
            if (CenterMark == null || CenterMark.TargetAnchor != null)
                return;

            // We have one control point, which manipulates  CenterMark.FreePoint.
            if (locations.Length != 1)
                return;

            // A single point with any index other than 0 is ignored.
            if (locations[0].Index == 0)
            {
                CenterMark.FreePoint = locations[0].Location;
                return;
            }
        }

        /// <inheritdoc />
        public override void OnSnappingTargetGeometryChanged()
        {
            OnGeometryChanged(true);
        }

        /// <inheritdoc />
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            UpdateRadius();
            // The cross extends a ledge past the radius on each side; e.g. with the default
            // radius, (8 + 2) × 2 gives 20 mm in points. UpdateRadius must run first, and
            // UpdateLineStyle needs both values.
            crossSize = (radius + measurementUnitsService.MmsToPoints(DefaultLedgeMm)) * 2;
            UpdateLineStyle();
            OnControlPointsChanged();
        }

        /// <inheritdoc />
        public override void RenderToWrapper(DrawingContextWrapper context)
        {
            // Move a scaled coordinate system to the origin of the page, so we can draw in mm.
            var pointOnCanvas = PageRenderer.PointOnPageToCanvas(new Point(0, 0));
            using (context.PushItemTransform(new TranslateTransform(0, pointOnCanvas.Y)))
            using (context.PushItemTransform(new ScaleTransform(1, -1)))
            {
                Point center = GetLocationPoint();
                double halfSize = crossSize / 2;
                // The transforms above mirror Y, so the rotation angle is negated here.
                using (context.PushTransform(new RotateTransform(-CenterMark.Rotation, center.X, center.Y)))
                {
                    context.DrawCross(center, lineStyle, crossSize);
                    // The center snap carries no designation.
                    context.DrawSnapPoint(center, SnapConsts.Center, designation: DrawingSnapDesignation.None);

                    LineStyle snapLineStyle = new(lineStyle, 1) { Color = System.Windows.Media.Colors.Transparent };

                    // Snap renderer is unable to draw horzontal or vertical lines, because they are invisible.
                    // We draw them transparent and snap to them.
                    using (context.ProcessSnapItem(SnapConsts.VLine, boundsDesignation: DrawingSnapDesignation.None))
                    {
                        context.DrawLine(new Point(center.X, center.Y - halfSize), new Point(center.X, center.Y + halfSize), snapLineStyle);
                    }

                    using (context.ProcessSnapItem(SnapConsts.HLine, boundsDesignation: DrawingSnapDesignation.None))
                    {
                        context.DrawLine(new Point(center.X - halfSize, center.Y), new Point(center.X + halfSize, center.Y), snapLineStyle);
                    }
                }
            }
        }

        /// <inheritdoc />
        public override bool IsSnappedToItem(int itemId)
        {
            // True only for an anchored mark whose anchor targets the given item id.
            return CenterMark.TargetAnchor != null && CenterMark.TargetAnchor.SnapTargetItemId == itemId;
        }

        /// <summary>
        /// Uses item, specified by snap anchor, to get radius.
        /// </summary>
        private void UpdateRadius()
        {
            // The 8 mm default is set first, so every early return below leaves it in place.
            radius = measurementUnitsService.MmsToPoints(DefaultRadiusMm);
            if (CenterMark?.TargetAnchor == null)
                return;

            // The target is looked up by id among the items on the mark's own page.
            var targetItem = CenterMark.Page.Items.FirstOrDefault(x => x.Id == CenterMark.TargetAnchor.SnapTargetItemId);
            if (targetItem == null)
                return;

            switch (targetItem.ItemType)
            {
                case DrawingDocumentItemType.Circle:
                    // The ?? keeps the default when the cast fails.
                    radius = (targetItem as CircleDocumentItem)?.Radius ?? radius;
                    break;
                case DrawingDocumentItemType.Arc:
                    radius = (targetItem as ArcDocumentItem)?.Radius ?? radius;
                    break;
                default:
                    // Any other item type is treated as a board view; a non-board item casts to
                    // null and keeps the default.
                    UpdateRadiusFromAssembly(targetItem as BoardViewBase);
                    break;
            }
        }

        private void UpdateRadiusFromAssembly(BoardViewBase parentView)
        {
            if (parentView == null)
                return;

            BoardGeometryInformation geometry = parentView.Document.BoardData.BoardGeometry;
            BoardAssemblyInformation assemblyInformation = parentView.Document.BoardData.Assembly;
            IDrawingItemRenderer renderer = PageRenderer.GetItemRenderer(parentView);

            if (geometry == null || renderer == null || assemblyInformation == null)
                return;


            IEnumerable<DrawingPolySegment> segments = null;

            // The mark's location is converted into the board view's content coordinates, so it
            // can be compared with hole and segment centers within Tolerance on each axis.
            var center = renderer.PointOnPageToItemContent(GetLocationPoint());
            switch (CenterMark.TargetAnchor.Snap?.SnapDesignation)
            {
                case DrawingSnapDesignation.Hole:
                    var hole = assemblyInformation.Holes.FirstOrDefault(h => Math.Abs(h.CenterPoint.X - center.X) < Tolerance && Math.Abs(h.CenterPoint.Y - center.Y) < Tolerance);
                    if (hole == null)
                        return;

                    // HoleSize is halved to get the radius; when no hole matches, the method
                    // returns before scaling and the default stays.
                    radius = hole.HoleSize / 2;
                    break;
                case DrawingSnapDesignation.Outline:
                case DrawingSnapDesignation.OutlineArcCenter:
                    segments = geometry.BoardOutline.Segments;
                    break;
                case DrawingSnapDesignation.Cutout:
                case DrawingSnapDesignation.CutoutArcCenter:
                    segments = geometry.Cutouts.SelectMany(c => c.Segments);
                    
                    break;
                default:
                    return;
            }

            if (segments != null)
            {
                // Only arc segments whose center matches qualify, and among concentric arcs the
                // smallest radius wins.
                var item = segments.Where(s => s.Kind == PolySegmentKind.Arc && Math.Abs(s.Center.X - center.X) < Tolerance && Math.Abs(s.Center.Y - center.Y) < Tolerance).ToList();
                if (item.Any() == false)
                {
                    return;
                }

                radius = item.Min(s=>s.Radius);
            }

            // Radii from a hole or a segment are in board units and are scaled by the view's
            // EffectiveScaleValue; the early returns skip this.
            radius *= parentView.EffectiveScaleValue;


        }



        private void UpdateLineStyle()
        {
            // Styles other than the center preset are only actualized and then used with their own
            // pattern.
            lineStyle = CenterMark.LineStyle.Clone();

            if (lineStyle.DashPatternPresetId != LineStyleCenterPresetId)
            {
                CenterMark.ActualizeLineStyle(lineStyle);
                return;
            }

            // A radius under 6 mm gets a solid line with no dash pattern.
            if (radius < measurementUnitsService.MmsToPoints(MinCenterRadiusMm))
            {
                lineStyle.DashPattern = null;
                lineStyle.DashPatternPresetId = LineStyleSolidPresetId;
                return;
            }

            // With cross size S and d = MmsToPoints(3), the long dash is (S − 2d) / 3; the divisor
            // is the raw constant, not converted.
            double dashWidth = measurementUnitsService.MmsToPoints(Mm3);
            double dashNumber = (crossSize - dashWidth * 2) / Mm3;


            double maxDash = measurementUnitsService.MmsToPoints(MaxDashMM);

            // When the long dash would exceed the 30 mm cap, short dashes grow to 5 mm and odd
            // counts 5, 7, … are tried until (S − 5mm·(n−1)) / n fits.
            if (dashNumber > maxDash)
            {
                int number = 3;
                dashWidth = measurementUnitsService.MmsToPoints(Mm5);
                while (dashNumber > maxDash)
                {
                    number += 2;
                    dashNumber = (crossSize - dashWidth * (number - 1)) / number;
                }
            }


            // Every pattern entry is divided by the line thickness, so the lengths are expressed
            // in thickness units.
            dashNumber /= lineStyle.Thickness;
            double dotWidth = measurementUnitsService.MmsToPoints(DotMm) / lineStyle.Thickness;

            // Each gap is (short dash − dot) / 2, so gap + dot + gap equals one short dash; e.g.
            // thickness 1, dash 3 and dot 1 give gaps of 1.
            dashWidth = (dashWidth / lineStyle.Thickness - dotWidth) / 2;

            // The pattern is long dash, gap, dot, gap.
            lineStyle.DashPattern = new[] { dashNumber, dashWidth, dotWidth, dashWidth };



        }

    }
}
