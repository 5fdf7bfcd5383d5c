/*
 * Query point plus a transform and its inverse for one level of hit-testing; the Point overload
 * converts to Vector first. Both matrices are stored as given, with no check that they really
 * invert each other.
 */
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DevExpress.Mvvm.Native;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;

public class HitTestContext : IHitTestContext
{
    public HitTestContext(Vector position, Matrix matrix, Matrix invertedMatrix)
    {
        Position = position;
        Matrix = matrix;
        InvertedMatrix = invertedMatrix;
    }

    public HitTestContext(Point position, Matrix matrix, Matrix invertedMatrix)
        : this(position.ToVector(), matrix, invertedMatrix)
    {
    }

    public Vector Position { get; }

    public Matrix Matrix { get; }

    public Matrix InvertedMatrix { get; }
}
