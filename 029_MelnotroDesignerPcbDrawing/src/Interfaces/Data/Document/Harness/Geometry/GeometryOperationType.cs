/*
 * Kinds of drawing operations in harness geometry, including clip push and pop; None is zero.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

public enum GeometryOperationType
{
    None,
    Arc,
    Image,
    Lines,
    Polygons,
    PopClip,
    PushClip,
    RoundedRectangle,
    String,
    Group
}
