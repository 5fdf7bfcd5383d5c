/*
 * A ScrollBar subclass that only switches to its own default style, keyed by this type.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf
{
    public class ScrollBar : System.Windows.Controls.Primitives.ScrollBar
    {
        static ScrollBar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScrollBar), new FrameworkPropertyMetadata(typeof(ScrollBar)));
        }
    }
}
