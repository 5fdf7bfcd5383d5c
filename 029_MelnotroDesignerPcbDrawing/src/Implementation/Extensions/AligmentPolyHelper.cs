using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

/// <summary>
/// Maps a horizontal and vertical alignment to one of nine anchor positions laid out as a 3x3 grid,
/// row by row from top to bottom: TopLeft to TopRight, CenterLeft to CenterRight,
/// BottomLeft to BottomRight.
/// </summary>
public static class AligmentPolyHelper
{
    /// <summary>
    /// Any alignment value not listed falls back to the bottom row of its column, and an unknown
    /// horizontal value gives BottomLeft, so the result always lies in the grid.
    /// </summary>
    public static AlignmentPoly FromAligments(this HorizontalAlignment horz, VerticalAlignment vert)
    {
        switch (horz)
        {
            case Contracts.HorizontalAlignment.Left:
                switch (vert)
                {
                    case VerticalAlignment.Bottom:
                        return AlignmentPoly.BottomLeft;
                    case VerticalAlignment.Center:
                        return AlignmentPoly.CenterLeft;
                    case VerticalAlignment.Top:
                        return AlignmentPoly.TopLeft;
                    default:
                        return AlignmentPoly.BottomLeft;
                }
            case Contracts.HorizontalAlignment.Center:
                switch (vert)
                {
                    case VerticalAlignment.Bottom:
                        return AlignmentPoly.BottomCenter;
                    case VerticalAlignment.Center:
                        return AlignmentPoly.Center;
                    case VerticalAlignment.Top:
                        return AlignmentPoly.TopCenter;
                    default:
                        return AlignmentPoly.BottomCenter;
                }
            case Contracts.HorizontalAlignment.Right:
                switch (vert)
                {
                    case VerticalAlignment.Bottom:
                        return AlignmentPoly.BottomRight;
                    case VerticalAlignment.Center:
                        return AlignmentPoly.CenterRight;
                    case VerticalAlignment.Top:
                        return AlignmentPoly.TopRight;
                    default:
                        return AlignmentPoly.BottomRight;
                }
            default:
                return AlignmentPoly.BottomLeft;
        }
    }

    /// <summary>
    /// Inverse of FromAligments for the nine known values; any other value gives Left and Bottom,
    /// the same pair that maps back to BottomLeft.
    /// </summary>
    public static void ToAligments(this AlignmentPoly poly, out HorizontalAlignment horz, out VerticalAlignment vert)
    {
        if (poly == AlignmentPoly.TopLeft)
        {
            vert = VerticalAlignment.Top;
            horz = Contracts.HorizontalAlignment.Left;
            return;
        }

        if (poly == AlignmentPoly.TopCenter)
        {
            vert = VerticalAlignment.Top;
            horz = Contracts.HorizontalAlignment.Center;
            return;
        }

        if (poly == AlignmentPoly.TopRight)
        {
            vert = VerticalAlignment.Top;
            horz = Contracts.HorizontalAlignment.Right;
            return;
        }

        if (poly == AlignmentPoly.CenterLeft)
        {
            vert = VerticalAlignment.Center;
            horz = Contracts.HorizontalAlignment.Left;
            return;
        }

        if (poly == AlignmentPoly.Center)
        {
            vert = VerticalAlignment.Center;
            horz = Contracts.HorizontalAlignment.Center;
            return;
        }

        if (poly == AlignmentPoly.CenterRight)
        {
            vert = VerticalAlignment.Center;
            horz = Contracts.HorizontalAlignment.Right;
            return;
        }

        if (poly == AlignmentPoly.BottomLeft)
        {
            vert = VerticalAlignment.Bottom;
            horz = Contracts.HorizontalAlignment.Left;
            return;
        }

        if (poly == AlignmentPoly.BottomCenter)
        {
            vert = VerticalAlignment.Bottom;
            horz = Contracts.HorizontalAlignment.Center;
            return;
        }

        if (poly == AlignmentPoly.BottomRight)
        {
            vert = VerticalAlignment.Bottom;
            horz = Contracts.HorizontalAlignment.Right;
            return;
        }
                
        horz = Contracts.HorizontalAlignment.Left;
        vert = VerticalAlignment.Bottom;
    }
}
