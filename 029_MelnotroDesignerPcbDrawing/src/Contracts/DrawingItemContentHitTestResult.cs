/*
 * Holds the point that a hit test found inside an item's content.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class DrawingItemContentHitTestResult
    {
        public Point ContentPoint { get; set; }
    }
}
