/*
 * Converts a WPF Matrix to a data contract of its six affine values and back.
 */
using System.Runtime.Serialization;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

public static class MatrixDataExtensions
{
    public static MatrixData ToData(this Matrix matrix)
    {
        return new MatrixData
        {
            M11 = matrix.M11,
            M12 = matrix.M12,
            M21 = matrix.M21,
            M22 = matrix.M22,
            OffsetX = matrix.OffsetX,
            OffsetY = matrix.OffsetY
        };
    }

    public static Matrix ToObject(this MatrixData data)
    {
        if (data == null)
        {
            // Missing matrix data loads as the identity, so an item saved without one comes back
            // with no transform.
            return Matrix.Identity;
        }

        // For example, a translation by (10, 5) is stored as M11 1, M12 0, M21 0, M22 1, OffsetX
        // 10, OffsetY 5 and rebuilt unchanged.
        return new Matrix(
            data.M11,
            data.M12,
            data.M21,
            data.M22,
            data.OffsetX,
            data.OffsetY
        );
    }
}

[DataContract(Name = "Matrix")]
public class MatrixData
{
    [DataMember]
    public double M11 { get; set; }

    [DataMember]
    public double M12 { get; set; }

    [DataMember]
    public double M21 { get; set; }

    [DataMember]
    public double M22 { get; set; }

    [DataMember]
    public double OffsetX { get; set; }

    [DataMember]
    public double OffsetY { get; set; }
}
