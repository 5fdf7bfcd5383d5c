/*
 * Supplies an NX identity Matrix3x3, with ones on the diagonal and zeros elsewhere, which leaves
 * axes unrotated.
 */
using NXOpen;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    public static class Matrix3x3Utils
    {
        public static Matrix3x3 Identity()
        {
            return new Matrix3x3()
            {
                Xx = 1.0, Xy = 0.0, Xz = 0.0,
                Yx = 0.0, Yy = 1.0, Yz = 0.0,
                Zx = 0.0, Zy = 0.0, Zz = 1.0
            };
        }
    }
}
