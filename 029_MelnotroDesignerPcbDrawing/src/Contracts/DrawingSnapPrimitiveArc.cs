/*
 * Holds the arc geometry of an arc snap: center, radius, and start, end and middle points.
 */
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class DrawingSnapPrimitiveArc : ICloneable
    {
        public Point Center { get; set; }
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        public Point MiddlePoint { get; set; }
        public double Radius { get; set; }

        /// <summary>
        /// Point and double are value types, so the memberwise copy is fully independent.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Prints the arc index layout, which has no group or item parts.
        /// </summary>
        public override string ToString()
        {
            return DrawingSnapPrimitiveIndex.GetIndex(this);
        }
    }
}
