/*
 * Moves font settings between WPF rich-text ranges and the program's FontStyle, and serializes a
 * range to a stream or to XAML text. Property reads go through TryGetValue, which fails on unset
 * values, nulls and values of the wrong type. When a range has no single readable font family,
 * ExtractFontStyle instead takes the font of the nearest suitable ancestor of the start or end
 * paragraph.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    public static class TextRangeExtension
    {
        /// <summary>
        /// TextRange.GetPropertyValue returns DependencyProperty.UnsetValue when the property
        /// differs across the range, so a mixed selection reports failure and leaves value at
        /// default(T).
        /// </summary>
        public static bool TryGetValue<T>(this TextRange text, DependencyProperty property, out T value)
        {
            value = default(T);
            if (text == null) return false;

            object res = text.GetPropertyValue(property);

            bool success = res != null && res != DependencyProperty.UnsetValue && typeof(T).IsInstanceOfType(res);
            if (success)
            {
                value = (T) res;
            }

            return success;
        }

        /// <summary>
        /// When the family is readable, the italic and bold flags are always written, set to false
        /// if unreadable, while decorations and size are written only when readable. Any style
        /// other than Normal counts as italic, but only exactly Bold weight counts as bold, so
        /// SemiBold reads as not bold.
        /// </summary>
        public static void ExtractFontStyle(this TextRange text, FontStyle fontStyle)
        {
            if (text == null) throw new ArgumentNullException(nameof(text));
            if (fontStyle == null) throw new ArgumentNullException(nameof(fontStyle));

            FontFamily family;
            if (!text.TryGetValue(TextElement.FontFamilyProperty, out family) || string.IsNullOrEmpty(family.Source))
            {
                //failed to read
                ExtractFontFromMixedTextRange(text, fontStyle);
                return;
            }

            fontStyle.FamilyName = family.Source;

            System.Windows.FontStyle fs;
            fontStyle.SetDecorationFlag(FontDecorationFlags.Italic, text.TryGetValue(TextElement.FontStyleProperty, out fs) && fs != System.Windows.FontStyles.Normal);

            System.Windows.TextDecorationCollection tds;
            if (text.TryGetValue(Paragraph.TextDecorationsProperty, out tds))
            {
                fontStyle.FillWpfDecorations(tds);
            }

            System.Windows.FontWeight fw;
            fontStyle.SetDecorationFlag(FontDecorationFlags.Bold, text.TryGetValue(TextElement.FontWeightProperty, out fw) && fw == System.Windows.FontWeights.Bold);

            double fz;
            if (text.TryGetValue(TextElement.FontSizeProperty, out fz))
            {
                fontStyle.Size = fz;
            }
        }

        /// <summary>
        /// All five properties are applied over the whole range, with bold and italic set or
        /// cleared from the decoration flags.
        /// </summary>
        public static void ApplyFontStyle(this TextRange text, FontStyle fontStyle)
        {
            // for some unknown reason, font family is considered to be broken if this is applied to an empty string - and once applied, cannot be changed by subsequent ApplyPropertyValue calls
            if (string.IsNullOrWhiteSpace(fontStyle.FamilyName)) return;

            System.Windows.TextDecorationCollection tds = fontStyle.GetWpfDecorations();
            text.ApplyPropertyValue(Paragraph.TextDecorationsProperty, tds);
            text.ApplyPropertyValue(TextElement.FontFamilyProperty, new FontFamily(fontStyle.FamilyName));
            text.ApplyPropertyValue(TextElement.FontWeightProperty, fontStyle.Decorations.HasFlag(FontDecorationFlags.Bold) ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal);
            text.ApplyPropertyValue(TextElement.FontStyleProperty, fontStyle.Decorations.HasFlag(FontDecorationFlags.Italic) ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal);
            text.ApplyPropertyValue(TextElement.FontSizeProperty, fontStyle.Size);
        }

        /// <summary>
        /// Returns null for a null or empty range. Otherwise the caller gets a memory stream
        /// rewound to position 0, so it can be read from the start.
        /// </summary>
        public static Stream ToStream(this TextRange text, string format)
        {
            Stream stream = null;
            if (text != null && !text.IsEmpty)
            {
                stream = new MemoryStream();
                text.Save(stream, format);
                stream.Position = 0;
            }
            return stream;
        }

        public static string ToXaml(this TextRange text)
        {
            Stream stream = text?.ToStream(System.Windows.DataFormats.Xaml);
            if (stream == null) return null;

            // Disposing the reader also disposes the memory stream it wraps.
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private static void ExtractFontFromMixedTextRange(TextRange text, FontStyle fontStyle)
        {
            // Accepts an element that has a non-empty font family source either as a TextElement
            // or as a Control.
            Func<DependencyObject, bool> isItemOk = item =>
                                                    {
                                                        var textElement = item as TextElement;
                                                        if (textElement == null || textElement.FontFamily == null || string.IsNullOrEmpty(textElement.FontFamily.Source))
                                                        {
                                                            var control = item as System.Windows.Controls.Control;
                                                            if (control == null || control.FontFamily == null || string.IsNullOrEmpty(control.FontFamily.Source))
                                                            {
                                                                return false;
                                                            }
                                                        }
                                                        return true;
                                                    };

            DependencyObject itemParent;
            // The start paragraph's ancestors are searched first, and the end paragraph's only if
            // that finds nothing. If neither search matches, fontStyle is left unchanged.
            if (text.Start.Paragraph.TryGetParent(isItemOk, out itemParent)
             || text.End.Paragraph.TryGetParent(isItemOk, out itemParent))
            {
                // The found element is tried as a TextElement first, and as a Control only if that
                // fill reports false.
                bool filled = fontStyle.FillFrom(itemParent as TextElement) || fontStyle.FillFrom(itemParent as System.Windows.Controls.Control);
            }
        }
    }
}
