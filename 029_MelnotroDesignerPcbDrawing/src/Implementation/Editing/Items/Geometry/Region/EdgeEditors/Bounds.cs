/*
 * A closed numeric interval [Min; Max] in which either end may be infinite, used to clamp values
 * with Restrict and to narrow ranges with Intersect. A NaN end passed to the constructor widens to
 * the matching infinity, while an infinity on the wrong side is rejected with an
 * ArgumentException.
 */
using System;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;

public struct Bounds
{
    /// <summary>
    /// Intersect also returns this for disjoint intervals, so a zero-width [0; 0] result does not
    /// tell where the inputs lay.
    /// </summary>
    public static readonly Bounds Empty = new(0, 0);

    public static readonly Bounds Unrestricted = new(double.NegativeInfinity, double.PositiveInfinity);

    public double Min { get; }

    public double Max { get; }

    public bool IsMaxUnlimited => double.IsPositiveInfinity(Max);

    public bool IsMinUnlimited => double.IsNegativeInfinity(Min);

    /// <summary>
    /// True for any finite zero-width interval such as [5; 5], not only for Empty.
    /// </summary>
    public bool IsEmpty => !IsMaxUnlimited && !IsMinUnlimited && Max - Min == 0;

    public Bounds(double min, double max)
    {
        if (double.IsPositiveInfinity(min))
        {
            throw new ArgumentException("Min value can't be a PositiveInfinity");
        }

        if (double.IsNegativeInfinity(max))
        {
            throw new ArgumentException("Max value can't be a NegativeInfinity");
        }

        Min = double.IsNaN(min) ? double.NegativeInfinity : min;
        Max = double.IsNaN(max) ? double.PositiveInfinity : max;
    }

    public static Bounds CreateByValues(params double[] values)
    {
        if (values == null || values.Length == 0)
        {
            return Empty;
        }

        // For the values 3, -1 and 4 this gives [-1; 4].
        double min = values.Min();
        double max = values.Max();
        return new Bounds(min, max);
    }

    public static Bounds CreateByMin(double min)
    {
        return new Bounds(min, double.PositiveInfinity);
    }
    
    public static Bounds CreateByMax(double max)
    {
        return new Bounds(double.NegativeInfinity, max);
    }
    
    public Bounds Intersect(Bounds other)
    {
        if (Min > other.Max || Max < other.Min)
        {
            return Empty;
        }

        return new Bounds(Math.Max(Min, other.Min), Math.Min(Max, other.Max));
    }
    
    public double Restrict(double value)
    {
        if (double.IsPositiveInfinity(value))
        {
            return Max;
        }

        if (double.IsNegativeInfinity(value))
        {
            return Min;
        }
        
        if (IsEmpty)
        {
            return Min;
        }
        
        // With [2; 5], the value 1 becomes 2 in this branch and 7 becomes 5 below; infinite inputs
        // map straight to the matching end without any comparison.
        if (value < Max)
        {
            return Math.Max(value, Min);
        }

        return Math.Min(value, Max);
    }

    public override string ToString()
    {
        return $"[{Min}; {Max}]";
    }
}
