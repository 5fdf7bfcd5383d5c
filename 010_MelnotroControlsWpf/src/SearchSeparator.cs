/*
 * A Separator subclass that differs only by pointing at its own default style, keyed by this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
    public class SearchSeparator : Separator
    {
        static SearchSeparator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SearchSeparator), new FrameworkPropertyMetadata(typeof(SearchSeparator)));
        }
    }
}
