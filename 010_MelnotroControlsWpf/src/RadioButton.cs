/*
 * A radio button whose only change is looking up its default style under this type.
 */
namespace Melnotro.Controls.Wpf;

using System.Windows;

public class RadioButton : System.Windows.Controls.RadioButton
{
    static RadioButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(RadioButton), new FrameworkPropertyMetadata(typeof(RadioButton)));
    }
}
