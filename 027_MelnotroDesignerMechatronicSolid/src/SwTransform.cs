using System;
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// Placements of components in the host (no part held the class; written from its callers). It is the inverse of
    /// SwComponents.GetComponentPlacement: a board placement made into a world transform and a transform array here
    /// reads back as the same placement there. Transform arrays hold the 3x3 rotation in [0..8], the translation
    /// (meters) in [9..11] and the scale in [12]; angles are in degrees.
    /// </summary>
    internal static class SwTransform
    {
        /// <summary>
        /// The world transform of a board object: zRange is the Z range (board units) of the board (region) it sits on.
        /// A component on the top side stands on the region's top with its Z axis up, one on the bottom side hangs
        /// from the region's bottom turned over; the location's Z is how deep its origin lies below that surface.
        /// A free 3D body is placed by its own rotations and its standoff height (absolute Z).
        /// </summary>
        public static SwWorldTransform GetWorldTransformFromBoardLocation(BoardZRange zRange, BoardObjectPlacementData placement, bool isFree3DBody)
        {
            var transform = new SwWorldTransform
            {
                TranslationX = SwUnitConverter.PcbToSw(placement.Location.X),
                TranslationY = SwUnitConverter.PcbToSw(placement.Location.Y)
            };

            if (isFree3DBody)
            {
                transform.RotationX = -placement.Free3DBody_RotationX;
                transform.RotationY = -placement.Free3DBody_RotationY;
                transform.RotationZ = placement.Free3DBody_RotationZ;
                transform.TranslationZ = SwUnitConverter.PcbToSw(placement.Free3DBody_StandoffHeight);
            }
            else if (placement.Placement == BoardComponentPlacement.Bottom)
            {
                transform.RotationY = 180.0;
                transform.RotationZ = placement.Rotation + 180.0;
                transform.TranslationZ = SwUnitConverter.PcbToSw((int)Math.Round(zRange.ZBottom)) + SwUnitConverter.PcbToSw(placement.Location.Z);
            }
            else
            {
                transform.RotationZ = placement.Rotation;
                transform.TranslationZ = SwUnitConverter.PcbToSw((int)Math.Round(zRange.ZTop)) - SwUnitConverter.PcbToSw(placement.Location.Z);
            }

            return transform;
        }

        /// <summary>
        /// The transform array: the rotation is the rows of Rx(RotationX)·Ry(RotationY)·Rz(-RotationZ), the form
        /// SwComponents reads the angles back from.
        /// </summary>
        public static double[] GetTransformMatrixAsArray(SwWorldTransform transform, double scale = 1.0)
        {
            double a = MathUtilities.DegreesToRadians(transform.RotationX);
            double b = MathUtilities.DegreesToRadians(transform.RotationY);
            double c = -MathUtilities.DegreesToRadians(transform.RotationZ);
            double ca = Math.Cos(a), sa = Math.Sin(a), cb = Math.Cos(b), sb = Math.Sin(b), cc = Math.Cos(c), sc = Math.Sin(c);

            return new[]
            {
                cb * cc, -cb * sc, sb,
                sa * sb * cc + ca * sc, -sa * sb * sc + ca * cc, -sa * cb,
                -ca * sb * cc + sa * sc, ca * sb * sc + sa * cc, ca * cb,
                transform.TranslationX, transform.TranslationY, transform.TranslationZ,
                scale, 0, 0, 0
            };
        }

        public static MathTransform GetTransformMatrix(SwWorldTransform transform, double scale = 1.0)
        {
            return (MathTransform)SwHostingService.SwHostApp.MathUtility.UnsafeObject.CreateTransform(GetTransformMatrixAsArray(transform, scale));
        }

        /// <summary>The vector {x, y, z} scaled to length 1 (a zero vector is returned as it is).</summary>
        public static double[] NormalizeVector3(double[] vector)
        {
            double length = Math.Sqrt(vector[0] * vector[0] + vector[1] * vector[1] + vector[2] * vector[2]);
            return length == 0 ? new[] { vector[0], vector[1], vector[2] } : new[] { vector[0] / length, vector[1] / length, vector[2] / length };
        }
    }

    /// <summary>
    /// Colours and material values of the host (no part held the class).
    /// </summary>
    internal static class SwMaterialUtil
    {
        /// <summary>A colour given as 0xRRGGBB.</summary>
        public static System.Drawing.Color GetColorFromRGB(uint rgb)
        {
            return System.Drawing.Color.FromArgb((int)((rgb >> 16) & 0xFF), (int)((rgb >> 8) & 0xFF), (int)(rgb & 0xFF));
        }

        /// <summary>
        /// The host's material property values: red, green, blue (0..1), ambient, diffuse, specular, shininess,
        /// transparency and emission.
        /// </summary>
        public static double[] MaterialPropertyValuesToArray(byte r, byte g, byte b, double ambient, double diffuse, double specular,
            double shininess, double transparency, double emission)
        {
            return new[] { r / 255.0, g / 255.0, b / 255.0, ambient, diffuse, specular, shininess, transparency, emission };
        }
    }

    /// <summary>
    /// File naming helpers (no part held the class).
    /// </summary>
    internal static class SwDesignUtils
    {
        /// <summary>The name without the characters a file name may not hold.</summary>
        public static string RemoveIllegalPathChars(string name)
        {
            var invalid = System.IO.Path.GetInvalidFileNameChars();
            var result = new System.Text.StringBuilder(name?.Length ?? 0);
            foreach (var ch in name ?? string.Empty)
            {
                if (Array.IndexOf(invalid, ch) < 0 && ch != '\\' && ch != '/' && ch != ':' && ch != '*' && ch != '?' && ch != '"' && ch != '<' && ch != '>' && ch != '|')
                    result.Append(ch);
            }
            return result.ToString();
        }
    }

    /// <summary>
    /// Decimal arithmetic SwShapeFactory's parabola fit uses (no part held the class).
    /// </summary>
    internal static class SwMathUtil
    {
        /// <summary>The determinant of the 2x2 matrix [[a, b], [c, d]].</summary>
        public static decimal det(decimal a, decimal b, decimal c, decimal d)
        {
            return a * d - b * c;
        }

        /// <summary>The square root of a non-negative decimal (Newton's method from the double estimate).</summary>
        public static decimal Sqrt(decimal value)
        {
            if (value < 0)
                throw new ArgumentOutOfRangeException(nameof(value));
            if (value == 0)
                return 0;

            decimal x = (decimal)Math.Sqrt((double)value);
            for (int i = 0; i < 10; i++)
            {
                decimal next = (x + value / x) / 2;
                if (next == x)
                    break;
                x = next;
            }
            return x;
        }
    }
}
