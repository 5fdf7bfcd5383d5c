/*
 * Draws highlight rectangles and recolored text over a TextBox for each case-insensitive match of
 * HighlightText. The adorner repaints when the text, scroll position, focus, visibility or search
 * value changes. It draws nothing while the TextBox is focused or hidden, or while the search is
 * empty. OnRender finds matches, keeps those on visible lines and splits matches that cross lines
 * into per-line segments. DrawHighlightedText then fills each segment's character bounds and
 * redraws its characters in the highlight foreground.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Melnotro.Controls.Wpf.Helpers;
using Rect = System.Windows.Rect;
using TextBox = System.Windows.Controls.TextBox;
using Typeface = System.Windows.Media.Typeface;

namespace Melnotro.Controls.Wpf
{
    public class HighlightTextBoxAdorner : Adorner
    {
        private static readonly Brush DefaultHighlightBackground = ResourceHelper.GetSolidBrushByKey("SearchSelectionBackgroundBrush");
        private static readonly Brush DefaultHighlightForeground = ResourceHelper.GetSolidBrushByKey("SearchSelectionTextBrush");

        private string? highlightText;

        public HighlightTextBoxAdorner(TextBox adornedTextBox) : base(adornedTextBox)
        {
            adornedTextBox.GotFocus += AdornedTextBoxOnFocusChanged;
            adornedTextBox.LostFocus += AdornedTextBoxOnFocusChanged;
            adornedTextBox.IsVisibleChanged += AdornedTextBoxOnIsVisibleChanged;
            // Scrolling and text changes move the characters, so the highlight is repainted.
            adornedTextBox.TextChanged += AdornedTextBoxOnContentChanged;
            adornedTextBox.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(AdornedTextBoxOnContentChanged));

            // Clicks and typing pass through to the TextBox underneath.
            IsHitTestVisible = false;
        }

        public string? HighlightText
        {
            get => highlightText;
            set
            {
                highlightText = value;
                // Setting the value only schedules a repaint; matching happens in OnRender.
                InvalidateVisual();
            }
        }

        /// <summary>
        /// Yields non-overlapping match starts, resuming after each match's end; for example
        /// "abcabc" with "BC" gives 1 and 4. An empty substring yields nothing, which avoids an
        /// endless loop at index 0.
        /// </summary>
        private static IEnumerable<int> GetSubstringIndexes(string text, string substring)
        {
            if (substring.Length == 0)
            {
                yield break;
            }

            var nextIndex = 0;

            while (nextIndex < text.Length)
            {
                var foundIndex = text.IndexOf(substring, nextIndex, StringComparison.InvariantCultureIgnoreCase);
                if (foundIndex == -1)
                {
                    yield break;
                }

                nextIndex = foundIndex + substring.Length;

                yield return foundIndex;
            }
        }
        
        private static FormattedText GetFormattedText(string text, TextBox textBox, Brush foreground)
        {
            // Uses the TextBox's font, flow direction and DPI so the drawn glyphs match the box's
            // own rendering, with ViewportWidth as the wrap width.
            return new FormattedText(
                text,
                CultureInfo.CurrentCulture,
                textBox.FlowDirection,
                new Typeface(
                    textBox.FontFamily,
                    textBox.FontStyle,
                    textBox.FontWeight,
                    textBox.FontStretch),
                textBox.FontSize,
                foreground,
                null,
                TextFormattingMode.Display,
                pixelsPerDip: VisualTreeHelper.GetDpi(textBox).PixelsPerDip)
            {
                TextAlignment = TextAlignment.Left,
                Trimming = TextTrimming.None,
                MaxTextWidth = textBox.ViewportWidth
            };
        }

        private void AdornedTextBoxOnFocusChanged(object? sender, RoutedEventArgs e)
        {
            InvalidateVisual();
        }

        private void AdornedTextBoxOnIsVisibleChanged(object? sender, DependencyPropertyChangedEventArgs e)
        {
            InvalidateVisual();
        }

        private void AdornedTextBoxOnContentChanged(object? sender, RoutedEventArgs e)
        {
            InvalidateVisual();
        }

        public TextBox AdornedTextBox => (TextBox)AdornedElement;

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // While the box is focused the overlay is skipped, leaving the TextBox's own text and
            // selection uncovered.
            if (AdornedTextBox.IsFocused || string.IsNullOrEmpty(highlightText) || !AdornedTextBox.IsVisible)
            {
                return;
            }

            // Clipped to the TextBox bounds so matches that are partly scrolled out of view don't
            // paint outside the control.
            drawingContext.PushClip(new RectangleGeometry(
                new Rect(0.0, 0.0, AdornedTextBox.RenderSize.Width, AdornedTextBox.RenderSize.Height)));

            var text = AdornedTextBox.Text;
            var highlightTextLength = highlightText.Length;

            int firstVisibleLineIndex = AdornedTextBox.GetFirstVisibleLineIndex();
            int lastVisibleLineIndex = AdornedTextBox.GetLastVisibleLineIndex();

            foreach (var startIndex in GetSubstringIndexes(text, highlightText))
            {
                // The inclusive index of the match's final character; a match at 10 of length 3
                // ends at 12.
                var lastIndex = startIndex + highlightTextLength - 1;

                var startLineIndex = AdornedTextBox.GetLineIndexFromCharacterIndex(startIndex);
                var lastLineIndex = AdornedTextBox.GetLineIndexFromCharacterIndex(lastIndex);

                // Matches arrive in ascending order, so matches ending above the viewport are
                // skipped and the first one starting below it ends the loop.
                if (lastLineIndex < firstVisibleLineIndex)
                {
                    continue;
                }

                if (startLineIndex > lastVisibleLineIndex)
                {
                    break;
                }

                // Проверяем, не находится ли подстрока на разных строках
                if (startLineIndex == lastLineIndex)
                {
                    DrawHighlightedText(drawingContext, text, startIndex, lastIndex);
                    continue;
                }

                // Обрабатываем первую строку
                var firstLineLastIndex =
                    AdornedTextBox.GetCharacterIndexFromLineIndex(startLineIndex) +
                    AdornedTextBox.GetLineLength(startLineIndex) -
                    1;
                // The first segment runs from the match start to its line's last character,
                // computed as the line's first index plus its length minus one.
                DrawHighlightedText(drawingContext, text, startIndex, firstLineLastIndex);

                // Обрабатываем все полностью подсвечиваемые строки
                for (var lineIndex = startLineIndex + 1; lineIndex < lastLineIndex; lineIndex++)
                {
                    var fullLineStart = AdornedTextBox.GetCharacterIndexFromLineIndex(lineIndex);
                    var fullLineLast = AdornedTextBox.GetCharacterIndexFromLineIndex(lineIndex)
                                       + AdornedTextBox.GetLineLength(lineIndex)
                                       - 1;

                    DrawHighlightedText(drawingContext, text, fullLineStart, fullLineLast);
                }

                // Обрабатываем последнюю строку
                var lastLineFirstIndex =
                    AdornedTextBox.GetCharacterIndexFromLineIndex(lastLineIndex);
                // The last segment starts at the beginning of the final line and ends at the
                // match's last character.
                DrawHighlightedText(drawingContext, text, lastLineFirstIndex, lastIndex);
            }

            drawingContext.Pop();
        }

        private void DrawHighlightedText(DrawingContext drawingContext, string text, int startIndex, int lastIndex)
        {
            // r0 is the leading edge of the first character and r1 the trailing edge of the last,
            // so their union covers the whole segment on one line.
            Rect r0 = AdornedTextBox.GetRectFromCharacterIndex(startIndex);
            Rect r1 = AdornedTextBox.GetRectFromCharacterIndex(lastIndex, true);
            Rect rectangle = Rect.Union(r0, r1);

            drawingContext.DrawRectangle(
                DefaultHighlightBackground,
                pen: null,
                rectangle);

            // lastIndex is inclusive, hence the +1 in the length. Drawing at the first character's
            // top-left lays the recolored text over the original.
            FormattedText formattedText = GetFormattedText(text.Substring(startIndex, lastIndex - startIndex + 1), AdornedTextBox, DefaultHighlightForeground);
            drawingContext.DrawText(formattedText, r0.TopLeft);
        }
    }
}
