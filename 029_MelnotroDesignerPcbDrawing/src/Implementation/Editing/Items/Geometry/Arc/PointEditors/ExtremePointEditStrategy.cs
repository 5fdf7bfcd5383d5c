/*
 * Moves one extreme point of an arc and reshapes the rest as if the arc were fixed to its chord.
 * The other extreme stays in place, while the middle and centre keep their position relative to
 * the chord. Their offsets from the chord's midpoint are turned by the chord's rotation and scaled
 * by its change in length, and the radius is scaled by the same factor. If the chord collapses to
 * a point, the arc collapses with it to radius zero. If the old chord had zero length, the arc is
 * rebuilt from its previous full arc angle instead.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors
{
    public class ExtremePointEditStrategy : IControlPointEditStrategy
    {
        /// <summary>
        /// Must be 1 or 2; any other value makes EditPoint throw before the arc has been changed.
        /// </summary>
        public int ExtremeControlPointIndex { get; }

        public ExtremePointEditStrategy(int extremeControlPointIndex)
        {
            this.ExtremeControlPointIndex = extremeControlPointIndex;
        }

        public void EditPoint(IArcFigure arc, Point point)
        {
            var oldGlobalDirection = arc.ExtremePoint2 - arc.ExtremePoint1;
            var oldFullArcAngle = arc.GetFullArcAngle();
            var oldBasePoint = arc.ExtremePoint1;

            this.SetTargetExtremePoint(arc, point);

            var newGlobalDirection = arc.ExtremePoint2 - arc.ExtremePoint1;

            // Both extremes now coincide, so centre and middle go to that point and the radius
            // becomes zero.
            if (newGlobalDirection.LengthSquared == 0)
            {
                arc.CenterPoint = arc.ExtremePoint1;
                arc.MiddlePoint = arc.ExtremePoint1;
                arc.Radius = 0;

                return;
            }

            if (oldGlobalDirection.LengthSquared != 0)
            {
                var deltaAngle = Vector.AngleBetween(oldGlobalDirection, newGlobalDirection).ToRadians();

                var oldMiddle = oldBasePoint + oldGlobalDirection / 2;
                var middleShift = arc.MiddlePoint - oldMiddle;
                var centerShift = arc.CenterPoint - oldMiddle;

                var newMiddle = arc.ExtremePoint1 + newGlobalDirection / 2;
                // Example: the chord goes from (0,0)-(2,0) to (0,0)-(0,4). The direction (2,0)
                // becomes (0,4), a 90 degree turn. The scale is sqrt(16/4) = 2, and the chord
                // midpoint moves from (1,0) to (0,2). The radius doubles.
                var scaleFactor = Math.Sqrt(newGlobalDirection.LengthSquared / oldGlobalDirection.LengthSquared);

                middleShift = middleShift.RotateCounterClockwise(deltaAngle, scaleFactor);
                centerShift = centerShift.RotateCounterClockwise(deltaAngle, scaleFactor);

                arc.CenterPoint = newMiddle + centerShift;
                arc.MiddlePoint = newMiddle + middleShift;

                arc.Radius *= scaleFactor;

                // Angles are rebuilt from the moved points rather than being rotated separately.
                arc.DetermineAnglesByArcPoints();
            }
            else
            {
                // A zero-length old chord gives no direction to rotate from, so the arc is rebuilt
                // between the new extremes using its previous full angle. If that angle is zero,
                // nothing besides the moved extreme changes.
                if (oldFullArcAngle != 0)
                {
                    arc.ShiftArcByExtremePoints(arc.ExtremePoint1, arc.ExtremePoint2, oldFullArcAngle.ToRadians());
                }
            }
        }

        private void SetTargetExtremePoint(IArcFigure arc, Point point)
        {
            switch (this.ExtremeControlPointIndex)
            {
                case 1:
                    arc.ExtremePoint1 = point;
                    break;
                case 2:
                    arc.ExtremePoint2 = point;
                    break;
                default:
                    throw new ArgumentException($"Wrong extreme control point index: {this.ExtremeControlPointIndex}");
            }
        }
    }
}
