/*
 * Holds the arc geometry of a highlighting primitive. Clone gives a full copy because every member
 * is a value type.
 */
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class HighlightingPrimitiveArc : ICloneable
    {
        public Point Center { get; set; }
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        public Point MiddlePoint { get; set; }
        public double Radius { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
