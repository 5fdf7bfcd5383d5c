/*
 * Bundles what one render pass hands to its items: the drawing wrapper, a flag, a matrix and the
 * matrix the caller passes as its inverse. All four are set once here and are read-only
 * afterwards.
 */
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    /// <summary>
    /// Wrapper and matrices handed to the render items of a collection (RenderItemExtensions.RenderChildren).
    /// </summary>
    public class RenderContext : IRenderContext
    {
        public RenderContext(DrawingContextWrapper wrapper, bool renderOwn, Matrix matrix, Matrix invertedMatrix)
        {
            Wrapper = wrapper;
            RenderOwn = renderOwn;
            Matrix = matrix;
            // Nothing here checks that invertedMatrix really inverts matrix, so callers must pass
            // a matching pair.
            InvertedMatrix = invertedMatrix;
        }

        public DrawingContextWrapper Wrapper { get; }

        public Matrix Matrix { get; }

        public Matrix InvertedMatrix { get; }

        public bool RenderOwn { get; }
    }
}
