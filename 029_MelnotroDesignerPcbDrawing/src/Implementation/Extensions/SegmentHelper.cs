/*
 * Converts drawing poly segments to and from arc figures, and supplies the geometry used when
 * editing outlines. That covers corner arcs, corner-point adjustment, 45 and 90 degree bends,
 * point-on-arc tests and transforms. ToArcFigure and UpdateByArcFigure are the two directions of
 * one mapping, and EditAsCornerArc writes its result through UpdateByArcFigure. UpdateByArcFigure
 * and IsPointOnArc both swap the two angles for clockwise arcs, and Transform swaps them when
 * rotation reverses, so a segment's angle pair keeps one order. SquareEpsilon is Epsilon squared
 * and is the finer tolerance passed to ArcGeometryHelper.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Document.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.MeasureDistance;
using Melnotro.Designer.PcbDrawing.Interfaces.Document.BoardTransformation;
using PCB;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class SegmentHelper
    {
        public static readonly Vector Normal = new Vector(1, 0);
        
        public const double Epsilon = 1E-4;
        public const double SquareEpsilon = 1E-8;

        public static IArcFigure ToArcFigure(this DrawingPolySegment arcSegment)
        {
            // The helper derives start, end and middle points from the segment's point, centre,
            // angles and radius; the figure's angles are then recomputed from those points
            // relative to the centre.
            PolygonRenderingHelper.GetArcPoints(arcSegment.Point,
                                                                                              arcSegment.Center, arcSegment.Angle1, arcSegment.Angle2, arcSegment.Radius, out var startPoint, out var endPoint, out var midPoint);

            var newArc = new ArcFigure
            {
                CenterPoint = arcSegment.Center,
                MiddlePoint = midPoint,
                Radius = arcSegment.Radius,
                StartAngle = ArcGeometryHelper.GetArcAngle(startPoint - arcSegment.Center),
                EndAngle = ArcGeometryHelper.GetArcAngle(endPoint - arcSegment.Center),
                ExtremePoint1 = startPoint,
                ExtremePoint2 = endPoint
            };

            // Direction is computed last because IsClockwise reads the figure already filled in
            // above.
            newArc.IsClockwiseAngle = ArcGeometryHelper.IsClockwise(newArc);
            return newArc;
        }

        public static void UpdateByArcFigure(this DrawingPolySegment arcSegment, IArcFigure arc)
        {
            arcSegment.Center = arc.CenterPoint;
            arcSegment.Radius = arc.Radius;
            // A clockwise figure is written with its angles swapped, so the segment holds the same
            // sweep traced from the other end; a counter-clockwise one is copied in order.
            if (arc.IsClockwiseAngle)
            {
                arcSegment.Angle2 = arc.StartAngle;
                arcSegment.Angle1 = arc.EndAngle;
            }
            else
            {
                arcSegment.Angle1 = arc.StartAngle;
                arcSegment.Angle2 = arc.EndAngle;
            }
            
            arcSegment.Point = arc.ExtremePoint1;
        }

        public static void EditAsCornerArc(this DrawingPolySegment arcSegment, Point firstPoint, Point cornerPoint, Point lastPoint, double radius, out Point arcEndPoint)
        {
            var arc = new ArcFigure();
            // The helper receives radius by ref and may change it, so the value it leaves, not the
            // requested one, is stored on the arc.
            ArcGeometryHelper.EditAsCornerArc(arc, firstPoint, cornerPoint, lastPoint, ref radius, SquareEpsilon);
            
            arc.Radius = radius;
            arcSegment.UpdateByArcFigure(arc);

            // The second extreme point is handed back so the caller can continue the outline from
            // where the arc ends.
            arcEndPoint = arc.ExtremePoint2;
        }

        public static Point TuneCornerPoint(this Point endPoint, Point oppositePoint, Vector sideDirection)
        {
            Vector diagonalDirection = oppositePoint - endPoint;
            // The distance back along the side is half the diagonal divided by the cosine of its
            // angle to -sideDirection. Example: endPoint (0,0), oppositePoint (2,2) and side (1,0)
            // give 135 degrees and 1.414 / -0.707 = -2, so the result is (2,0).
            double angle = Math.Abs(Vector.AngleBetween(-sideDirection, diagonalDirection));
            double diagonalStripLengh = diagonalDirection.Length / 2 / Math.Cos(angle.ToRadians());

            return endPoint - sideDirection * (diagonalStripLengh / sideDirection.Length);
        }

        public static Point GetSegments45DegreeIntersectionPoint(this Point startPoint, Point point, bool inverted)
        {
            // Returns a bend so that start, bend, point form one 45 degree diagonal leg and one
            // horizontal or vertical leg; not inverted puts the diagonal first, inverted the
            // straight leg.
            Vector diff = point - startPoint;
            // Coincident points return start; purely vertical or horizontal moves need no bend, so
            // it collapses onto an end.
            if (diff.X == 0 && diff.Y == 0)
            {
                return startPoint;
            }

            if (diff.X == 0)
            {
                return point;
            }

            if (diff.Y == 0)
            {
                return startPoint;
            }

            if (diff.X > 0 && diff.Y < 0)
            {
                if (diff.X < -diff.Y)
                {
                    return inverted ? new Point(startPoint.X, point.Y + diff.X) : new Point(point.X, startPoint.Y - diff.X);
                }

                return inverted ? new Point(point.X + diff.Y, startPoint.Y) : new Point(startPoint.X - diff.Y, point.Y);
            }

            if (diff.X < 0 && diff.Y < 0)
            {
                if (diff.X > diff.Y)
                {
                    return inverted ? new Point(startPoint.X, point.Y - diff.X) : new Point(point.X, startPoint.Y + diff.X);
                }

                return inverted ? new Point(point.X - diff.Y, startPoint.Y) : new Point(startPoint.X + diff.Y, point.Y);
            }

            if (diff.X < 0 && diff.Y > 0)
            {
                if (-diff.X < diff.Y)
                {
                    return inverted ? new Point(startPoint.X, point.Y + diff.X) : new Point(point.X, startPoint.Y - diff.X);
                }

                return inverted ? new Point(point.X + diff.Y, startPoint.Y) : new Point(startPoint.X - diff.Y, point.Y);
            }

            // X > 0 && Y > 0
            if (diff.X < diff.Y)
            {
                // Example: start (0,0) and point (2,5) give (2,2) when not inverted (diagonal,
                // then vertical) and (0,3) when inverted (vertical, then diagonal).
                return inverted ? new Point(startPoint.X, point.Y - diff.X) : new Point(point.X, startPoint.Y + diff.X);
            }

            // When X is not below Y the straight leg is horizontal: point (5,2) gives (2,2) or,
            // inverted, (3,0); equal offsets give point or start.
            return inverted ? new Point(point.X - diff.Y, startPoint.Y) : new Point(startPoint.X + diff.Y, point.Y);
        }

        public static Point GetSegment90DegreeIntersectionPoint(this Point startPoint, Point point, bool inverted)
        {
            // Inverted bends horizontal first, so (0,0) to (3,4) bends at (3,0); otherwise
            // vertical first, at (0,4).
            if (inverted)
            {
                return new Point(point.X, startPoint.Y);
            }
            
            return new Point(startPoint.X, point.Y);
        }

        public static bool IsPointOnArc(this DrawingPolySegment segment, Point point, double snappingDistance = Epsilon)
        {
            SegmentWrapper wrapper = new SegmentWrapper(segment);

            var diff = point - wrapper.ArcCenter;
            // The point must first lie within snappingDistance of the circle radially; only then
            // is its angle tested.
            if (Math.Abs(diff.Length - wrapper.Radius) > snappingDistance)
            {
                return false;
            }
            
            var targetAngle = ArcGeometryHelper.GetArcAngle(diff);

            // Clockwise arcs are tested from end angle to start angle, keeping the interval in the
            // same rotational order as the counter-clockwise case.
            if (wrapper.IsClockwise)
            {
                return ArcGeometryHelper.IsBetween(targetAngle, wrapper.ArcEndAngle, wrapper.ArcStartAngle, SquareEpsilon);
            }

            return ArcGeometryHelper.IsBetween(targetAngle, wrapper.ArcStartAngle, wrapper.ArcEndAngle, SquareEpsilon);
        }

        public static void Transform(this DrawingPolySegment segment, Transform transform)
        {
            segment.Point = transform.Transform(segment.Point);

            if (segment.Kind == PolySegmentKind.Arc)
            {
                segment.Center = transform.Transform(segment.Center);

                // Both angles are mapped through the transform; the rotationReverse flag kept is
                // the one from the second call.
                segment.Angle1 = ArcGeometryHelper.TransformAngle(segment.Angle1, transform, out var rotationReverse);
                segment.Angle2 = ArcGeometryHelper.TransformAngle(segment.Angle2, transform, out rotationReverse);

                // When rotation is reversed the angles are swapped, so the pair stays in the same
                // rotational order as before.
                if (rotationReverse)
                {
                    (segment.Angle1, segment.Angle2) = (segment.Angle2, segment.Angle1);
                }
            }
        }
    }
}
