/*
 * Computes the triangular foot and the leg line that leads to the frame. Without a snap primitive
 * the foot stands upright with a straight leg one text height long. With one, the foot normal
 * points from the snap line toward the frame point; an axis-aligned normal gives a straight leg,
 * and a diagonal normal gives a bent leg whose bend is found by intersecting the normal ray with
 * axis-aligned segments from the frame point. LineEndPoint and ConnectionSide feed the frame
 * layout, while bounds, selection points and the hit test feed the item renderer.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.DatumFeature
{
    internal class LegRenderStrategy(IComponentCompositionService componentCompositionService)
    {
        /// <summary>
        /// Shortest allowed final leg segment; shorter segments are stretched to this length along
        /// their own direction.
        /// </summary>
        private const double MinimumShinLength = 4;

        private const double MinimumThighLength = 4;

        private const double MinimumShinLengthSquared = MinimumShinLength * MinimumShinLength;

        private const double MinimumThighLengthSquared = MinimumThighLength * MinimumThighLength;

        /// <summary>
        /// Each unit direction spans a test segment from the frame point, and its key becomes
        /// ConnectionSide when that segment gives the nearest bend.
        /// </summary>
        private static readonly Dictionary<LegConnectionSide, Vector> ConnectionDirections = new()
                                                                                                 {
                                                                                                     { LegConnectionSide.Bottom, new Vector(0, -1) },
                                                                                                     { LegConnectionSide.Left, new Vector(-1, 0) },
                                                                                                     { LegConnectionSide.Top, new Vector(0, 1) },
                                                                                                     { LegConnectionSide.Right, new Vector(1, 0) },
                                                                                                 };

        private readonly IComponentCompositionService componentCompositionService = componentCompositionService;

        /// <summary>
        /// Set for a diagonal foot normal; it makes Draw and SelectionPoints use the two-segment
        /// leg through lineRefractionPoint.
        /// </summary>
        private bool isRefracted;

        private Point footStartPoint;

        private Point footTopPoint;

        private Point footEndPoint;

        private Point lineRefractionPoint;

        internal LegConnectionSide ConnectionSide { get; private set; }

        internal Point LineEndPoint { get; private set; }

        internal IEnumerable<Point> SelectionPoints
        {
            get
            {
                yield return MathService.GetLineMiddlePoint(this.footStartPoint, this.footEndPoint);
                if (this.isRefracted)
                    yield return this.lineRefractionPoint;

                yield return this.LineEndPoint;
            }
        }

        /// <summary>
        /// Built from the foot base corners and the leg end; the foot apex and the bend point are
        /// not included.
        /// </summary>
        internal Rect Bounds => MathService.GetBoundingBox(new[] { this.footStartPoint, this.footEndPoint, this.LineEndPoint });

        internal void Update(
            DatumFeatureDocumentItem target,
            FrameRenderStrategy frameRenderer,
            Point footLocation,
            DrawingSnapPrimitive snap = null)
        {
            if (target == null)
                return;

            // Without a snap the upright free layout is used and FrameShift is ignored.
            if (snap == null)
            {
                this.UpdateAsFreePoint(footLocation, frameRenderer);
                return;
            }

            var points = snap.Points;
            // For an arc, the snap line is replaced by a chord through two arc points on either
            // side of footLocation, so the foot stands nearly perpendicular to the arc there.
            if (snap.SnapType == DrawingSnapType.Arc)
            {
                points = GetSnapPointsOnArc(footLocation, snap.Arc, frameRenderer.TextHeight / 2);
            }

            this.UpdateAsSnapped(target, points, footLocation, frameRenderer);
        }

        private static Point[] GetSnapPointsOnArc(Point pointOnArc, DrawingSnapPrimitiveArc arc, double halfDistance)
        {
            // Example: radius 10 and half distance 5 give asin(0.5) = 30 degrees, so the vector to
            // pointOnArc is rotated by -30 and +30 degrees. A half distance larger than the radius
            // makes Asin return NaN, and the arc's end points are used instead.
            var halfAngle = Math.Asin(halfDistance / arc.Radius);
            if (double.IsNaN(halfAngle))
            {
                return [arc.StartPoint, arc.EndPoint];
            }
            var vector = pointOnArc - arc.Center;
            return [
                 arc.Center + vector.RotateCounterClockwise(-halfAngle),
                 arc.Center + vector.RotateCounterClockwise(halfAngle),
             ];
        }

        private void UpdateAsFreePoint(Point footLocation, FrameRenderStrategy frameRenderer)
        {
            this.isRefracted = false;
            this.ConnectionSide = LegConnectionSide.Bottom;

            // The free layout always reports Bottom and puts the leg end one text height beyond
            // the foot apex.
            this.UpdateFoot(footLocation, DatumFeatureDocumentItem.DefaultDirection, frameRenderer.TextHeight);

            this.LineEndPoint = this.footTopPoint + new Vector(0, frameRenderer.TextHeight);
        }

        private void UpdateAsSnapped(
            DatumFeatureDocumentItem target,
            Point[] snapPoints,
            Point footLocation,
            FrameRenderStrategy frameRenderer)
        {
            if (snapPoints == null)
                return;

            // With fewer than two snap points there is no line to measure against, so the default
            // direction is kept.
            var footNormal = DatumFeatureDocumentItem.DefaultDirection;

            if (snapPoints.Length > 1)
            {
                var framePoint = footLocation + target.FrameShift;
                var nearestPointOnSnapLine = GeometryHelper.NearestPointOnLine(framePoint, snapPoints[0], snapPoints[1]);
                // The normal points from the nearest point on the snap line to the frame point;
                // when the frame point lies on the line, the line's left perpendicular is used.
                footNormal = framePoint - nearestPointOnSnapLine;

                if (footNormal.LengthSquared == 0)
                    footNormal = (snapPoints[0] - snapPoints[1]).OrthogonalLeft();
            }

            footNormal.Normalize();

            this.UpdateFoot(footLocation, footNormal, frameRenderer.TextHeight);

            // Only an exactly horizontal or vertical normal counts as straight; any nonzero second
            // component leads to the bent layout.
            this.isRefracted = footNormal.X != 0 && footNormal.Y != 0;
            if (!this.isRefracted)
            {
                this.UpdateStraightLegPoints(footNormal, target.FrameShift, frameRenderer.TextHeight);
            }
            else
            {
                // The bend is tried along the normal and then along its reverse. If both fail, the
                // bend is the foot apex and the leg runs straight toward the frame point, at least
                // MinimumShinLength long. In both fallback cases the foot is re-aimed at the bend
                // point, so a reverse-direction success flips the foot.
                if (!this.TryUpdateRefractedLegPoints(footLocation, footNormal, target.FrameShift))
                {
                    if (!this.TryUpdateRefractedLegPoints(footLocation, -footNormal, target.FrameShift))
                    {
                        this.lineRefractionPoint = this.footTopPoint;
                        var line = footLocation + target.FrameShift - this.lineRefractionPoint;
                        if (line.LengthSquared < MinimumShinLengthSquared)
                        {
                            line.Normalize();
                            line *= MinimumShinLength;
                        }
                        this.LineEndPoint = this.lineRefractionPoint + line;
                    }
                    footNormal = this.lineRefractionPoint - footLocation;
                    footNormal.Normalize();
                    this.UpdateFoot(footLocation, footNormal, frameRenderer.TextHeight);
                }
            }
        }

        private void UpdateStraightLegPoints(Vector footNormal, Vector targetFrameShift, double footHeight)
        {
            // The leg runs to the projection of FrameShift on the normal minus the foot height,
            // but never shorter than the foot height. Example: shift (0,30), normal (0,1), height
            // 8 gives 30 - 8 = 22, so the end lies 8 + 22 = 30 from the foot, at the frame point;
            // a shift of (0,5) gives -3, raised to 8.
            var length = targetFrameShift * footNormal - footHeight;
            if (length < footHeight)
            {
                length = footHeight;
            }

            this.LineEndPoint = this.footTopPoint + footNormal * length;

            // The side names the frame edge the leg enters: an upward normal connects to the
            // frame's Bottom edge, a rightward one to its Left edge.
            if (footNormal.Y > 0)
                this.ConnectionSide = LegConnectionSide.Bottom;
            else if (footNormal.X > 0)
                this.ConnectionSide = LegConnectionSide.Left;
            else if (footNormal.X < 0)
                this.ConnectionSide = LegConnectionSide.Right;
            else if (footNormal.Y < 0)
                this.ConnectionSide = LegConnectionSide.Top;
        }

        private bool TryUpdateRefractedLegPoints(Point footLocation, Vector footNormal, Vector targetFrameShift)
        {
            var targetPoint = footLocation + targetFrameShift;
            Point? refractionPoint = null;
            // A ray from the foot along the normal is tested against each direction's segment,
            // which reaches FrameShift.LengthSquared units from the frame point; the nearest hit
            // becomes the bend and sets ConnectionSide.
            var currentRefractionNormal = new Ray(footLocation, footNormal);
            var minimumRefractionPointDistance = double.MaxValue;
            foreach (var pointToCheckPair in ConnectionDirections)
            {
                var distanceToOrigin = MathService.GetRayToLineSegmentIntersection(
                    currentRefractionNormal,
                    targetPoint,
                    targetPoint + pointToCheckPair.Value * targetFrameShift.LengthSquared);
                if (distanceToOrigin == null)
                    continue;

                // True for the first hit or for any hit strictly nearer than the best so far, so
                // equal distances keep the earlier direction.
                if (!(minimumRefractionPointDistance <= distanceToOrigin) || refractionPoint == null)
                {
                    minimumRefractionPointDistance = distanceToOrigin.Value;
                    refractionPoint = currentRefractionNormal.Origin + currentRefractionNormal.Direction * distanceToOrigin;
                    this.ConnectionSide = pointToCheckPair.Key;
                }
            }
            if (refractionPoint == null)
                return false;

            var legDeltaCluster = refractionPoint.Value - this.footTopPoint;
            var refractionShiftDeltaCluster = targetPoint - refractionPoint.Value;
            // The bend is rejected only when both the leg up to it and the segment beyond it are
            // at least as long as FrameShift; one shorter segment is enough to accept it.
            if (legDeltaCluster.LengthSquared >= targetFrameShift.LengthSquared
                && refractionShiftDeltaCluster.LengthSquared >= targetFrameShift.LengthSquared)
            {
                return false;
            }

            this.lineRefractionPoint = refractionPoint.Value;
            // A final segment shorter than the minimum is stretched along its direction, so the
            // leg end can pass beyond the frame point.
            if (refractionShiftDeltaCluster.LengthSquared < MinimumShinLengthSquared)
            {
                refractionShiftDeltaCluster.Normalize();
                refractionShiftDeltaCluster *= MinimumShinLength;
            }
            this.LineEndPoint = this.lineRefractionPoint + refractionShiftDeltaCluster;
            return true;
        }

        private void UpdateFoot(Point position, Vector heightDirection, double heightLength)
        {
            // The apex lies heightLength along the direction, and the two base corners lie
            // heightLength times Tan30 to either side of the position, perpendicular to it.
            var legVector = heightDirection * (heightLength * VectorGraphicsExtensions.Tan30);
            var legVectorLeft = legVector.OrthogonalLeft();
            var legVectorRight = legVector.OrthogonalRight();

            this.footTopPoint = position + heightDirection * heightLength;
            this.footStartPoint = position + legVectorLeft;
            this.footEndPoint = position + legVectorRight;
        }

        internal void Draw(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle, FillStyle fillStyle)
        {
            // The closed figure fills the triangle; the leg is then drawn from its apex, through
            // the bend when the leg is refracted.
            var streamGeometry = context.CreateStreamGeometry();

            streamGeometry.BeginFigure(this.footStartPoint, true, true);
            streamGeometry.LineTo(this.footTopPoint, true, true);
            streamGeometry.LineTo(this.footEndPoint, true, true);
            streamGeometry.Draw(lineStyle, fillStyle);

            if (this.isRefracted)
            {
                context.DrawLine(this.footTopPoint, this.lineRefractionPoint, lineStyle, PenLineCap.Round, PenLineCap.Round);
                context.DrawLine(this.lineRefractionPoint, this.LineEndPoint, lineStyle, PenLineCap.Round, PenLineCap.Round);
            }
            else
            {
                context.DrawLine(this.footTopPoint, this.LineEndPoint, lineStyle, PenLineCap.Round, PenLineCap.Round);
            }
        }

        /// <summary>
        /// Only the triangle is hit-tested here; leg lines are not.
        /// </summary>
        public bool IsPointOnFoot(Point point)
        {
            return VectorGraphicsExtensions.HitTestTriangle(point, this.footStartPoint, this.footTopPoint, this.footEndPoint);
        }
    }
}
