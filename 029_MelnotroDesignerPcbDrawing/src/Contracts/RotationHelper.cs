/*
 * Converts between the counterclockwise quarter-turn rotation values and degrees in both
 * directions. An unknown rotation value throws, while an angle that is not a quarter turn falls
 * back to no rotation.
 */
using System;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public static class RotationHelper
    {
        public static double GetViewRotationValue(this OrthogonalRotation rotation)
        {
            switch (rotation)
            {
                case OrthogonalRotation.Ccw0:
                    return 0;
                case OrthogonalRotation.Ccw90:
                    return 90;
                case OrthogonalRotation.Ccw180:
                    return 180;
                case OrthogonalRotation.Ccw270:
                    return 270;
                default:
                    // An undefined enum value throws a plain Exception.
                    throw new Exception();
            }
        }

        public static OrthogonalRotation GetOrthogonalRotation(double value)
        {
            // The angle is first normalized with period 360 and then truncated to an integer, so a
            // normalized 90.7 becomes 90 and maps to Ccw90, while 89.9 becomes 89.
            var normField = ArcGeometryHelper.NormalizeAngle(value, 360);
            var normIntValue = (int) normField;

            switch (normIntValue)
            {
                case 0:
                    return OrthogonalRotation.Ccw0;
                case 90:
                    return OrthogonalRotation.Ccw90;
                case 180:
                    return OrthogonalRotation.Ccw180;
                case 270:
                    return OrthogonalRotation.Ccw270;
                default:
                    // Any value that is not exactly 0, 90, 180 or 270 after truncation returns
                    // Ccw0 instead of throwing.
                    return OrthogonalRotation.Ccw0;
            }
        }
    }
}
