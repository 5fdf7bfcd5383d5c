/*
 * Lets a TextBlock highlight each case-insensitive occurrence of a search string, set through the
 * attached HighlightText property, by drawing the highlight in an adorner over the block. A
 * property change lowercases the new value and queues a refresh at Loaded dispatcher priority.
 * That refresh shows or collapses the adorner and turns state tracking on or off. While tracking
 * is on, changes to Text, changes to visibility and unloading all trigger further refreshes.
 * Unloading drops tracking and arms a one-shot Loaded handler that restores it, and the per-block
 * IsTrackingTextBlockStateChanges flag keeps the handlers from being attached twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace Melnotro.Controls.Wpf
{
    public class HighlightTextBlock
    {
        /// <summary>
        /// The property is registered as attached, so any element can carry it, but
        /// OnHighlightTextPropertyChanged ignores elements that are not TextBlocks.
        /// </summary>
        public static readonly DependencyProperty HighlightTextProperty = DependencyProperty.RegisterAttached(
            "HighlightText",
            typeof(string),
            typeof(HighlightTextBlock),
            new FrameworkPropertyMetadata(string.Empty, OnHighlightTextPropertyChanged));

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
            if (d is not TextBlock textBlock)
            {
                return;
            }

            // The value is lowercased once here so IsContainHighlightText can compare it against
            // the lowercased block text; a null value stays null and leads to hiding the adorner.
            string? highlightText = ((string?)e.NewValue)?.ToLowerInvariant();

            // Deferred to Loaded priority, below Render, so the work runs after pending layout;
            // both calls use the value captured at change time.
            textBlock.Dispatcher.InvokeAsync(() =>
            {
                UpdateHighlighting(textBlock, highlightText);
                UpdateTrackingTextBlockStateChanges(textBlock, highlightText);
            }, DispatcherPriority.Loaded);
        }

        private static void UpdateHighlighting(TextBlock textBlock, string? highlightText)
        {
            string textBlockText = textBlock.Text;

            // A block filled through Inlines can leave Text at its default value. In that case the
            // searchable text is rebuilt from the inline tree, for example Run "Hi", LineBreak,
            // Run "you" gives "Hi" + Environment.NewLine + "you".
            if (Equals(textBlockText, TextBlock.TextProperty.DefaultMetadata.DefaultValue) && ContainTextRecursive(textBlock.Inlines))
            {
                var stringBuilder = new System.Text.StringBuilder();
                GetTextByInlinesRecursive(textBlock.Inlines, stringBuilder);
                textBlockText = stringBuilder.ToString();
            }

            // Highlighting needs a non-empty search string, at least one match and a visible
            // block. Any other case collapses an existing adorner, which stays in the layer for
            // reuse.
            if (!string.IsNullOrEmpty(highlightText) && IsContainHighlightText(textBlockText, highlightText) && textBlock.IsVisible)
            {
                UpdateHighlightAdorner(textBlock, textBlockText, highlightText);
                return;
            }

            HideHighlightAdorner(textBlock);
        }

        /// <summary>
        /// Flattens the inlines depth-first in document order: Runs add their text, LineBreaks add
        /// Environment.NewLine and Spans recurse, while other inline types add nothing.
        /// HighlightTextBlockAdorner also counts a LineBreak as Environment.NewLine.Length
        /// characters, which keeps match offsets aligned with its own index walk.
        /// </summary>
        private static void GetTextByInlinesRecursive(IEnumerable<Inline> inlineCollection, System.Text.StringBuilder stringBuilder)
        {
            foreach (Inline inline in inlineCollection)
            {
                if (inline is Run run)
                    stringBuilder.Append(run.Text);

                if (inline is LineBreak)
                    stringBuilder.Append(Environment.NewLine);

                if (inline is Span span)
                    GetTextByInlinesRecursive(span.Inlines, stringBuilder);
            }
        }

        private static bool ContainTextRecursive(IEnumerable<Inline> inlineCollection)
        {
            foreach (Inline inline in inlineCollection)
            {
                if (inline is Run run && !string.IsNullOrEmpty(run.Text))
                    return true;

                if (inline is LineBreak)
                    return true;

                if (inline is Span span && ContainTextRecursive(span.Inlines))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// highlightText arrives already lowercased, so only the block text is lowered here before
        /// an ordinal Contains; for example "Hello World" becomes "hello world" and matches "wor".
        /// </summary>
        private static bool IsContainHighlightText(string textBlockText, string highlightText)
        {
            return textBlockText.ToLowerInvariant().Contains(highlightText);
        }

        private static void UpdateHighlightAdorner(TextBlock textBlock, string textBlockText, string highlightText)
        {
            var highlightTextBlockAdorner = GetOrCreateHighlightAdorner(textBlock);

            if (highlightTextBlockAdorner == null)
            {
                return;
            }

            // Made visible again because HideHighlightAdorner only collapses the adorner and never
            // removes it.
            highlightTextBlockAdorner.Visibility = Visibility.Visible;

            highlightTextBlockAdorner.Update(textBlock, textBlockText, highlightText);
        }

        private static void HideHighlightAdorner(TextBlock textBlock)
        {
            // Looks the adorner up without creating one, so hiding a block that was never
            // highlighted adds nothing to the layer.
            var highlightTextBlockAdorner = GetHighlightAdorner(textBlock, out _);

            if (highlightTextBlockAdorner != null)
            {
                highlightTextBlockAdorner.Visibility = Visibility.Collapsed;
            }
        }

        private static HighlightTextBlockAdorner? GetOrCreateHighlightAdorner(TextBlock textBlock)
        {
            var highlightTextBlockAdorner = GetHighlightAdorner(textBlock, out var adornerLayer);
            
            if (highlightTextBlockAdorner != null)
            {
                return highlightTextBlockAdorner;
            }

            if (adornerLayer == null)
            {
                return null;
            }
            
            highlightTextBlockAdorner = new HighlightTextBlockAdorner(textBlock);
            
            adornerLayer.Add(highlightTextBlockAdorner);
            
            return highlightTextBlockAdorner;
        }

        private static HighlightTextBlockAdorner? GetHighlightAdorner(TextBlock textBlock, out AdornerLayer? adornerLayer)
        {
            // Null while the block has no AdornerDecorator above it, such as before it is loaded.
            // The out parameter lets GetOrCreateHighlightAdorner add to the same layer without a
            // second lookup.
            adornerLayer = AdornerLayer.GetAdornerLayer(textBlock);

            if (adornerLayer == null)
            {
                return null;
            }

            var adorners = adornerLayer.GetAdorners(textBlock);

            return adorners?.OfType<HighlightTextBlockAdorner>().FirstOrDefault();
        }

        private static readonly DependencyProperty IsTrackingTextBlockStateChangesProperty = DependencyProperty.RegisterAttached(
            "IsTrackingTextBlockStateChanges",
            typeof(bool),
            typeof(HighlightTextBlock),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Tracking stays on while any non-empty search string is set and the TextBlock is loaded,
        /// and is removed when it becomes empty, so edits and visibility changes re-run the highlight.
        /// </summary>
        private static void UpdateTrackingTextBlockStateChanges(TextBlock textBlock, string? highlightText)
        {
            // Tracking starts only when the flag is off, so repeated non-empty values never
            // subscribe the handlers twice.
            if (!string.IsNullOrEmpty(highlightText))
            {
                if (!(bool)textBlock.GetValue(IsTrackingTextBlockStateChangesProperty))
                {
                    StartTrackingTextBlockStateChanges(textBlock);
                }

                return;
            }

            StopTrackingTextBlockStateChanges(textBlock);
        }

        private static void StartTrackingTextBlockStateChanges(TextBlock textBlock)
        {
            // TextBlock has no TextChanged event, so a DependencyPropertyDescriptor value-changed
            // callback on TextProperty observes edits instead.
            DependencyPropertyDescriptor.FromProperty(TextBlock.TextProperty, typeof(TextBlock)).AddValueChanged(textBlock, TextChangeHandler);
            
            textBlock.IsVisibleChanged += TextBlock_IsVisibleChanged;
            textBlock.Unloaded += TextBlock_Unloaded;

            textBlock.SetValue(IsTrackingTextBlockStateChangesProperty, true);
        }

        private static void StopTrackingTextBlockStateChanges(TextBlock textBlock)
        {
            DependencyPropertyDescriptor.FromProperty(TextBlock.TextProperty, typeof(TextBlock)).RemoveValueChanged(textBlock, TextChangeHandler);
            
            textBlock.IsVisibleChanged -= TextBlock_IsVisibleChanged;
            textBlock.Unloaded -= TextBlock_Unloaded;
            
            textBlock.SetValue(IsTrackingTextBlockStateChangesProperty, false);
        }

        private static void TextChangeHandler(object sender, EventArgs e)
        {
            TextBlock textBlock = (TextBlock)sender;
            
            // Re-reads the current attached value and defers at Loaded priority, like the
            // property-change path, so the new text is in place before the adorner copies it.
            textBlock.Dispatcher.InvokeAsync(() =>
            {
                UpdateHighlighting(textBlock, GetHighlightText(textBlock)?.ToLowerInvariant());
            }, DispatcherPriority.Loaded);
        }

        private static void TextBlock_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var textBlock = (TextBlock)sender;

            // Runs synchronously. Becoming hidden collapses the adorner because UpdateHighlighting
            // requires IsVisible.
            UpdateHighlighting(textBlock, GetHighlightText(textBlock)?.ToLowerInvariant());
        }

        private static void TextBlock_Unloaded(object sender, RoutedEventArgs e)
        {
            var textBlock = (TextBlock)sender;

            // Tracking is dropped while the block is out of the tree. The Loaded handler is
            // removed before it is added, so several unloads leave only one subscription.
            StopTrackingTextBlockStateChanges(textBlock);
            textBlock.Loaded -= TextBlock_Loaded;
            textBlock.Loaded += TextBlock_Loaded;
        }

        private static void TextBlock_Loaded(object sender, RoutedEventArgs e)
        {
            var textBlock = (TextBlock)sender;
            string? highlightText = GetHighlightText(textBlock)?.ToLowerInvariant();

            // Detached first so this handler runs once per unload cycle; then highlighting and
            // tracking are rebuilt from the current attached value.
            textBlock.Loaded -= TextBlock_Loaded;
            UpdateHighlighting(textBlock, highlightText);
            UpdateTrackingTextBlockStateChanges(textBlock, highlightText);
        }
    }
}
