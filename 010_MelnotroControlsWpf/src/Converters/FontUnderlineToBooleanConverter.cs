/*
 * Specializes TextDecorationToBooleanConverter to the underline decoration set through the
 * Decorations override.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf.Converters
{
    public class FontUnderlineToBooleanConverter : TextDecorationToBooleanConverter
    {
        protected override TextDecorationCollection Decorations => TextDecorations.Underline;
    }
}
