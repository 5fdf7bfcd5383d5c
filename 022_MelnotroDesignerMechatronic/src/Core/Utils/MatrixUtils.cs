/*
 * Converts EDMD transformations to and from 4x4 matrices. The 3x3 rotation part sits in rows and
 * columns 0 to 2, where an entry name's first letter picks the column and its second letter picks
 * the row, and the translation sits in row 3. Both methods share this layout, so a matrix
 * converted to a transformation and back keeps those twelve entries.
 */
using IdxSchema2;
using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mechatronic.Core.Utils
{
    public static class MatrixUtils
    {
        public static DoubleMatrix ConvertToTransformationMatrix(EDMDTransformation transformation)
        {
            // Starting from identity leaves the z entries at identity for 2D input and keeps row
            // 3, column 3 at 1, which neither method reads or writes.
            DoubleMatrix matrix = DoubleMatrix.Identity(4);

            matrix[0, 0] = transformation.xx;
            matrix[1, 0] = transformation.xy;
            matrix[0, 1] = transformation.yx;
            matrix[1, 1] = transformation.yy;

            if (transformation.TransformationType == EDMDTransformationType.d3)
            {
                // A null z entry keeps its identity value, so a missing zz leaves the z axis
                // unscaled.
                if (transformation.xz != null)
                {
                    matrix[2, 0] = (double)transformation.xz;
                }

                if (transformation.yz != null)
                {
                    matrix[2, 1] = (double)transformation.yz;
                }

                if (transformation.zx != null)
                {
                    matrix[0, 2] = (double)transformation.zx;
                }

                if (transformation.zy != null)
                {
                    matrix[1, 2] = (double)transformation.zy;
                }

                if (transformation.zz != null)
                {
                    matrix[2, 2] = (double)transformation.zz;
                }
            }

            // tx, ty and tz must be present for both 2D and 3D input. Example: tx=5, ty=0, tz=2
            // with an identity rotation gives an identity matrix whose row 3 is [5, 0, 2, 1].
            matrix[3, 0] = transformation.tx.Value;
            matrix[3, 1] = transformation.ty.Value;
            matrix[3, 2] = transformation.tz.Value;

            return matrix;
        }

        public static EDMDTransformation ConvertDoubleMatrixToTransformation(DoubleMatrix transformationMatrix)
        {
            // The result is always 3D with every z entry flagged as specified, so a 2D source
            // comes back as 3D.
            EDMDTransformation result = new EDMDTransformation
            {
                xx = transformationMatrix[0, 0],
                xy = transformationMatrix[1, 0],
                xz = transformationMatrix[2, 0],
                yx = transformationMatrix[0, 1],
                yy = transformationMatrix[1, 1],
                yz = transformationMatrix[2, 1],
                zx = transformationMatrix[0, 2],
                zy = transformationMatrix[1, 2],
                zz = transformationMatrix[2, 2],
                tx = new EDMDLengthProperty
                {
                    Value = transformationMatrix[3, 0]
                },
                ty = new EDMDLengthProperty
                {
                    Value = transformationMatrix[3, 1]
                },
                tz = new EDMDLengthProperty
                {
                    Value = transformationMatrix[3, 2]
                },
                TransformationType = EDMDTransformationType.d3,
                xzSpecified = true,
                yzSpecified = true,
                zxSpecified = true,
                zySpecified = true,
                zzSpecified = true
            };

            return result;
        }
    }
}
