/*
 * Highlights Text inside a TextBox with an adorner and rebuilds that adorner each time the
 * selection changes.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interactivity;
using Melnotro.Controls.Wpf.Core.Adorners;

namespace Melnotro.Controls.Wpf.Behaviors;

public class TextBoxHighlightBehavior : Behavior<TextBox>, IHighlightBehaviour
{
    private TextBoxHighlightAdorner adorner;
    
    public string Text { get; set; }

    public Brush Background { get; set; }

    public Brush Foreground { get; set; }
    
    public bool IsFirstTextEntryOnly { get; set; }

    protected override void OnAttached()
    {
        var textBox = AssociatedObject;
        if (textBox != null)
        {
            // The last argument caps the matches: 1 when IsFirstTextEntryOnly is set, otherwise
            // int.MaxValue, which means every match.
            adorner = TextBoxHighlightAdorner.GetOrCreate(textBox, Text, Foreground, Background, IsFirstTextEntryOnly ? 1 : int.MaxValue);
            textBox.SelectionChanged += TextBox_SelectionChanged;
        }
    }

    private void TextBox_SelectionChanged(object sender, System.Windows.RoutedEventArgs e)
    {
        // Recreates the adorner: detaching disposes it and unhooks this handler, then attaching
        // hooks it again, so only one handler stays subscribed.
        OnDetaching();
        OnAttached();
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();

        var textBox = AssociatedObject;
        // The handler is removed only when an adorner exists; OnAttached sets both together.
        if (textBox != null && adorner != null)
        {
            textBox.SelectionChanged -= TextBox_SelectionChanged;
            adorner.Dispose();
            adorner = null;
        }
    }
}
