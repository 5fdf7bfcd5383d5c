/*
 * Pairs a chosen snap primitive with a target item renderer.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class DrawingSnapBindingResult
    {
        public IDrawingItemRenderer TargetRenderer { get; set; }
        public DrawingSnapPrimitive Snap { get; set; }
    }
}
