/*
 * Highlights every case-insensitive match of a string in a TextBox by drawing in the adorner
 * layer, not by using the selection. OnRender paints a background rectangle over each visible
 * match and redraws its text on top with the given brushes. It finds match positions with
 * GetSubstringIndexes, keeps at most highlightMaxCount of them, and splits matches that span lines
 * into one drawing per line. Changes to Text and focus, and layout passes that change the scroll
 * offsets, all force a new layout and render. While the TextBox has focus nothing is drawn, and
 * Dispose removes the handlers and the adorner.
 */
namespace Melnotro.Controls.Wpf.Core.Adorners
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;

    /// <summary>
    /// Highlight text in the TextBox. Derived from adorner because removal of selected text from TextBox unexecuted.
    /// So default hightlight using selection background can work wrongly
    /// </summary>
    public class TextBoxHighlightAdorner: Adorner, IDisposable
    {   
        /// <summary>
        /// Returns null when there is no adorner layer. An existing highlight adorner is returned
        /// unchanged, so the new text, brushes and count are ignored; by default the number of
        /// highlights has no limit.
        /// </summary>
        public static TextBoxHighlightAdorner GetOrCreate(
            TextBox textBox, 
            string highlightText, 
            Brush foregroundBrush, 
            Brush backgroundBrush,
            int highlightMaxCount = int.MaxValue)
        {
            var adornerLayer = AdornerLayer.GetAdornerLayer(textBox);
            if (adornerLayer == null)
            {
                return null;
            }

            var existedAdorner = adornerLayer.GetAdorners(textBox)?.OfType<TextBoxHighlightAdorner>().FirstOrDefault();
            if (existedAdorner != null)
            {
                return existedAdorner;
            }

            var adorner = new TextBoxHighlightAdorner(textBox, highlightText, foregroundBrush, backgroundBrush, highlightMaxCount);
            adornerLayer.Add(adorner);
            return adorner;
        }

        private TextBox originalTextBox;
        private string highlightText;
        private Brush foreground;
        private Brush background;
        private int highlightMaxCount; 
        private double lastTextBoxVerticalOffset;
        private double lastTextBoxHorizontalOffset;

        public TextBoxHighlightAdorner(TextBox originalTextBox, string highlightText, Brush foreground, Brush background, int highlightMaxCount = int.MaxValue)
            : base(originalTextBox)
        {
            this.originalTextBox = originalTextBox;
            this.highlightText = highlightText;
            this.foreground = foreground;
            this.background = background;
            this.highlightMaxCount = highlightMaxCount;

            // The adorner draws over the TextBox, so it must not take mouse hits meant for the
            // TextBox.
            IsHitTestVisible = false;
            
            SubscribeOriginalTextBoxEvents();
        }

        private void SubscribeOriginalTextBoxEvents()
        {
            DependencyPropertyDescriptor
                .FromProperty(TextBox.TextProperty, typeof(TextBox))
                .AddValueChanged(originalTextBox, RefreshAdorner);

            // LayoutUpdated fires for many layout passes; the handler redraws only when scrolling
            // has moved the text.
            originalTextBox.LayoutUpdated += OriginalTextBoxLayoutChanged;
            // Focus changes trigger a refresh because OnRender draws nothing while the TextBox is
            // focused.
            originalTextBox.GotFocus += RefreshAdorner;
            originalTextBox.LostFocus += RefreshAdorner;
        }
        
        private void UnsubscribeOriginalTextBoxEvents()
        {
            DependencyPropertyDescriptor
                .FromProperty(TextBox.TextProperty, typeof(TextBox))
                .RemoveValueChanged(originalTextBox, RefreshAdorner);

            originalTextBox.LayoutUpdated -= OriginalTextBoxLayoutChanged;
            originalTextBox.GotFocus -= RefreshAdorner;
            originalTextBox.LostFocus -= RefreshAdorner;
        }

        private void RefreshAdorner(object sender, EventArgs e)
        {
            RefreshAdorner();
        }

        /// <summary>
        /// UpdateLayout runs any pending layout so that the character rectangles are current, and
        /// InvalidateVisual then schedules OnRender.
        /// </summary>
        private void RefreshAdorner()
        {
            UpdateLayout();
            InvalidateVisual();
        }

        private void OriginalTextBoxLayoutChanged(object sender, EventArgs e)
        {
            // The stored offsets start at 0. Comparing against them keeps every unrelated layout
            // pass from causing a redraw, which would mean rendering again on each pass.
            if (lastTextBoxVerticalOffset != originalTextBox.VerticalOffset ||
                lastTextBoxHorizontalOffset != originalTextBox.HorizontalOffset)
            {
                lastTextBoxVerticalOffset = originalTextBox.VerticalOffset;
                lastTextBoxHorizontalOffset = originalTextBox.HorizontalOffset;
                RefreshAdorner();
            }
        }

        /// <summary>
        /// Returns all substring indexes in text
        /// Case insensitive
        /// </summary>
        public IEnumerable<int> GetSubstringIndexes(string text, string substring)
        {
            if (substring.Length == 0)
            {
                yield break;
            }

            int from = 0;
            while (from < text.Length)
            {
                var index = text.IndexOf(substring, from, StringComparison.InvariantCultureIgnoreCase);
                if (index == -1)
                {
                    yield break;
                }
                from = index + substring.Length;

                yield return index;
            }

        }

        /// <summary>
        /// Takes the TextBox's font and flow direction so the redrawn text covers the original
        /// glyphs. Text is left aligned because it is drawn at the match start. Lines wrap at the
        /// viewport width.
        /// </summary>
        private FormattedText GetFormattedText(string text, TextBox textBox, Brush foreground)
        {
            var formattedText = new FormattedText(
                text,
                System.Globalization.CultureInfo.CurrentCulture,
                textBox.FlowDirection,
                new Typeface(
                    textBox.FontFamily,
                    textBox.FontStyle,
                    textBox.FontWeight,
                    textBox.FontStretch),
                textBox.FontSize,
                foreground,
                null, 
                TextFormattingMode.Display)
            {
                TextAlignment = TextAlignment.Left,
                Trimming = TextTrimming.None,
                MaxTextWidth = textBox.ViewportWidth
            };

            return formattedText;
        }

        /// <summary>
        /// Both indexes are inclusive. The box joins the leading edge of the first character with
        /// the trailing edge of the last one, and the text is drawn from the first character's
        /// top-left corner. For example, startIndex 3 and lastIndex 5 draw three characters.
        /// </summary>
        private void DrawHighlightedText(DrawingContext drawingContext, string text, int startIndex, int lastIndex)
        {
            var firstCharRect = originalTextBox.GetRectFromCharacterIndex(startIndex);
            var lastCharRect = originalTextBox.GetRectFromCharacterIndex(lastIndex, true);
            var bgRect = Rect.Union(firstCharRect, lastCharRect);

            drawingContext.DrawRectangle(background, null, bgRect);

            var highlightedText = text.Substring(startIndex, lastIndex - startIndex + 1);
            var formattedText = GetFormattedText(highlightedText, originalTextBox, foreground);

            drawingContext.DrawText(formattedText, firstCharRect.TopLeft);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // The focus check matters while the user is editing the text.
            if (originalTextBox.IsFocused)
            {
                return; // do not highlight when original textbox is in focus
            }

            // Clips drawing to the TextBox's rendered size, so that partly scrolled-out highlights
            // do not paint outside it. The matching Pop is at the end of the method.
            drawingContext.PushClip(new RectangleGeometry(new Rect(0, 0, this.AdornedElement.RenderSize.Width, this.AdornedElement.RenderSize.Height)));

            // Text from the original text control
            var fullText = originalTextBox.Text;
            int count = highlightText.Length;

            // The below code does the actual parsing 
            // and returns a list of all matched indexes.
            var indexes = GetSubstringIndexes(fullText, highlightText).ToList();
            int indexCount = indexes.Count;

            if (indexCount > highlightMaxCount)
            {
                indexCount = highlightMaxCount; // limit highlight instance
            }

            // Get line of first visible char
            int firstCharIndex = originalTextBox.GetFirstVisibleLineIndex();
            int lastCharIndex = originalTextBox.GetLastVisibleLineIndex();

            for (int i = 0; i < indexCount; i++)
            {
                var firstIndex = indexes[i];
                // A match of length 3 at index 10 ends at index 12.
                var lastIndex = firstIndex + count - 1;

                var firstLineIndex = originalTextBox.GetLineIndexFromCharacterIndex(firstIndex);
                var lastLineIndex = originalTextBox.GetLineIndexFromCharacterIndex(lastIndex);

                // text is visible
                if (lastLineIndex >= firstCharIndex)
                {
                    // highlight is too low
                    if (firstLineIndex > lastCharIndex)
                    {
                        // Match indexes ascend, so once a match starts below the last visible
                        // line, all later matches do too.
                        break; // highlight skipped
                    }

                    if (firstLineIndex == lastLineIndex)
                    {
                        DrawHighlightedText(drawingContext, fullText, firstIndex, lastIndex);
                    }
                    else
                    {
                        // For a match spanning lines, the first part runs from the match to the
                        // end of its first line. For example, a line starting at 30 with length 15
                        // ends at 44, so a match at 40 first draws 40 to 44. Any lines between are
                        // drawn whole, and the last part runs from the start of the last line to
                        // lastIndex.
                        int endOfFirstLineIndex = originalTextBox.GetCharacterIndexFromLineIndex(firstLineIndex) + originalTextBox.GetLineLength(firstLineIndex) - 1;
                        DrawHighlightedText(drawingContext, fullText, firstIndex, endOfFirstLineIndex);
                        for (int j = firstLineIndex + 1; j < lastLineIndex; j++)
                        {
                            var startCharIndex = originalTextBox.GetCharacterIndexFromLineIndex(j);
                            var endCharIndex = originalTextBox.GetCharacterIndexFromLineIndex(j) + originalTextBox.GetLineLength(j) - 1;
                            DrawHighlightedText(drawingContext, fullText, startCharIndex, endCharIndex);
                        }

                        var startIndexOfLastLine = originalTextBox.GetCharacterIndexFromLineIndex(lastLineIndex);
                        DrawHighlightedText(drawingContext, fullText, startIndexOfLastLine, lastIndex);
                    }
                }
            }

            drawingContext.Pop();
        }

        /// <summary>
        /// Removes the first highlight adorner on the TextBox, which is this one when only
        /// GetOrCreate creates them.
        /// </summary>
        public void Dispose()
        {
            UnsubscribeOriginalTextBoxEvents();

            var adornerLayer = AdornerLayer.GetAdornerLayer(originalTextBox);

            if (adornerLayer != null)
            {
                var adorner = adornerLayer
                    .GetAdorners(originalTextBox)?
                    .OfType<TextBoxHighlightAdorner>()
                    .FirstOrDefault();
                if (adorner != null)
                {
                    adornerLayer.Remove(adorner);
                }
            }
        }
    }
}
