/*
 * Holds an arrow's head style and its three dimensions, with value equality over all four
 * properties and a copy constructor that scales the dimensions.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class ArrowStyle : IEquatable<ArrowStyle>, ICloneable
{
    public ArrowStyle()
    {
    }

    /// <summary>
    /// Multiplies FullLength, Length and Width by the factor but copies HeadStyle unchanged; a
    /// Length of 2 with scale 1.5 becomes 3.
    /// </summary>
    public ArrowStyle(ArrowStyle style, double scale)
    {
        FullLength = style.FullLength * scale;
        Length = style.Length * scale;
        Width = style.Width * scale;
        HeadStyle = style.HeadStyle;
    }

    public static bool operator ==(ArrowStyle l, ArrowStyle r)
    {
        // Casting to object tests for null by reference without calling this operator again, which
        // would recurse.
        var lIsNull = (object)l == null;
        var rIsNull = (object)r == null;

        // If only one arrow is null then the two arrows are different
        if (lIsNull != rIsNull)
            return false;

        // If both arrows are null then the two arrows are the same
        if (lIsNull)
            return true;

        return l.HeadStyle == r.HeadStyle
               && l.Length == r.Length
               && l.Width == r.Width
               && l.FullLength == r.FullLength;
    }

    public static bool operator !=(ArrowStyle l, ArrowStyle r)
    {
        return !(l == r);
    }

    public ArrowHeadStyle HeadStyle { get; set; }

    public double FullLength { get; set; }

    public double Length { get; set; }

    public double Width { get; set; }

    public override bool Equals(object obj)
    {
        // A non-ArrowStyle argument becomes null, and since this instance is not null, operator ==
        // returns false.
        return Equals(obj as ArrowStyle);
    }

    public bool Equals(ArrowStyle other)
    {
        return this == other;
    }

    public override int GetHashCode()
    {
        // XOR of the same four values that equality compares, so equal styles always produce equal
        // hashes.
        return HeadStyle.GetHashCode() ^ FullLength.GetHashCode() ^ Length.GetHashCode() ^ Width.GetHashCode();
    }

    public ArrowStyle Clone()
    {
        // MemberwiseClone gives a shallow copy holding the same four property values.
        return (ArrowStyle)MemberwiseClone();
    }

    object ICloneable.Clone()
    {
        return Clone();
    }
}
