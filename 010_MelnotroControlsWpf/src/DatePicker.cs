/*
 * Subclasses the WPF DatePicker only so theme style lookup uses a style keyed to this type.
 */
namespace Melnotro.Controls.Wpf;

using System.Windows;

public class DatePicker : System.Windows.Controls.DatePicker
{
    static DatePicker()
    {
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DatePicker), new FrameworkPropertyMetadata(typeof(DatePicker)));
    }
}
