// Plain stand-in for LinearAlgebra.Matricies.DoubleMatrix of the third-party LinearAlgebra library,
// which no registry serves: a square matrix of doubles. Only the members the parts call; add to it
// as more parts are built.
namespace LinearAlgebra.Matricies
{
    public class DoubleMatrix
    {
        private readonly double[,] values;

        /// <summary>
        /// A zero matrix of matrixDimension rows and columns.
        /// </summary>
        public DoubleMatrix(int matrixDimension)
        {
            values = new double[matrixDimension, matrixDimension];
        }

        public int Dimension => values.GetLength(0);

        public double this[int row, int column]
        {
            get { return values[row, column]; }
            set { values[row, column] = value; }
        }

        public static DoubleMatrix Identity(int matrixDimension)
        {
            var result = new DoubleMatrix(matrixDimension);
            for (int i = 0; i < matrixDimension; i++)
            {
                result[i, i] = 1.0;
            }
            return result;
        }

        /// <summary>
        /// True for no matrix or one without rows.
        /// </summary>
        public static bool IsNullOrEmpty(DoubleMatrix matrix)
        {
            return matrix == null || matrix.Dimension == 0;
        }

        /// <summary>
        /// Element-wise difference of two matrices of the same dimension.
        /// </summary>
        public static DoubleMatrix operator -(DoubleMatrix first, DoubleMatrix second)
        {
            var result = new DoubleMatrix(first.Dimension);
            for (int r = 0; r < first.Dimension; r++)
            {
                for (int c = 0; c < first.Dimension; c++)
                {
                    result[r, c] = first[r, c] - second[r, c];
                }
            }
            return result;
        }
    }
}
