/*
 * Highlights a search text inside an AccessText by finding the TextBlock the AccessText renders
 * into and handing it to TextBlockHighlightAdorner, together with the brushes, the
 * first-entry-only flag and a way to read the displayed text. The adorner is created when the
 * behavior attaches and disposed when it detaches, so Text, Background, Foreground and
 * IsFirstTextEntryOnly must be set before attaching, since OnAttached is the only place they are
 * read.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interactivity;
using Melnotro.Controls.Wpf.Core.Adorners;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public class AccessTextHighlightBehavior : Behavior<AccessText>, IHighlightBehaviour
    {
        TextBlockHighlightAdorner adorner;

        #region Properties
        public string Text { get; set; }

        public Brush Background { get; set; }

        public Brush Foreground { get; set; }

        public bool IsFirstTextEntryOnly { get; set; }

        #endregion

        #region Methods
        /// <summary>
        /// Returns the first direct visual child that is a TextBlock, or null when the AccessText
        /// has no such child, in which case no adorner is created.
        /// </summary>
        private TextBlock GetTextBlock()
        {
            var count = VisualTreeHelper.GetChildrenCount(AssociatedObject);

            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    var child = VisualTreeHelper.GetChild(AssociatedObject, i);
                    if (child is TextBlock textBlock)
                    {
                        return child as TextBlock;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Removes every underscore, the access-key marker, so "_Open" becomes "Open"; it is passed
        /// to the adorner as a method rather than as a fixed string.
        /// </summary>
        private string GetActualText() => AssociatedObject.Text.Replace("_", string.Empty);

        protected override void OnAttached()
        {
            var textBlock = GetTextBlock();

            if (textBlock != null)
            {
                adorner = TextBlockHighlightAdorner.GetOrCreate(textBlock, Text, Foreground, Background, GetActualText, IsFirstTextEntryOnly);
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            var textBlock = GetTextBlock();
            if (textBlock != null && adorner != null)
            {
                adorner.Dispose();
                adorner = null;
            }
        }
        #endregion
    }
}
