/*
 * Base renderer contract: canvas and screen point conversion plus invalidation.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IRenderer
    {
        Point CanvasPointToScreenPoint(Point point);
        Point ScreenPointToCanvasPoint(Point point);
        void Invalidate();
    }
}
