/*
 * Paints highlighted search matches over a TextBlock by placing a second, transparent TextBlock in
 * the adorner layer that repeats the source's fonts, style and inline structure. Update rebuilds
 * that copy's inlines. Source Runs and LineBreaks become start and end events at character
 * offsets, Spans are queued for insertion, and search matches become highlight start and end
 * events. The merged and sorted events are then walked in pairs, so each stretch of text between
 * two events becomes its own Run. Runs inside a match get the search brushes and the others stay
 * transparent, so only the matched text shows over the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Melnotro.Controls.Wpf.Helpers;

namespace Melnotro.Controls.Wpf
{
    internal class HighlightTextBlockAdorner : Adorner
    {
        /// <summary>
        /// A layout clone of the adorned TextBlock. Inlines, Text and Margin are left out of the
        /// copy: inlines are regenerated by Update, and margin is zero because the clone is
        /// arranged at the adorned element's origin.
        /// </summary>
        private readonly TextBlock adornerTextBlock;
        
        public HighlightTextBlockAdorner(TextBlock textBlock) : base(textBlock)
        {
            adornerTextBlock = MakeShallowCopy(textBlock, TextBlockIgnoreProperty);

            adornerTextBlock.FontFamily = textBlock.FontFamily;
            adornerTextBlock.FontSize = textBlock.FontSize;
            adornerTextBlock.FontStyle = textBlock.FontStyle;
            adornerTextBlock.FontWeight = textBlock.FontWeight;
            adornerTextBlock.FontStretch = textBlock.FontStretch;
            adornerTextBlock.TextEffects = textBlock.TextEffects;
            adornerTextBlock.Margin = new Thickness(0.0);
            // With transparent block-level brushes, only highlighted Runs, which set their own
            // brushes, become visible.
            adornerTextBlock.Foreground = Brushes.Transparent;
            adornerTextBlock.Background = Brushes.Transparent;
            adornerTextBlock.Padding = textBlock.Padding;
            adornerTextBlock.Style = textBlock.Style;

            // Added as both logical and visual child so the clone takes part in layout and
            // rendering; VisualChildrenCount and GetVisualChild expose it as the sole child.
            AddLogicalChild(adornerTextBlock);
            AddVisualChild(adornerTextBlock);

            // The overlay ignores the mouse, so clicks and selection still reach the TextBlock
            // underneath.
            IsHitTestVisible = false;
        }
        
        public void Update(TextBlock textBlock, string textBlockText, string highlightText)
        {
            adornerTextBlock.Inlines.Clear();

            // This queue is filled as the generator is enumerated. Each entry holds a Span copy's
            // start offset, the copy itself and the collection that should receive it.
            Queue<(int, Span, InlineCollection)> spanInsertEvents = new();

            var inlineSequenceEvents = new TextPartSequenceEventsGenerator().GenerateRecursive(textBlock.Inlines,
                adornerTextBlock.Inlines, spanInsertEvents);

            IEnumerable<HighlightingSequenceEvent> highlightingSequenceEvents =
                GenerateHighlightSequenceEvents(textBlockText, highlightText);

            // ToList enumerates the lazy generator, which also fills spanInsertEvents before the
            // walk below reads it.
            var events = inlineSequenceEvents.Concat(highlightingSequenceEvents.Cast<SequenceEvent>()).ToList();
            // Events are sorted by offset, and at equal offsets end events come first because
            // false sorts before true. So at a Run boundary the previous Run closes before the
            // next opens, and a match that ends where another begins turns highlighting off before
            // turning it on.
            events.Sort(
                (e0, e1) =>
                {
                    var orig = e0.Index.CompareTo(e1.Index);

                    if (orig != 0)
                    {
                        return orig;
                    }

                    return e0.IsStart.CompareTo(e1.IsStart);
                });

            bool isHighlight = false;

            Inline? currRun = null;
            int currRunStartIndex = 0;
            InlineCollection? targetCollection = null;

            ProceedSpanEvents(0, spanInsertEvents);
            
            // Each pass emits the text between two consecutive events. Example: Runs "Hello" and "
            // World" with search "lo w" give the events 0 start R1, 3 start match, 5 end R1, 5
            // start R2, 7 end match and 11 end R2. These produce "Hel" plain, "lo" highlighted,
            // nothing at 5, " W" highlighted and "orld" plain.
            for (int i = 1; i < events.Count; i++)
            {
                var seq0 = events[i - 1];
                var seq1 = events[i];

                if (currRun == null)
                {
                    currRun = (seq0 as TextPartSequenceEvent)?.SourceInline;
                    targetCollection = (seq0 as TextPartSequenceEvent)?.TargetInlineCollection;
                }

                // A zero-length gap produces no Run. Instead, queued Span copies that start at
                // this offset are attached, so the Runs that follow can go into them.
                if (seq1.Index - seq0.Index > 0)
                {
                    if (currRun is LineBreak lineBreakSrc)
                    {
                        // A LineBreak is copied whole, because its event pair spans
                        // Environment.NewLine.Length offsets and has no substring to cut.
                        var lineBreak = MakeShallowCopy(lineBreakSrc);

                        targetCollection!.Add(lineBreak);
                    }
                    else
                    {
                        var run = (Run)currRun!;

                        // Event offsets are global to the flattened text, so subtracting the Run's
                        // start offset gives positions within run.Text. In the example, offsets 5
                        // to 7 of R2 become Substring(0, 2), which is " W".
                        int indexStart = seq0.Index - currRunStartIndex;
                        int indexLast = seq1.Index - currRunStartIndex;

                        var newText = run.Text.Substring(indexStart, indexLast - indexStart);

                        var newRun = isHighlight
                            ? CreateHighlightedRun(newText, run)
                            : CreateRegularRun(newText, run);

                        targetCollection!.Add(newRun);
                    }
                }
                else
                {
                    ProceedSpanEvents(seq1.Index, spanInsertEvents);
                }

                // Highlight events only toggle the flag. Text events set the source inline and
                // target collection for the next gap, and only start events move the Run's base
                // offset.
                if (seq1 is HighlightingSequenceEvent)
                {
                    isHighlight = seq1.IsStart;
                }
                else
                {
                    var seqObj = ((TextPartSequenceEvent)seq1);

                    if (seqObj.IsStart)
                    {
                        currRunStartIndex = seqObj.Index;
                    }

                    currRun = seqObj.SourceInline;
                    targetCollection = seqObj.TargetInlineCollection;
                }
            }
        }

        private abstract class SequenceEvent
        {
            protected SequenceEvent(int index, bool isStart)
            {
                Index = index;
                IsStart = isStart;
            }

            public int Index { get; }
            public bool IsStart { get; }
        }
        private class TextPartSequenceEventsGenerator
        {
            /// <summary>
            /// Shared across recursive calls so offsets keep counting through nested Spans instead
            /// of restarting inside each one.
            /// </summary>
            private int currIndex;

            public IEnumerable<TextPartSequenceEvent> GenerateRecursive(IEnumerable<Inline> sourceInlines, InlineCollection targetCollection, Queue<(int, Span, InlineCollection)> spanInsertEvents)
            {
                foreach (var crrInline in sourceInlines)
                {
                    if (crrInline is Run run)
                    {
                        var endOfRun = currIndex + run.Text.Length;

                        yield return new TextPartSequenceEvent(currIndex, true, run, targetCollection);
                        yield return new TextPartSequenceEvent(endOfRun, false, run, targetCollection);

                        currIndex = endOfRun;
                    }
                    else if (crrInline is LineBreak lineBreak)
                    {
                        // Matches the Environment.NewLine that HighlightTextBlock appends when
                        // flattening inlines, so both offset schemes stay aligned.
                        var endOfRun = currIndex + System.Environment.NewLine.Length;

                        yield return new TextPartSequenceEvent(currIndex, true, lineBreak, targetCollection);
                        yield return new TextPartSequenceEvent(endOfRun, false, lineBreak, targetCollection);

                        currIndex = endOfRun;
                    }
                    else if (crrInline is Span span)
                    {
                        // Spans emit no events of their own. The shallow copy is queued at its
                        // starting offset, and its children are generated into the copy's Inlines.
                        var spanCopy = MakeShallowCopy(span);

                        spanInsertEvents.Enqueue((currIndex, spanCopy, targetCollection));

                        foreach (var x in GenerateRecursive(span.Inlines, spanCopy.Inlines, spanInsertEvents))
                        {
                            yield return x;
                        }
                    }
                }
            }
        }
        private class HighlightingSequenceEvent : SequenceEvent
        {
            public HighlightingSequenceEvent(int index, bool isStart)
                : base(index, isStart)
            {

            }
        }
        private class TextPartSequenceEvent : SequenceEvent
        {
            public TextPartSequenceEvent(int index, bool isStart, Inline sourceInline, InlineCollection targetInlineCollection)
                : base(index, isStart)
            {
                SourceInline = sourceInline;
                TargetInlineCollection = targetInlineCollection;
            }

            public Inline SourceInline { get; }
            public InlineCollection TargetInlineCollection { get; }
        }

        private static readonly Brush HighlightBackground = ResourceHelper.GetSolidBrushByKey("SearchSelectionBackgroundBrush");
        private static readonly Brush HighlightForeground = ResourceHelper.GetSolidBrushByKey("SearchSelectionTextBrush");

        /// <summary>
        /// Skipped when cloning the TextBlock, because text and inlines are rebuilt by Update and
        /// Margin is reset in the constructor.
        /// </summary>
        private static readonly HashSet<DependencyProperty> TextBlockIgnoreProperty = new()
                {
                    TextBlock.InlineListProperty,
                    TextBlock.TextProperty,
                    MarginProperty,
                };

        /// <summary>
        /// Finds non-overlapping matches from left to right, resuming after each match's end. For
        /// text "aaaa" and "aa" it yields start 0, end 2, start 2, end 4, and it stops once fewer
        /// characters remain than the search length.
        /// </summary>
        private static IEnumerable<HighlightingSequenceEvent> GenerateHighlightSequenceEvents(string text,
            string highlightText)
        {
            var highlightTextLength = highlightText.Length;

            var nextIndex = 0;

            while (nextIndex < text.Length)
            {
                if (nextIndex + highlightTextLength > text.Length)
                {
                    break;
                }

                var nextHighlightTextIndex =
                    text.IndexOf(highlightText, nextIndex, StringComparison.InvariantCultureIgnoreCase);
                if (nextHighlightTextIndex == -1)
                {
                    break;
                }

                yield return new HighlightingSequenceEvent(nextHighlightTextIndex, true);
                yield return new HighlightingSequenceEvent(nextHighlightTextIndex + highlightText.Length, false);
                
                nextIndex = nextHighlightTextIndex + highlightTextLength;
            }
        }

        private static void ProceedSpanEvents(int currIndex, Queue<(int, Span, InlineCollection)> spanInsertEvents)
        {
            // Attaches each queued Span whose start offset equals currIndex, in enqueue order,
            // which is document order; so an outer Span is attached before a Span nested at the
            // same offset.
            while (spanInsertEvents.Any() && spanInsertEvents.Peek().Item1 == currIndex)
            {
                (_, Span span, InlineCollection targetCollection) = spanInsertEvents.Dequeue();

                targetCollection.Add(span);
            }
        }

        private static bool IsSameTypeOrSubType(Type t0, Type t1)
        {
            return t0 == t1 || t0.IsSubclassOf(t1);
        }

        private static T MakeShallowCopy<T>(T source, HashSet<DependencyProperty>? ignoreProperties = null) where T : DependencyObject
        {
            // Creates an instance of the runtime type through its parameterless constructor, so
            // subclasses of Run, Span or TextBlock are cloned as themselves.
            T target = (T)Activator.CreateInstance(source.GetType())!;

            CopyProperties(source, target, ignoreProperties);

            return target;
        }

        private static void CopyProperties<T>(T source, T target, HashSet<DependencyProperty>? ignoreProperties) where T : DependencyObject
        {
            // Only locally set values are copied; inherited, styled and default values are not
            // transferred.
            var localValueEnumerator = source.GetLocalValueEnumerator();

            while (localValueEnumerator.MoveNext())
            {
                var property = localValueEnumerator.Current.Property;
                object value = source.GetValue(property);
                
                if (ignoreProperties != null && ignoreProperties.Contains(property))
                    continue;
                
                // Read-only properties are skipped because they can't be set. Properties whose
                // owner is neither the source's type nor a base of it, such as attached properties
                // from other classes, are skipped as well.
                if (!property.ReadOnly && IsSameTypeOrSubType(source.GetType(), property.OwnerType))
                {
                    target.SetValue(property, value);
                }
            }
        }

        private static Run CreateRegularRun(string text, Run sourceRun)
        {
            var run = MakeShallowCopy(sourceRun);

            run.Text = text;
            // Plain segments stay invisible but keep their width, so highlighted segments line up
            // with the original glyphs.
            run.Foreground = Brushes.Transparent;
            run.Background = Brushes.Transparent;

            return run;
        }

        private static Run CreateHighlightedRun(string text, Run sourceRun)
        {
            var run = MakeShallowCopy(sourceRun);

            run.Text = text;
            run.Foreground = HighlightForeground;
            run.Background = HighlightBackground;

            return run;
        }
        
        protected override Size MeasureOverride(Size constraint)
        {
            // The clone is measured and arranged at exactly the adorned element's actual size and
            // origin, so its text wraps the same way as the original.
            adornerTextBlock.Measure(GetAdornedElementSize());

            return adornerTextBlock.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Point location = new Point(0.0, 0.0);
            Rect desiredSize = new Rect(location, GetAdornedElementSize());

            adornerTextBlock.Arrange(desiredSize);

            return finalSize;
        }

        private Size GetAdornedElementSize()
        {
            return new Size(((FrameworkElement)AdornedElement).ActualWidth, ((FrameworkElement)AdornedElement).ActualHeight);
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0)
                throw new ArgumentOutOfRangeException(nameof(index));

            return adornerTextBlock;
        }
    }
}
