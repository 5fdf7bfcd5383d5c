/*
 * Performs the same font conversion as the single-value font converter, extended with a text
 * colour. A multi-binding supplies a FontStyle and a Color, and the editor's FontData carries the
 * colour as a SolidColorBrush. Both directions check the value count, the value types and the
 * target types first, and back out instead of throwing: Convert returns null, and ConvertBack
 * returns Binding.DoNothing for both sources, which leaves them unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class FontStyleToFontDataConverterWithColor : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length != 2)
            {
                return null;
            }
            
            // Null is also returned when the target is not FontData, so this converter only serves
            // a FontData-typed target property.
            if (values[0] is not FontStyle || values[1] is not Color || targetType != typeof(FontData))
            {
                return null;
            }

            // values[0] - FontStyle
            // values[1] - ObjectColor, Color
            // targetType - FontData

            var fontStyle = (FontStyle) values[0];
            // Each of the four decorations maps to the matching editor flag; for example,
            // Italic|StrikeOut gives Italic|StrikeOut.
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

            return new FontData
            {
                FontFamily = new FontFamily(fontFamily),
                Size = fontStyle.Size,
                Style = editorStyle,
                TextColor = new SolidColorBrush((Color) values[1])
            };
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            if (targetTypes.Length != 2)
            {
                return new[] { Binding.DoNothing, Binding.DoNothing };
            }
            
            // Both target types and the value type must match; otherwise neither source is
            // written.
            if (targetTypes[0] != typeof(FontStyle) || targetTypes[1] != typeof(Color) || value is not FontData)
            {
                return new[] { Binding.DoNothing, Binding.DoNothing };
            }

            var fontData = (FontData) value;
            var fontFamily = fontData.FontFamily.ToString();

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

            var returnedFontStyle = new FontStyle
            {
                FamilyName = fontFamily,
                Size = fontData.Size,
                Decorations = fontStyle
            };

            // Only a SolidColorBrush yields a colour; a null brush or any other brush falls back
            // to Colors.Black.
            var returnedColor = (fontData.TextColor as SolidColorBrush)?.Color ?? Colors.Black;

            // Order matches targetTypes: style first, colour second.
            return new object[] { returnedFontStyle, returnedColor };
        } 
    }
}
