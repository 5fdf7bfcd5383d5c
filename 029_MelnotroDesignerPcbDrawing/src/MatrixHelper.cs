using System;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// WPF matrices for the transforms the drawing wrappers push: a shift, a scale about a centre, a
    /// rotation (in radians) about a centre.
    /// </summary>
    internal static class MatrixHelper
    {
        public static Matrix CreateTranslation(double x, double y)
        {
            var matrix = Matrix.Identity;
            matrix.Translate(x, y);
            return matrix;
        }

        public static Matrix CreateScale(double scaleX, double scaleY, double centerX, double centerY)
        {
            var matrix = Matrix.Identity;
            matrix.ScaleAt(scaleX, scaleY, centerX, centerY);
            return matrix;
        }

        public static Matrix CreateRotation(double angleInRadians, double centerX, double centerY)
        {
            var matrix = Matrix.Identity;
            matrix.RotateAt(angleInRadians * 180.0 / Math.PI, centerX, centerY);
            return matrix;
        }
    }
}
