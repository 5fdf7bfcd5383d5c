using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// The layout of one text in one font and colour, as TextCachingService caches it: WPF formatted
    /// text (font size in drawing units) for the screen, and its lines for the other outputs. Lines
    /// end at line breaks (which stay in the line) and, with a width limit, wrap before the word that
    /// would pass it; with a height limit only the lines that fit are kept.
    /// </summary>
    internal class FormattedTextWrapper : IFormattedText
    {
        private readonly FormattedText formattedText;
        private readonly List<FormattedTextLineFragment> lines = new List<FormattedTextLineFragment>();

        public FormattedTextWrapper(IComponentCompositionService componentCompositionService, string text, FontStyle font, Color color,
            HorizontalAlignment horizontalAlignment, double? maxTextWidth, double? maxTextHeight)
        {
            var typeface = componentCompositionService.Resolve<IGraphicResourcesService>().GetTypeface(font);
            var brush = new SolidColorBrush(color);
            brush.Freeze();
            Func<string, FormattedText> format = s => new FormattedText(s, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface, font.Size, brush);

            formattedText = format(text);
            formattedText.TextAlignment = horizontalAlignment == HorizontalAlignment.Center ? TextAlignment.Center
                : horizontalAlignment == HorizontalAlignment.Right ? TextAlignment.Right : TextAlignment.Left;
            if (maxTextWidth.HasValue)
                formattedText.MaxTextWidth = maxTextWidth.Value;
            if (maxTextHeight.HasValue)
                formattedText.MaxTextHeight = maxTextHeight.Value;
            var decorations = new TextDecorationCollection();
            if (font.Decorations.HasFlag(FontDecorationFlags.Underline))
                decorations.Add(TextDecorations.Underline);
            if (font.Decorations.HasFlag(FontDecorationFlags.StrikeOut))
                decorations.Add(TextDecorations.Strikethrough);
            if (decorations.Count > 0)
                formattedText.SetTextDecorations(decorations);

            double emptyLineHeight = typeface.FontFamily.LineSpacing * font.Size;
            double totalHeight = 0;
            int start = 0;
            while (start < text.Length || start == 0)
            {
                // The hard line: up to and with its line break.
                int breakIndex = text.IndexOf('\n', start);
                int hardEnd = breakIndex < 0 ? text.Length : breakIndex + 1;
                int end = hardEnd;
                if (maxTextWidth.HasValue)
                {
                    // The longest run of whole words that fits; a single word wider than the limit stands alone.
                    end = start;
                    int next = start;
                    while (next < hardEnd)
                    {
                        int wordEnd = next;
                        while (wordEnd < hardEnd && char.IsWhiteSpace(text[wordEnd])) wordEnd++;
                        while (wordEnd < hardEnd && !char.IsWhiteSpace(text[wordEnd])) wordEnd++;
                        if (end > start && format(text.Substring(start, wordEnd - start).TrimEnd()).Width > maxTextWidth.Value)
                            break;
                        end = next = wordEnd;
                    }
                    while (end < hardEnd && char.IsWhiteSpace(text[end])) end++;
                }

                string lineText = text.Substring(start, end - start).TrimEnd('\r', '\n');
                var lineFormat = format(lineText);
                var size = new Size(lineFormat.WidthIncludingTrailingWhitespace, lineText.Length == 0 ? emptyLineHeight : lineFormat.Height);
                if (maxTextHeight.HasValue && lines.Count > 0 && totalHeight + size.Height > maxTextHeight.Value)
                    break;
                lines.Add(new FormattedTextLineFragment(start, end - start, size));
                totalHeight += size.Height;
                if (end >= text.Length)
                    break;
                start = end;
            }

            Width = lines.Max(l => l.Size.Width);
            Height = totalHeight;
            Baseline = formattedText.Baseline;
        }

        public double Baseline { get; }

        public double Width { get; }

        public double Height { get; }

        public IEnumerable<FormattedTextLineFragment> FormattedLines => lines;

        /// <summary>
        /// Drawn from point downwards, or upwards (the text's bottom at point).
        /// </summary>
        public void DrawOnScreen(DrawingContext context, Point point, bool drawUpwards)
        {
            context.DrawText(formattedText, drawUpwards ? new Point(point.X, point.Y - Height) : point);
        }

        public void Dispose()
        {
            lines.Clear();
        }
    }
}
