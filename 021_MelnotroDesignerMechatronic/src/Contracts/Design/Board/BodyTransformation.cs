using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mechatronic.Contracts.Design.Board
{
    /// <summary>
    /// Placement of a 3D body read from a 4x4 transform whose last column holds the translation.
    /// </summary>
    public class BodyTransformation
    {
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double TranslationZ { get; set; }

        public static BodyTransformation FromTransformationMatrix(DoubleMatrix matrix)
        {
            return new BodyTransformation
            {
                TranslationX = matrix[0, 3],
                TranslationY = matrix[1, 3],
                TranslationZ = matrix[2, 3]
            };
        }
    }
}
