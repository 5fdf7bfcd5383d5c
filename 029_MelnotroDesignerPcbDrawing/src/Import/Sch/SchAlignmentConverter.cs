/*
 * Maps schematic text-alignment enums onto the drawing's alignment enums. ToInternal converts a
 * horizontal alignment value on its own. ToAlignments splits one of nine combined justification
 * values into a vertical part and a horizontal part, returned through out parameters. Values these
 * methods do not recognize fall back to Left horizontally and to Top vertically, so every input
 * yields a usable alignment.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

internal static class SchAlignmentConverter
{
    /// <summary>
    /// Three recognized values map one-to-one: centre to Center, left to Left, right to Right.
    /// </summary>
    internal static HorizontalAlignment ToInternal(SCH.THorizontalAlign value)
    {
        switch (value)
        {
            case SCH.THorizontalAlign.eHorizontalCentreAlign:
                return HorizontalAlignment.Center;
            case SCH.THorizontalAlign.eLeftAlign:
                return HorizontalAlignment.Left;
            case SCH.THorizontalAlign.eRightAlign:
                return HorizontalAlignment.Right;
            // Unrecognized horizontal values become Left, the same result as eLeftAlign.
            default:
                return HorizontalAlignment.Left;
        }
    }

    /// <summary>
    /// Each justification name is read as vertical position first, then horizontal. For example,
    /// eJustify_BottomRight yields Bottom and Right, and eJustify_Center yields Center for both.
    /// </summary>
    internal static void ToAlignments(SCH.TTextJustification justification, out VerticalAlignment verticalAlignment, out HorizontalAlignment horizontalAlignment)
    {
        switch (justification)
        {
            // The three bottom cases differ only in their horizontal part, and the center and top
            // groups repeat the same Left, Center, Right pattern.
            case SCH.TTextJustification.eJustify_BottomLeft:
                verticalAlignment = VerticalAlignment.Bottom;
                horizontalAlignment = HorizontalAlignment.Left;
                break;
            case SCH.TTextJustification.eJustify_BottomCenter:
                verticalAlignment = VerticalAlignment.Bottom;
                horizontalAlignment = HorizontalAlignment.Center;
                break;
            case SCH.TTextJustification.eJustify_BottomRight:
                verticalAlignment = VerticalAlignment.Bottom;
                horizontalAlignment = HorizontalAlignment.Right;
                break;
            case SCH.TTextJustification.eJustify_CenterLeft:
                verticalAlignment = VerticalAlignment.Center;
                horizontalAlignment = HorizontalAlignment.Left;
                break;
            case SCH.TTextJustification.eJustify_Center:
                verticalAlignment = VerticalAlignment.Center;
                horizontalAlignment = HorizontalAlignment.Center;
                break;
            case SCH.TTextJustification.eJustify_CenterRight:
                verticalAlignment = VerticalAlignment.Center;
                horizontalAlignment = HorizontalAlignment.Right;
                break;
            case SCH.TTextJustification.eJustify_TopLeft:
                verticalAlignment = VerticalAlignment.Top;
                horizontalAlignment = HorizontalAlignment.Left;
                break;
            case SCH.TTextJustification.eJustify_TopCenter:
                verticalAlignment = VerticalAlignment.Top;
                horizontalAlignment = HorizontalAlignment.Center;
                break;
            case SCH.TTextJustification.eJustify_TopRight:
                verticalAlignment = VerticalAlignment.Top;
                horizontalAlignment = HorizontalAlignment.Right;
                break;
            // The default case assigns both out parameters, which the compiler requires, and gives
            // unknown justifications the top-left placement.
            default:
                verticalAlignment = VerticalAlignment.Top;
                horizontalAlignment = HorizontalAlignment.Left;
                break;
        }
    }
}
