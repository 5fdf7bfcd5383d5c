/*
 * Selects all of a TextBox's text each time the box receives focus.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf.Behaviors;

public class SelectAllTextWhenGotFocusBehavior : System.Windows.Interactivity.Behavior<TextBox>
{
    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.GotFocus += AssociatedObjectOnGotFocus;
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();
        AssociatedObject.GotFocus -= AssociatedObjectOnGotFocus;
    }

    private void AssociatedObjectOnGotFocus(object sender, RoutedEventArgs e)
    {
        TextBox textBox = sender as TextBox;

        if (textBox != null)
        {
            // SelectAll is queued on the dispatcher instead of being called at once. It then runs
            // after the current input processing, because a click that focused the box would
            // otherwise place the caret afterwards and drop the selection.
            Application.Current.Dispatcher.InvokeAsync(() => textBox.SelectAll());
        }
    }
}
