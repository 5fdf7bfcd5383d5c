/*
 * One hit: the position found and the render item that was hit.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting
{
    public interface IRenderItemHitTestResult
    {
        Vector Position { get; }

        IRenderItem RenderItem { get; }
    }
}
