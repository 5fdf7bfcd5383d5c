/*
 * Copies a TextBox's text into a bindable Text property on every TextChanged, so a bound source
 * sees each keystroke; nothing here writes Text back into the box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Interactivity;

namespace Melnotro.Controls.Wpf.Behaviors;

public class TextBoxBehavior : Behavior<TextBox>
{
    /// <summary>
    /// The property binds two-way by default with a PropertyChanged update trigger, so a plain
    /// binding pushes every change to its source. The two default arguments leave out the change
    /// and coerce callbacks, and true forbids animation.
    /// </summary>
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register(nameof(Text), typeof(string), typeof(TextBoxBehavior),
            new FrameworkPropertyMetadata(string.Empty,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
                default, default, true, UpdateSourceTrigger.PropertyChanged));

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    protected override void OnAttached()
    {
        AssociatedObject.TextChanged += TextChangedHandler;
        base.OnAttached();
    }

    private void TextChangedHandler(object sender, TextChangedEventArgs e)
    {
        var textBox = sender as TextBox;
        if (textBox != null)
        {
            Text = textBox.Text;
        }
    }

    protected override void OnDetaching()
    {
        // Removes the handler hooked in OnAttached, so the box stops updating Text once the
        // behavior is detached.
        AssociatedObject.TextChanged -= TextChangedHandler;
        base.OnDetaching();
    }
}
