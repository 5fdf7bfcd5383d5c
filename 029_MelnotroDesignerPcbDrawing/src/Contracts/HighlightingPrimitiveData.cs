/*
 * Describes one highlight shape by its type, with either an arc or a list of points.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class HighlightingPrimitiveData
    {
        public HighlightingPrimitiveType PrimitiveType { get; set; }
        public HighlightingPrimitiveArc Arc { get; set; }
        public Point[] Points { get; set; }
    }
}
