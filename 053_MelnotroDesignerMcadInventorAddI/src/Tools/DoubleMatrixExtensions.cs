using System;
using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mcad.InventorAddIn
{
    /// <summary>
    /// Transforms in the add-in's form (4x4, the axes in rows 0-2, the translation in row 3, as TransformService
    /// converts them to and from the host's matrices).
    /// </summary>
    public static class DoubleMatrixExtensions
    {
        /// <summary>
        /// A copy of the transform with unit-length axes (the scale taken out), the translation kept; the three
        /// scales are given back. An axis of zero length is left as it is (its scale 0).
        /// </summary>
        public static DoubleMatrix NormalizeTransformationMatrix(this DoubleMatrix matrix, out double scaleX, out double scaleY, out double scaleZ)
        {
            var result = matrix.Copy;
            var scales = new double[3];
            for (int row = 0; row < 3; row++)
            {
                scales[row] = Math.Sqrt(matrix[row, 0] * matrix[row, 0] + matrix[row, 1] * matrix[row, 1] + matrix[row, 2] * matrix[row, 2]);
                if (scales[row] == 0)
                {
                    continue;
                }
                for (int col = 0; col < 3; col++)
                {
                    result[row, col] = matrix[row, col] / scales[row];
                }
            }
            scaleX = scales[0];
            scaleY = scales[1];
            scaleZ = scales[2];
            return result;
        }
    }
}
