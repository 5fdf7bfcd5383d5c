/*
 * Subclasses the WPF TabControl only so that its default style is looked up by this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf;

public class TabControl : System.Windows.Controls.TabControl
{
    static TabControl()
    {
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
            typeof(TabControl),
            new FrameworkPropertyMetadata(typeof(TabControl)));
    }
}
