using Matrix = System.Windows.Media.Matrix;
using Rect = System.Windows.Rect;

namespace DirectXHelper.BoardRendering
{
    public static class MatrixDxExtensions
    {
        /// <summary>
        /// Bounds of a rectangle in the space the GPU sees: the rectangle transformed by the matrix, then
        /// Y negated as every Add method does to its points.
        /// </summary>
        public static Rect TransformToDxBounds(this Matrix transform, Rect rect)
        {
            if (rect.IsEmpty)
            {
                return rect;
            }

            var bounds = Rect.Transform(rect, transform);
            return new Rect(bounds.X, -bounds.Bottom, bounds.Width, bounds.Height);
        }
    }
}
