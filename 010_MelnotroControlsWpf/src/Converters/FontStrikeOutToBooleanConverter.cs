/*
 * Specializes TextDecorationToBooleanConverter to the strikethrough decoration set through the
 * Decorations override.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf.Converters
{
    public class FontStrikeOutToBooleanConverter : TextDecorationToBooleanConverter
    {
        protected override TextDecorationCollection Decorations => TextDecorations.Strikethrough;
    }
}
