using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf.Core.Adorners
{
    /// <summary>
    /// Text selected in TextBox is not visible when the control does not have focus.
    /// We are using an adorner to "draw" the selection over the TextBox.
    /// </summary>
    internal class TextBoxSelectedTextAdorner : Adorner
    {
        private readonly TextBox textBox;
        private readonly PropertyInfo selectionPropertyInfo;
        private readonly PropertyInfo caretPropertyInfo;
        private PropertyInfo selectionGeometryPropertyInfo;

        /// <summary>
        /// Sets TextBoxSelectedTextAdorner. The adorner is invalidated when the text box scrolls
        /// or its keyboard focus changes.
        /// </summary>
        /// <param name="adornedElement">textbox that should be highlighted</param>
        public TextBoxSelectedTextAdorner(UIElement adornedElement) : base(adornedElement)
        {
            IsHitTestVisible = false;
            Opacity = 0.75;
            textBox = adornedElement.FindVisualParent<TextBox>(); // get to the textbox that encapsulates the selection
            // Reflection on non-public members: First throws at construction if the running
            // framework has no member with this name.
            selectionPropertyInfo = typeof(TextBox).GetProperties(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).First(it => it.Name == "TextSelectionInternal");
            caretPropertyInfo = typeof(TextSelection).GetProperties(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).First(it => it.Name == "CaretElement");

            var sv = GetScrollViewer(textBox);
            if (sv != null) sv.ScrollChanged += ScrollViewer_ScrollChanged;

            textBox.IsKeyboardFocusWithinChanged += TextBox_KeyboardFocusChanged;
        }

        private void TextBox_KeyboardFocusChanged(object sender, DependencyPropertyChangedEventArgs e) => InvalidateVisual();

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e) => InvalidateVisual();

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!textBox.IsKeyboardFocusWithin && textBox.SelectionLength > 0)
            {
                // The internal selection object holds the caret element whose geometry outlines
                // the highlighted text.
                if (!(selectionPropertyInfo.GetValue(textBox) is TextSelection selection)) return;
                var caretElement = caretPropertyInfo.GetValue(selection);
                if (caretElement == null) return;

                // The caret element's type is only known at run time, so its property is looked up
                // on first render and cached.
                if (selectionGeometryPropertyInfo == null)
                    selectionGeometryPropertyInfo = caretElement.GetType().GetProperties(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).First(it => it.Name == "SelectionGeometry");

                if (selectionGeometryPropertyInfo?.GetValue(caretElement) is Geometry selectedTextGeometry)
                {
                    // Everything drawn until the end of OnRender is clipped to the selection
                    // shape.
                    drawingContext.PushClip(selectedTextGeometry);
                    // With left alignment the full text laid out from the origin lines up with the
                    // box's own text; other alignments fall back to drawing just the selected text
                    // at the selection's top-left corner.
                    if (textBox.HorizontalContentAlignment == HorizontalAlignment.Left)
                    {
                        // whole text is drawn shifted by the scroll offset and clipped to the selection
                        drawingContext.DrawText(GetFormattedText(textBox.Text), new Point(-textBox.HorizontalOffset, -textBox.VerticalOffset));
                    }
                    else
                    {
                        // only the selected text is drawn at the location of the selection, left
                        // aligned because it is drawn at the selection start
                        var selectedText = GetFormattedText(textBox.SelectedText);
                        selectedText.TextAlignment = TextAlignment.Left;
                        drawingContext.DrawText(selectedText, selectedTextGeometry.Bounds.Location);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the template has no ScrollViewer named PART_ContentHost; the
        /// constructor then skips the scroll subscription.
        /// </summary>
        internal static ScrollViewer GetScrollViewer(TextBox textBox) => textBox.Template.FindName("PART_ContentHost", textBox) as ScrollViewer;

        private FormattedText GetFormattedText(string text) => new FormattedText(
            text,
            CultureInfo.CurrentCulture,
            textBox.FlowDirection,
            new Typeface(textBox.FontFamily, textBox.FontStyle, textBox.FontWeight, textBox.FontStretch),
            textBox.FontSize,
            textBox.Foreground,
            null,
            TextFormattingMode.Display)
        {
            TextAlignment = textBox.TextAlignment,
            Trimming = textBox.ShowMoreButton ? TextTrimming.None : (TextTrimming)textBox.GetValue(TextBlock.TextTrimmingProperty),
            MaxTextWidth = textBox.ExtentWidth
        };
    }
}
