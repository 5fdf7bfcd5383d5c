/*
 * Render input: a DrawingContextWrapper, a transform and its inverse, and a RenderOwn flag that
 * pairs with IRenderItem.IsOwnRender.
 */
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    public interface IRenderContext
    {
        DrawingContextWrapper Wrapper { get; }

        Matrix Matrix { get; }

        Matrix InvertedMatrix { get; }

        bool RenderOwn { get; }
    }
}
