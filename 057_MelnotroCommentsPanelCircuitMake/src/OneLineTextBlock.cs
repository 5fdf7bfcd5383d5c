/*
 * A TextBlock whose Text is coerced to a single line, whatever value is bound or assigned.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.CommentsPanel.CircuitMaker {
    public class OneLineTextBlock : TextBlock {
        static OneLineTextBlock() {
            TextProperty.AddOwner(
                typeof(OneLineTextBlock),
                new FrameworkPropertyMetadata(
                    null,
                    CoerceText)
                );
        }

        /// <summary>
        /// Null becomes an empty string; otherwise each CR and LF splits the text, empty pieces
        /// drop out and the rest are joined with single spaces, so "a\r\n\r\nb" becomes "a b".
        /// </summary>
        private static object CoerceText(DependencyObject d, object value) {
            string text = (string)value;
            if (text == null) {
                return "";
            }
            else {
                string[] delim = { "\r", "\n" };
                string[] lines = text.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                return string.Join(" ", lines);
            }
        }
    }
}
