/*
 * Holds the arc geometry of a selection indicator: center, radius, and start, end and middle
 * points.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class SelectionIndicatorPrimitiveArc
    {
        public Point Center { get; set; }
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        public Point MiddlePoint { get; set; }
        public double Radius { get; set; }
    }
}
