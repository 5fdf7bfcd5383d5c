using System;
using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mechatronic.Contracts.Design.Board
{
    /// <summary>
    /// Placement of a 3D body read from a 4x4 transform in the add-ins' row form: row j holds the j-th axis, the last
    /// row the translation (a point p goes to p * M).
    /// The rotations are in degrees about X, then the turned Y, then the turned Z (the order the MCAD
    /// add-ins apply them in, e.g. the Creo coordinate-system orient moves), so the transform is
    /// the transpose of translation * Rx * Ry * Rz * scale.
    /// </summary>
    public class BodyTransformation
    {
        public BodyTransformation()
        {
            ScaleX = ScaleY = ScaleZ = 1;
        }

        public BodyTransformation(double translationX, double translationY, double translationZ,
            double rotationX, double rotationY, double rotationZ,
            double scaleX, double scaleY, double scaleZ)
        {
            TranslationX = translationX;
            TranslationY = translationY;
            TranslationZ = translationZ;
            RotationX = rotationX;
            RotationY = rotationY;
            RotationZ = rotationZ;
            ScaleX = scaleX;
            ScaleY = scaleY;
            ScaleZ = scaleZ;
        }

        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double TranslationZ { get; set; }

        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }

        public double ScaleX { get; set; }
        public double ScaleY { get; set; }
        public double ScaleZ { get; set; }

        /// <summary>No move, no turn, unit scale.</summary>
        public static BodyTransformation Empty => new BodyTransformation();

        public DoubleMatrix TransformationMatrix
        {
            get
            {
                double a = RotationX * Math.PI / 180, b = RotationY * Math.PI / 180, c = RotationZ * Math.PI / 180;
                double ca = Math.Cos(a), sa = Math.Sin(a), cb = Math.Cos(b), sb = Math.Sin(b), cc = Math.Cos(c), sc = Math.Sin(c);
                double[,] r =
                {
                    { cb * cc, -cb * sc, sb },
                    { ca * sc + sa * sb * cc, ca * cc - sa * sb * sc, -sa * cb },
                    { sa * sc - ca * sb * cc, sa * cc + ca * sb * sc, ca * cb },
                };
                double[] scale = { ScaleX, ScaleY, ScaleZ };
                var m = DoubleMatrix.Identity(4);
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 3; col++)
                    {
                        m[col, row] = r[row, col] * scale[col];
                    }
                }
                m[3, 0] = TranslationX;
                m[3, 1] = TranslationY;
                m[3, 2] = TranslationZ;
                return m;
            }
        }

        /// <summary>The turn alone (no move, unit scale), as a 4x4 matrix like TransformationMatrix.</summary>
        public DoubleMatrix RotationMatrix => new BodyTransformation(0, 0, 0, RotationX, RotationY, RotationZ, 1, 1, 1).TransformationMatrix;

        /// <summary>The transform that undoes this one.</summary>
        public BodyTransformation Inversed => FromTransformationMatrix(TransformationMatrix.Inverse);

        /// <summary>Applies second first, then first (as the product of their matrices).</summary>
        public static BodyTransformation operator *(BodyTransformation first, BodyTransformation second)
        {
            DoubleMatrix x = first.TransformationMatrix, y = second.TransformationMatrix;
            var product = new DoubleMatrix(4);
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    double sum = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        sum += y[row, k] * x[k, col];
                    }
                    product[row, col] = sum;
                }
            }
            return FromTransformationMatrix(product);
        }

        /// <summary>The same turn and scale with each translation converted (e.g. to other units).</summary>
        public BodyTransformation ConvertTranslation(Func<double, double> convert)
        {
            return new BodyTransformation(convert(TranslationX), convert(TranslationY), convert(TranslationZ),
                RotationX, RotationY, RotationZ, ScaleX, ScaleY, ScaleZ);
        }

        /// <summary>
        /// Reads translation, scale (the lengths of the first three rows) and the rotations from a 4x4
        /// transform. A row of zero length leaves its scale 0 and the rotations 0.
        /// </summary>
        public static BodyTransformation FromTransformationMatrix(DoubleMatrix matrix)
        {
            var result = new BodyTransformation
            {
                TranslationX = matrix[3, 0],
                TranslationY = matrix[3, 1],
                TranslationZ = matrix[3, 2]
            };
            double[] scale = new double[3];
            for (int col = 0; col < 3; col++)
            {
                scale[col] = Math.Sqrt(matrix[col, 0] * matrix[col, 0] + matrix[col, 1] * matrix[col, 1] + matrix[col, 2] * matrix[col, 2]);
            }
            result.ScaleX = scale[0];
            result.ScaleY = scale[1];
            result.ScaleZ = scale[2];
            if (scale[0] == 0 || scale[1] == 0 || scale[2] == 0)
            {
                return result;
            }

            double R(int row, int col) => matrix[col, row] / scale[col];
            double sinB = Math.Max(-1, Math.Min(1, R(0, 2)));
            double b = Math.Asin(sinB), a, c;
            if (Math.Abs(sinB) < 1 - 1e-12)
            {
                a = Math.Atan2(-R(1, 2), R(2, 2));
                c = Math.Atan2(-R(0, 1), R(0, 0));
            }
            else
            {
                // Turned a quarter about Y: only the sum (or difference) of the X and Z turns is known.
                a = Math.Atan2(R(2, 1), R(1, 1));
                c = 0;
            }
            result.RotationX = a * 180 / Math.PI;
            result.RotationY = b * 180 / Math.PI;
            result.RotationZ = c * 180 / Math.PI;
            return result;
        }
    }
}
