/*
 * Converts between the document's FontStyle (family name, size, decoration flags) and the font
 * editor's FontData, one flag at a time in each direction. Convert and ConvertBack mirror each
 * other, so a style round-trips with its family, its size and the four decorations Bold, Italic,
 * Underline and StrikeOut.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class FontStyleToFontDataConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var fontStyle = (FontStyle) value;
            // Starts from Normal and ORs in one editor flag per decoration set on the style. For
            // example, Bold|Underline decorations give Bold|Underline. Only these four decorations
            // are carried over.
            FontEditorStyle editorStyle = FontEditorStyle.Normal;
            var fontFamily = fontStyle.FamilyName;
            if (fontStyle.Decorations.HasFlag(FontDecorationFlags.Bold))
            {
                editorStyle |= FontEditorStyle.Bold;
            }

            if (fontStyle.Decorations.HasFlag(FontDecorationFlags.Italic))
            {
                editorStyle |= FontEditorStyle.Italic;
            }

            if (fontStyle.Decorations.HasFlag(FontDecorationFlags.Underline))
            {
                editorStyle |= FontEditorStyle.Underline;
            }

            if (fontStyle.Decorations.HasFlag(FontDecorationFlags.StrikeOut))
            {
                editorStyle |= FontEditorStyle.StrikeOut;
            }

            // The family name string becomes a WPF FontFamily, and the size passes through
            // unchanged.
            return new FontData
            {
                FontFamily = new FontFamily(fontFamily),
                Size = fontStyle.Size,
                Style = editorStyle
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var fontData = (FontData) value;
            // FontFamily.ToString returns the family's source string, which turns it back into the
            // name Convert started from.
            var fontFamily = fontData.FontFamily.ToString();

            // Starts from None so that only the editor flags checked below appear in the result.
            var fontStyle = FontDecorationFlags.None;

            if (fontData.Style.HasFlag(FontEditorStyle.Bold))
            {
                fontStyle |= FontDecorationFlags.Bold;
            }

            if (fontData.Style.HasFlag(FontEditorStyle.Italic))
            {
                fontStyle |= FontDecorationFlags.Italic;
            }

            if (fontData.Style.HasFlag(FontEditorStyle.Underline))
            {
                fontStyle |= FontDecorationFlags.Underline;
            }

            if (fontData.Style.HasFlag(FontEditorStyle.StrikeOut))
            {
                fontStyle |= FontDecorationFlags.StrikeOut;
            }

            return new FontStyle
            {
                FamilyName = fontFamily,
                Size = fontData.Size,
                Decorations = fontStyle
            };
        } 
    }
}
