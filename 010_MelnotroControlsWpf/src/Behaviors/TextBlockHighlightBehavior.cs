/*
 * Attaches a highlight adorner for Text to a TextBlock using the given brushes and first-match
 * flag, and disposes that adorner on detaching.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interactivity;
using Melnotro.Controls.Wpf.Core.Adorners;

namespace Melnotro.Controls.Wpf.Behaviors;

public class TextBlockHighlightBehavior : Behavior<TextBlock>, IHighlightBehaviour
{
    private TextBlockHighlightAdorner adorner;
    
    /// <summary>
    /// These are plain properties read once in OnAttached; changing them later does not update the
    /// adorner.
    /// </summary>
    public string Text { get; set; }
    
    public Brush Background { get; set; }
    
    public Brush Foreground { get; set; }
        
    public bool IsFirstTextEntryOnly { get; set; }

    protected override void OnAttached()
    {
        var textBlock = AssociatedObject;
        if (textBlock != null)
        {
            adorner = TextBlockHighlightAdorner.GetOrCreate(textBlock, Text, Foreground, Background, null, IsFirstTextEntryOnly);
        }
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();

        if (AssociatedObject != null && adorner != null)
        {
            adorner.Dispose();
            // Clearing the field keeps a second detach from disposing the adorner again.
            adorner = null;
        }
    }
}
