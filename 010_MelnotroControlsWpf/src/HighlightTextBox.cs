/*
 * Provides an attached HighlightText property that highlights search matches in a TextBox through
 * a HighlightTextBoxAdorner. Each change is forwarded to that TextBox's single adorner, which is
 * created on first use. When no adorner layer exists yet, a one-shot Loaded handler applies the
 * value current at load time.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Melnotro.Controls.Wpf
{
    public static class HighlightTextBox
    {
        public static readonly DependencyProperty HighlightTextProperty = DependencyProperty.RegisterAttached(
            "HighlightText",
            typeof(string),
            typeof(HighlightTextBox),
            new FrameworkPropertyMetadata(null, OnHighlightTextPropertyChanged));

        public static string GetHighlightText(DependencyObject dependencyObject)
        {
            return (string)dependencyObject.GetValue(HighlightTextProperty);
        }

        public static void SetHighlightText(DependencyObject dependencyObject, string value)
        {
            dependencyObject.SetValue(HighlightTextProperty, value);
        }
        
        private static void OnHighlightTextPropertyChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // A change between null and empty does nothing, so an unset or cleared value never
            // creates an adorner.
            if (string.IsNullOrEmpty((string)e.OldValue) && string.IsNullOrEmpty((string)e.NewValue))
            {
                return;
            }

            if (d is not TextBox textBox)
            {
                return;
            }

            // Creates the adorner on first use; if the TextBox has no adorner layer yet, this
            // change is applied once the TextBox is loaded.
            var highlightAdorner = HighlightTextBox.GetHighlightAdorner(textBox);

            if (highlightAdorner != null)
            {
                highlightAdorner.HighlightText = (string)e.NewValue;
            }
            else
            {
                // Removed before it is added, so several changes made before loading leave a
                // single subscription.
                textBox.Loaded -= OnTextBoxLoaded;
                textBox.Loaded += OnTextBoxLoaded;
            }
        }

        private static void OnTextBoxLoaded(object sender, RoutedEventArgs e)
        {
            var textBox = (TextBox)sender;
            textBox.Loaded -= OnTextBoxLoaded;

            // Reads the value current at load time, which may differ from the one that scheduled
            // this handler; an empty value creates no adorner.
            var text = GetHighlightText(textBox);

            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            var highlightAdorner = HighlightTextBox.GetHighlightAdorner(textBox);

            if (highlightAdorner != null)
            {
                highlightAdorner.HighlightText = text;
            }
        }
        
        private static HighlightTextBoxAdorner GetHighlightAdorner(TextBox textBox)
        {
            // Null while the TextBox has no adorner layer above it, which sends the caller down
            // the deferred Loaded path.
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(textBox);

            if (adornerLayer == null)
            {
                return null;
            }

            // Only the first HighlightTextBoxAdorner found is reused, keeping one adorner per
            // TextBox across calls.
            var highlightTextBoxAdorner = adornerLayer.GetAdorners(textBox)?.OfType<HighlightTextBoxAdorner>()
                .FirstOrDefault();

            if (highlightTextBoxAdorner != null)
            {
                return highlightTextBoxAdorner;
            }

            highlightTextBoxAdorner = new HighlightTextBoxAdorner(textBox);

            adornerLayer.Add(highlightTextBoxAdorner);

            return highlightTextBoxAdorner;
        }
    }
}
