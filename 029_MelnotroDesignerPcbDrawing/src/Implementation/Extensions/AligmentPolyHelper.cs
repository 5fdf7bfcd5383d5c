using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

/// <summary>
/// Maps a horizontal and vertical alignment to one of nine anchor positions laid out as a 3x3 grid,
/// row by row from top to bottom: Poly1 to Poly3 on the top row, Poly4 to Poly6 in the center row,
/// Poly7 to Poly9 on the bottom row.
/// </summary>
public static class AligmentPolyHelper
{
    /// <summary>
    /// Any alignment value not listed falls back to the bottom row of its column, and an unknown
    /// horizontal value gives Poly7, so the result always lies in the grid.
    /// </summary>
    public static AlignmentPoly FromAligments(HorizontalAlignment horz, VerticalAlignment vert)
    {
        switch (horz)
        {
            case Contracts.HorizontalAlignment.Left:
                switch (vert)
                {
                    case VerticalAlignment.Bottom:
                        return AlignmentPoly.Poly7;
                    case VerticalAlignment.Center:
                        return AlignmentPoly.Poly4;
                    case VerticalAlignment.Top:
                        return AlignmentPoly.Poly1;
                    default:
                        return AlignmentPoly.Poly7;
                }
            case Contracts.HorizontalAlignment.Center:
                switch (vert)
                {
                    case VerticalAlignment.Bottom:
                        return AlignmentPoly.Poly8;
                    case VerticalAlignment.Center:
                        return AlignmentPoly.Poly5;
                    case VerticalAlignment.Top:
                        return AlignmentPoly.Poly2;
                    default:
                        return AlignmentPoly.Poly8;
                }
            case Contracts.HorizontalAlignment.Right:
                switch (vert)
                {
                    case VerticalAlignment.Bottom:
                        return AlignmentPoly.Poly9;
                    case VerticalAlignment.Center:
                        return AlignmentPoly.Poly6;
                    case VerticalAlignment.Top:
                        return AlignmentPoly.Poly3;
                    default:
                        return AlignmentPoly.Poly9;
                }
            default:
                return AlignmentPoly.Poly7;
        }
    }

    /// <summary>
    /// Inverse of FromAligments for the nine known values; any other value gives Left and Bottom,
    /// the same pair that maps back to Poly7.
    /// </summary>
    public static void ToAligments(AlignmentPoly poly, out HorizontalAlignment horz, out VerticalAlignment vert)
    {
        if (poly == AlignmentPoly.Poly1)
        {
            vert = VerticalAlignment.Top;
            horz = Contracts.HorizontalAlignment.Left;
            return;
        }

        if (poly == AlignmentPoly.Poly2)
        {
            vert = VerticalAlignment.Top;
            horz = Contracts.HorizontalAlignment.Center;
            return;
        }

        if (poly == AlignmentPoly.Poly3)
        {
            vert = VerticalAlignment.Top;
            horz = Contracts.HorizontalAlignment.Right;
            return;
        }

        if (poly == AlignmentPoly.Poly4)
        {
            vert = VerticalAlignment.Center;
            horz = Contracts.HorizontalAlignment.Left;
            return;
        }

        if (poly == AlignmentPoly.Poly5)
        {
            vert = VerticalAlignment.Center;
            horz = Contracts.HorizontalAlignment.Center;
            return;
        }

        if (poly == AlignmentPoly.Poly6)
        {
            vert = VerticalAlignment.Center;
            horz = Contracts.HorizontalAlignment.Right;
            return;
        }

        if (poly == AlignmentPoly.Poly7)
        {
            vert = VerticalAlignment.Bottom;
            horz = Contracts.HorizontalAlignment.Left;
            return;
        }

        if (poly == AlignmentPoly.Poly8)
        {
            vert = VerticalAlignment.Bottom;
            horz = Contracts.HorizontalAlignment.Center;
            return;
        }

        if (poly == AlignmentPoly.Poly9)
        {
            vert = VerticalAlignment.Bottom;
            horz = Contracts.HorizontalAlignment.Right;
            return;
        }
                
        horz = Contracts.HorizontalAlignment.Left;
        vert = VerticalAlignment.Bottom;
    }
}
