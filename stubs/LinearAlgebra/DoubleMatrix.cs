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

        /// <summary>
        /// A square matrix holding a copy of the given values.
        /// </summary>
        public DoubleMatrix(double[,] x)
        {
            values = (double[,])x.Clone();
        }

        public int Dimension => values.GetLength(0);

        public DoubleMatrix Copy => new DoubleMatrix(values);

        /// <summary>
        /// The inverse (Gauss-Jordan elimination with partial pivoting); a singular matrix throws.
        /// </summary>
        public DoubleMatrix Inverse
        {
            get
            {
                int n = Dimension;
                var a = (double[,])values.Clone();
                var result = Identity(n);
                for (int col = 0; col < n; col++)
                {
                    int pivot = col;
                    for (int r = col + 1; r < n; r++)
                    {
                        if (System.Math.Abs(a[r, col]) > System.Math.Abs(a[pivot, col]))
                        {
                            pivot = r;
                        }
                    }
                    if (System.Math.Abs(a[pivot, col]) < 1e-15)
                    {
                        throw new System.InvalidOperationException("The matrix is singular.");
                    }
                    for (int c = 0; c < n; c++)
                    {
                        (a[col, c], a[pivot, c]) = (a[pivot, c], a[col, c]);
                        (result[col, c], result[pivot, c]) = (result[pivot, c], result[col, c]);
                    }
                    double d = a[col, col];
                    for (int c = 0; c < n; c++)
                    {
                        a[col, c] /= d;
                        result[col, c] /= d;
                    }
                    for (int r = 0; r < n; r++)
                    {
                        if (r != col && a[r, col] != 0)
                        {
                            double f = a[r, col];
                            for (int c = 0; c < n; c++)
                            {
                                a[r, c] -= f * a[col, c];
                                result[r, c] -= f * result[col, c];
                            }
                        }
                    }
                }
                return result;
            }
        }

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

        /// <summary>
        /// Matrix product of two matrices of the same dimension (row i of the first by column j of the second).
        /// </summary>
        public static DoubleMatrix operator *(DoubleMatrix first, DoubleMatrix second)
        {
            int n = first.Dimension;
            var result = new DoubleMatrix(n);
            for (int r = 0; r < n; r++)
            {
                for (int c = 0; c < n; c++)
                {
                    double sum = 0;
                    for (int k = 0; k < n; k++)
                    {
                        sum += first[r, k] * second[k, c];
                    }
                    result[r, c] = sum;
                }
            }
            return result;
        }

        /// <summary>
        /// Every element multiplied by the factor.
        /// </summary>
        public static DoubleMatrix operator *(DoubleMatrix matrix, double factor)
        {
            var result = new DoubleMatrix(matrix.Dimension);
            for (int r = 0; r < matrix.Dimension; r++)
            {
                for (int c = 0; c < matrix.Dimension; c++)
                {
                    result[r, c] = matrix[r, c] * factor;
                }
            }
            return result;
        }
    }
}
