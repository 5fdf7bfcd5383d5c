/*
 * Immutable vertical span between a top and a bottom Z. Convert maps both ends through a function
 * such as a unit conversion, and IsEqual compares both ends within MathUtilities.Epsilon.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public struct BoardZRange
    {
        public BoardZRange(double ztop, double zbottom)
        {
            ZTop = ztop;
            ZBottom = zbottom;
        }

        public double ZTop { get; }
        public double ZBottom { get; }

        public double ZCenter => (ZTop + ZBottom) / 2.0;

        public BoardZRange Convert(Func<double, double> conversionFunction)
        {
            return new BoardZRange(conversionFunction(ZTop), conversionFunction(ZBottom));
        }

        public bool IsEqual(BoardZRange boardZRange)
        {
            return Math.Abs(ZTop - boardZRange.ZTop) < MathUtilities.Epsilon &&
                   Math.Abs(ZBottom - boardZRange.ZBottom) < MathUtilities.Epsilon;
        }

        /// <summary>
        /// Absolute, so the result does not depend on which bound is larger; for example, top 1.6
        /// and bottom 0 give 1.6.
        /// </summary>
        public double Thickness => Math.Abs(ZTop - ZBottom);
    }
}
