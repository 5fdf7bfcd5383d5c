/*
 * Copies the nine entries at row and column indices 0 to 2 of a DoubleMatrix into an NX Matrix3x3.
 */
using LinearAlgebra.Matricies;
using NXOpen;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    public static class DoubleMatrixExtentions
    {
        public static Matrix3x3 ToNxMatrix(this DoubleMatrix dm)
        {
            // Row selects the axis and column the component, so dm[1, 2] becomes Yz; any entries
            // beyond index 2 are not read.
            return new Matrix3x3()
            {
                Xx = dm[0, 0],
                Xy = dm[0, 1],
                Xz = dm[0, 2],
                Yx = dm[1, 0],
                Yy = dm[1, 1],
                Yz = dm[1, 2],
                Zx = dm[2, 0],
                Zy = dm[2, 1],
                Zz = dm[2, 2]
            };
        }
    }
}
