/*
 * Hit test input: a position plus a transform and its inverse, matching the matrix pair of
 * IRenderContext.
 */
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting
{
    public interface IHitTestContext
    {
        Vector Position { get; }

        Matrix Matrix { get; }

        Matrix InvertedMatrix { get; }
    }
}
