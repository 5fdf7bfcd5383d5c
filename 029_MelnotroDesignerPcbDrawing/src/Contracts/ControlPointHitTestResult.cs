/*
 * Names a hit control point by index. ControlPoint reads it from the item renderer when one is
 * set, otherwise from the overlay.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class ControlPointHitTestResult
    {
        public IDrawingItemRenderer DrawingItemRenderer { get; set; }
        public IBoardViewOverlay BoardViewOverlay { get; set; }
        public int ControlPointIndex { get; set; }
        public ControlPointData ControlPoint => this.DrawingItemRenderer?.ControlPoints[this.ControlPointIndex] ?? this.BoardViewOverlay.ControlPoints[this.ControlPointIndex];
    }
}
