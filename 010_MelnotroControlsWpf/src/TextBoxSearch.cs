using System.Windows;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// The search box above a list: a TextBox that takes its look (search glyph, watermark) from its
    /// own default style.
    /// </summary>
    public class TextBoxSearch : TextBox
    {
        static TextBoxSearch()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TextBoxSearch), new FrameworkPropertyMetadata(typeof(TextBoxSearch)));
        }
    }
}
