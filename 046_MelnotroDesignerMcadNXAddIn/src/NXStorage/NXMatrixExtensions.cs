/*
 * Copies an NX 3x3 matrix into a DoubleMatrix row by row: row 0 holds Xx, Xy, Xz, row 1 the Y
 * entries and row 2 the Z entries. Every cell of the identity starting matrix is overwritten.
 */
using LinearAlgebra.Matricies;
using NXOpen;

namespace Melnotro.Designer.Mcad.NXAddIn.NXStorage
{
    public static class NxMatrixExtensions
    {
        public static DoubleMatrix ToDblMatrix(this Matrix3x3 matrix)
        {
            var o = DoubleMatrix.Identity(3);
            o[0,0] = matrix.Xx;
            o[0,1] = matrix.Xy;
            o[0,2] = matrix.Xz;
            o[1,0] = matrix.Yx;
            o[1,1] = matrix.Yy;
            o[1,2] = matrix.Yz;
            o[2,0] = matrix.Zx;
            o[2,1] = matrix.Zy;
            o[2,2] = matrix.Zz;
            return o;
        }

    }
}
