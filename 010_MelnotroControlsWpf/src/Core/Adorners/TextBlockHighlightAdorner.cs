/*
 * Shows highlighted occurrences of a search string on a TextBlock by laying a styled copy of the
 * block over it in the adorner layer. GetOrCreate returns the highlight adorner already on the
 * block or builds a new one. The constructor clones the block, empties the copy and subscribes to
 * the original's Text changes. Each refresh splits the current text into matching and non-matching
 * pieces with SplitSubstrings and rebuilds the copy's inlines from them. Matches are painted with
 * the given brushes and every other piece is fully transparent, so only the matches show, at the
 * same places as the original glyphs. Dispose removes the subscription and takes the adorner off
 * the layer.
 */
namespace Melnotro.Controls.Wpf.Core.Adorners
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Markup;
    using System.Windows.Media;

    /// <summary>
    /// Highlight specified text in the TextBlock. Derived from adorner because text style cant be changed
    /// </summary>
    public class TextBlockHighlightAdorner: Adorner, IDisposable
    {
        /// <summary>
        /// Returns null when the block has no adorner layer above it. If a highlight adorner is
        /// already attached, it is returned as it is, and the text, brushes and flags passed here
        /// are ignored.
        /// </summary>
        public static TextBlockHighlightAdorner GetOrCreate(
            TextBlock textBlock, 
            string highlightText, 
            Brush foregroundBrush, 
            Brush backgroundBrush,
            Func<string> actualTextProvider = null,
            bool isFirstTextEntryOnly = false)
        {
            var adornerLayer = AdornerLayer.GetAdornerLayer(textBlock);
            if (adornerLayer == null)
            {
                return null;
            }

            var existedAdorner = adornerLayer.GetAdorners(textBlock)?.OfType<TextBlockHighlightAdorner>().FirstOrDefault();
            if (existedAdorner != null)
            {
                return existedAdorner;
            }

            // A new adorner is added to the layer only here, so creating adorners through this
            // method keeps at most one per TextBlock.
            var adorner = new TextBlockHighlightAdorner(textBlock, highlightText, foregroundBrush, backgroundBrush, actualTextProvider, isFirstTextEntryOnly);
            adornerLayer.Add(adorner);
            return adorner;
        }
        
        private readonly TextBlock originalTextBlock;
        private readonly string highlightText;
        private readonly Brush foreground;
        private readonly Brush background;
        private readonly TextBlock adornerTextBlock;
        private readonly Func<string> actualTextProvider;
        private readonly bool isFirstTextEntryOnly;

        /// <summary>
        /// Built lazily by the LogicalChildren getter.
        /// </summary>
        private ArrayList logicalChildren;

        public TextBlockHighlightAdorner(
            TextBlock originalTextBlock,
            string highlightText,
            Brush foreground,
            Brush background,
            Func<string> actualTextProvider = null,
            bool isFirstTextEntryOnly = false)
            : base(originalTextBlock)
        {
            this.highlightText = highlightText;
            this.foreground = foreground;
            this.background = background;
            this.actualTextProvider = actualTextProvider;
            this.isFirstTextEntryOnly = isFirstTextEntryOnly;

            this.originalTextBlock = originalTextBlock;
            // The copy takes the original's font and layout settings, so its runs line up with the
            // original glyphs. Its Text is cleared because the content comes only from the
            // inlines, and hit testing is off so mouse input reaches the original block.
            adornerTextBlock = CloneTextBlock(originalTextBlock);
            adornerTextBlock.Text = string.Empty;
            adornerTextBlock.IsHitTestVisible = false;

            SubscribeOriginalTextChanged();

            // The copy must be both a logical and a visual child; the overrides of
            // VisualChildrenCount, GetVisualChild and LogicalChildren report it as the single
            // child.
            AddLogicalChild(adornerTextBlock);
            AddVisualChild(adornerTextBlock);
            // Builds the first set of inlines; the Text-change handler only runs on later changes.
            UpdateHighlightAdorner();
        }

        private TextBlock CloneTextBlock(TextBlock textBlock)
        {
            // The XamlWriter/XamlReader round trip copies the block's serialisable properties into
            // a separate instance.
            var xaml = XamlWriter.Save(textBlock);
            var newTextBlock = XamlReader.Parse(xaml) as TextBlock;

            // reset margin
            newTextBlock.Margin = (System.Windows.Thickness)FrameworkElement.MarginProperty.DefaultMetadata.DefaultValue;
            // The margin goes back to its default because the adorner is already placed over the
            // block's own bounds, and a copied margin would shift the text. Wrapping and trimming
            // are set again from the original so that line breaks and ellipsis match.
            newTextBlock.TextWrapping = textBlock.TextWrapping;
            newTextBlock.TextTrimming = textBlock.TextTrimming;

            return newTextBlock;
        }

        /// <summary>
        /// Required to update adorner when original text is changed
        /// </summary>
        private void SubscribeOriginalTextChanged()
        {
            // AddValueChanged keeps a strong reference to the handler, and with it this adorner,
            // until Dispose calls RemoveValueChanged.
            DependencyPropertyDescriptor
                .FromProperty(TextBlock.TextProperty, typeof(TextBlock))
                .AddValueChanged(originalTextBlock, OriginalTextChanged);
        }

        private void UnsubscribeOriginalTextChanged()
        {
            DependencyPropertyDescriptor
                .FromProperty(TextBlock.TextProperty, typeof(TextBlock))
                .RemoveValueChanged(originalTextBlock, OriginalTextChanged);
        }

        private void OriginalTextChanged(object sender, EventArgs e)
        {
            UpdateHighlightAdorner();
        }

        /// <summary>
        /// Splits text into pieces that are either one case-insensitive match or the text between
        /// matches, in order. For example, "abcABcx" with "bc" gives "a", "bc", "A", "Bc", "x".
        /// Matches keep their original casing. An empty substring yields the whole text unchanged,
        /// and an empty text yields nothing.
        /// </summary>
        public IEnumerable<string> SplitSubstrings(string text, string substring)
        {
            int from = 0;
            if (substring.Length == 0)
            {
                yield return text;
                yield break;
            }

            while (from < text.Length)
            {
                var index = text.IndexOf(substring, from, StringComparison.InvariantCultureIgnoreCase);

                if (index == -1)
                {
                    if (from < text.Length)
                    {
                        yield return text.Substring(from);
                    }
                    yield break;
                }

                // A match at the current position is returned as its own piece. Otherwise the text
                // up to the match is returned first, and the next pass returns the match.
                if (index == from)
                {
                    yield return text.Substring(from, substring.Length);
                    from += substring.Length;
                }
                else
                {
                    yield return text.Substring(from, index - from);
                    from = index;
                }
            }
        }

        /// <summary>
        /// Will be invoked every time original text changed
        /// </summary>
        private void UpdateHighlightAdorner()
        {
            // If a text provider is given, its value is used in place of the block's own Text.
            var originalText = actualTextProvider?.Invoke() ?? originalTextBlock.Text;
            var searchText = highlightText;
            var containsText = originalText.ToLowerInvariant().Contains(searchText.ToLowerInvariant());

            // With no match, the copy is emptied so that nothing stays drawn from an earlier text.
            if (!containsText)
            {
                adornerTextBlock.Inlines.Clear();
                return;
            }

            var separatedLines = SplitSubstrings(originalText, searchText);
            adornerTextBlock.Inlines.Clear();
            foreach (var line in separatedLines)
            {
                // Pieces from SplitSubstrings that equal the search text, ignoring case, are the
                // matches.
                var isMatch = line.ToLowerInvariant() == searchText.ToLowerInvariant();
                // Non-matching pieces still take up their width but are invisible. Each match
                // therefore lands over its own glyphs, and the original block shows through
                // everywhere else.
                Inline textBlock = isMatch ?
                        new Run(line)
                        {
                            Foreground = foreground,
                            Background = background
                        } :
                        new Run(line)
                        {
                            Foreground = Brushes.Transparent,
                            Background = Brushes.Transparent
                        };

                adornerTextBlock.Inlines.Add(textBlock);

                // Keeps the pieces up to and including the first match.
                if (isFirstTextEntryOnly && isMatch)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// The copy is measured with the same constraint as the adorner, so it wraps at the same
        /// width as the original.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            adornerTextBlock.Measure(constraint);
            return adornerTextBlock.DesiredSize;
        }


        protected override Size ArrangeOverride(Size finalSize)
        {
            // The copy is arranged at the adorner's origin over its full size, which covers the
            // adorned block.
            var finalLocation = new Point(0, 0);
            var finalRect = new Rect(finalLocation, finalSize);

            adornerTextBlock.Arrange(finalRect);

            return finalSize;
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            return adornerTextBlock;
        }

        /// <summary>
        /// Holds only the copy.
        /// </summary>
        protected override IEnumerator LogicalChildren
        {
            get
            { 
                if (logicalChildren == null)
                {
                    logicalChildren = new ArrayList();
                    logicalChildren.Add(adornerTextBlock);
                }
                return logicalChildren.GetEnumerator();
            }
        }

        /// <summary>
        /// Dispose detaches the subscription and the child, then removes the first highlight
        /// adorner found on the block. That is this instance as long as adorners were created
        /// through GetOrCreate.
        /// </summary>
        public void Dispose()
        {
            UnsubscribeOriginalTextChanged();
            RemoveLogicalChild(adornerTextBlock);
            RemoveVisualChild(adornerTextBlock);

            var adornerLayer = AdornerLayer.GetAdornerLayer(originalTextBlock);
            if (adornerLayer != null)
            {
                var adorner = adornerLayer
                    .GetAdorners(originalTextBlock)
                    ?.OfType<TextBlockHighlightAdorner>()
                    .FirstOrDefault();
                if (adorner != null)
                {
                    adornerLayer.Remove(adorner);
                }
            }
        }
    }
}
