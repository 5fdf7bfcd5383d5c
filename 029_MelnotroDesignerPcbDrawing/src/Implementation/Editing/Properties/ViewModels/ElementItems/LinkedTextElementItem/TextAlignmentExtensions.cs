using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems.LinkedTextElementItem;

/// <summary>
/// Provides extension methods related to <see cref="TextAlignment"/>.
/// </summary>
[PublicAPI]
[SuppressMessage( "Maintainability", "CA1502:Avoid excessive complexity" )]
public static class TextAlignmentExtensions
{
    /// <summary>
    /// Gets the common alignment constant for the specified individual alignment values.
    /// </summary>
    /// <param name="manual">
    /// The value indicating whether the alignment is manual, independent of <paramref name="vertical"/> and <paramref name="horizontal"/>.
    /// </param>
    /// <param name="vertical">The individual vertical text alignment.</param>
    /// <param name="horizontal">The individual horizontal text alignment.</param>
    /// <returns>The common alignment constant for the specified individual alignment values.</returns>
    public static TextAlignment GetCommonAlignment( bool manual, VerticalAlignment vertical, HorizontalAlignment horizontal )
    {
        // Manual wins over the other two arguments: they are not examined, so any values, even
        // ones outside their enums, yield Manual without an exception.
        if ( manual )
        {
            return TextAlignment.Manual;
        }

        // The outer switch picks the column and the inner one the row, so the nine positioned
        // constants each match exactly one pair, for example Right with Bottom giving RightBottom.
        switch ( horizontal )
        {
            case HorizontalAlignment.Left:
                switch ( vertical )
                {
                    case VerticalAlignment.Top:
                        return TextAlignment.LeftTop;
                    case VerticalAlignment.Center:
                        return TextAlignment.LeftCenter;
                    case VerticalAlignment.Bottom:
                        return TextAlignment.LeftBottom;
                }

                break;

            case HorizontalAlignment.Center:
                switch ( vertical )
                {
                    case VerticalAlignment.Top:
                        return TextAlignment.CenterTop;
                    case VerticalAlignment.Center:
                        return TextAlignment.Center;
                    case VerticalAlignment.Bottom:
                        return TextAlignment.CenterBottom;
                }

                break;

            case HorizontalAlignment.Right:
                switch ( vertical )
                {
                    case VerticalAlignment.Top:
                        return TextAlignment.RightTop;
                    case VerticalAlignment.Center:
                        return TextAlignment.RightCenter;
                    case VerticalAlignment.Bottom:
                        return TextAlignment.RightBottom;
                }

                break;
        }

        // Reached when either value is outside the three cases of its enum, for example a cast
        // integer; the switches have no default branches, so every unknown combination ends here.
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Splits the common alignment constant into its individual alignment values.
    /// </summary>
    /// <param name="alignment">The common alignment constant to split.</param>
    /// <param name="manual">The value indicating whether the alignment is manual, independent of <paramref name="vertical"/> and <paramref name="horizontal"/>.</param>
    /// <param name="vertical">The individual vertical text alignment.</param>
    /// <param name="horizontal">The individual horizontal text alignment.</param>
    /// <exception cref="ArgumentOutOfRangeException">If <paramref name="alignment"/> is not a valid <see cref="TextAlignment"/>.</exception>
    public static void SplitCommonAlignment( this TextAlignment alignment, out bool manual, out VerticalAlignment vertical, out HorizontalAlignment horizontal )
    {
        // Set before the switch so that every non-manual case only has to assign the two alignment
        // values; the Manual case is the only one that overrides it.
        manual = false;
        switch ( alignment )
        {
            case TextAlignment.Manual:
                manual = true;
                // Manual carries no position of its own, so fixed placeholder values are reported;
                // converting them back with manual set to false gives LeftTop, not Manual.
                vertical = VerticalAlignment.Top;
                horizontal = HorizontalAlignment.Left;
                break;

            // Each case below is the inverse of a pair in GetCommonAlignment, so splitting a
            // positioned constant and combining the parts returns the same constant.
            case TextAlignment.LeftTop:
                vertical = VerticalAlignment.Top;
                horizontal = HorizontalAlignment.Left;
                break;

            case TextAlignment.CenterTop:
                vertical = VerticalAlignment.Top;
                horizontal = HorizontalAlignment.Center;
                break;

            case TextAlignment.RightTop:
                vertical = VerticalAlignment.Top;
                horizontal = HorizontalAlignment.Right;
                break;

            case TextAlignment.LeftCenter:
                vertical = VerticalAlignment.Center;
                horizontal = HorizontalAlignment.Left;
                break;

            case TextAlignment.Center:
                vertical = VerticalAlignment.Center;
                horizontal = HorizontalAlignment.Center;
                break;

            case TextAlignment.RightCenter:
                vertical = VerticalAlignment.Center;
                horizontal = HorizontalAlignment.Right;
                break;

            case TextAlignment.LeftBottom:
                vertical = VerticalAlignment.Bottom;
                horizontal = HorizontalAlignment.Left;
                break;

            case TextAlignment.CenterBottom:
                vertical = VerticalAlignment.Bottom;
                horizontal = HorizontalAlignment.Center;
                break;

            case TextAlignment.RightBottom:
                vertical = VerticalAlignment.Bottom;
                horizontal = HorizontalAlignment.Right;
                break;

            default:
                // Any value outside the ten known constants, such as a cast integer, is rejected
                // instead of being mapped to a default position.
                throw new ArgumentOutOfRangeException( nameof( alignment ), alignment, null );
        }
    }
}
