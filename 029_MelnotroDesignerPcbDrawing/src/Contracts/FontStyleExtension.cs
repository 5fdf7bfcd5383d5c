using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Drawing = System.Drawing;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Extensions for the FontStyle class
    /// </summary>
    public static class FontStyleExtension
    {
        #region Public methods

        /// <summary>
        /// Casts an <see cref="FontStyle "/> object to the similar <see cref="Drawing.Font"/> object
        /// </summary>
        /// <param name="fontStyle">Object to cast</param>
        /// <returns>The new <see cref="Drawing.Font"/> object</returns>
        public static Drawing.Font ToFont(FontStyle fontStyle)
        {
            var fontSyle = Drawing.FontStyle.Regular;
            if ((fontStyle.Decorations & FontDecorationFlags.Underline) != 0)
                fontSyle |= Drawing.FontStyle.Underline;
            if ((fontStyle.Decorations & FontDecorationFlags.StrikeOut) != 0)
                fontSyle |= Drawing.FontStyle.Strikeout;
            if ((fontStyle.Decorations & FontDecorationFlags.Bold) != 0)
                fontSyle |= Drawing.FontStyle.Bold;
            if ((fontStyle.Decorations & FontDecorationFlags.Italic) != 0)
                fontSyle |= Drawing.FontStyle.Italic;
            // The size is cast to float and passed with no unit, so the default unit of the
            // Drawing font applies.
            return new Drawing.Font(fontStyle.FamilyName, (float)fontStyle.Size, fontSyle);
        }

        /// <summary>
        /// Casts an <see cref="Drawing.Font"/> object to the similar <see cref="FontStyle"/> object
        /// </summary>
        /// <param name="font">Object to cast</param>
        /// <returns>The new <see cref="FontStyle"/> object</returns>
        public static FontStyle FromFont(Drawing.Font font)
        {
            var decorations = FontDecorationFlags.None;
            if ((font.Style & Drawing.FontStyle.Underline) != 0)
                decorations |= FontDecorationFlags.Underline;
            if ((font.Style & Drawing.FontStyle.Strikeout) != 0)
                decorations |= FontDecorationFlags.StrikeOut;
            if ((font.Style & Drawing.FontStyle.Bold) != 0)
                decorations |= FontDecorationFlags.Bold;
            if ((font.Style & Drawing.FontStyle.Italic) != 0)
                decorations |= FontDecorationFlags.Italic;
            return new FontStyle
            {
                FamilyName = font.FontFamily.Name,
                Size = font.Size,
                Decorations = decorations
            };
        }

        /// <summary>
        /// Returns the string representation of the given font style
        /// </summary>
        /// <param name="fontStyle">Font style</param>
        /// <returns>String presentation of the style</returns>
        public static string FontStyleToString(FontStyle fontStyle)
        {
            // Size is shown with a "pt" suffix whatever unit it was set in.
            var text = string.Format("{0}, {1}pt", fontStyle.FamilyName, fontStyle.Size);

            var flags = new List<string>();
            if ((fontStyle.Decorations & FontDecorationFlags.Underline) != 0)
                flags.Add("Underline");
            if ((fontStyle.Decorations & FontDecorationFlags.StrikeOut) != 0)
                flags.Add("Strikeout");
            if ((fontStyle.Decorations & FontDecorationFlags.Bold) != 0)
                flags.Add("Bold");
            if ((fontStyle.Decorations & FontDecorationFlags.Italic) != 0)
                flags.Add("Italic");

            // The Style part is added only when at least one decoration is set.
            if (flags.Count > 0)
            {
                var joinedStyle = string.Join(", ", flags);
                text = string.Format("{0}, Style = {1}", text, joinedStyle);
            }
            return text;
        }

        /// <summary>
        /// Applies the current fontstyle to the given control 
        /// </summary>
        /// <param name="fontStyle">Control style to apply</param>
        /// <param name="text">Control to apply style</param>
        /// <returns>Is complited</returns>
        public static bool ApplyTo(this FontStyle fontStyle, TextElement text)
        {
            // Returns false and changes nothing when either argument is null.
            if (text == null || fontStyle == null)
                return false;
            text.FontFamily = new System.Windows.Media.FontFamily(fontStyle.FamilyName);
            // Only bold and italic are applied; underline and strike-out need GetWpfDecorations,
            // as the Paragraph overload does.
            text.FontWeight = fontStyle.Decorations.HasFlag(FontDecorationFlags.Bold) ? FontWeights.Bold : FontWeights.Normal;
            text.FontStyle = fontStyle.Decorations.HasFlag(FontDecorationFlags.Italic) ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal;
            text.FontSize = fontStyle.Size;
            return true;
        }

        /// <summary>
        /// Applies the current fontstyle to the given control 
        /// </summary>
        /// <param name="fontStyle">Control style to apply</param>
        /// <param name="text">Control to apply style</param>
        /// <returns>Is complited</returns>
        public static bool FillFrom(this FontStyle fontStyle, TextElement text)
        {
            if (text == null || fontStyle == null)
                return false;
            fontStyle.FamilyName = text.FontFamily.Source;
            // Any weight other than Normal, such as SemiBold, is read back as bold.
            fontStyle.SetDecorationFlag(FontDecorationFlags.Bold, text.FontWeight != FontWeights.Normal);
            // Any style other than Normal, including Oblique, is read back as italic.
            fontStyle.SetDecorationFlag(FontDecorationFlags.Italic, text.FontStyle != System.Windows.FontStyles.Normal);
            // The WPF size is stored as is; ToFont and FromFont treat the same number with their
            // own units.
            fontStyle.Size = text.FontSize;
            return true;
        }
        
        /// <summary>
        /// Applies the current fontstyle to the given control 
        /// </summary>
        /// <param name="fontStyle">Control style to apply</param>
        /// <param name="control">Control to apply style</param>
        /// <returns>Is complited</returns>
        public static bool ApplyTo(this FontStyle fontStyle, Control control)
        {
            if (control == null || fontStyle == null)
                return false;
            control.FontFamily = new System.Windows.Media.FontFamily(fontStyle.FamilyName);
            control.FontWeight = fontStyle.Decorations.HasFlag(FontDecorationFlags.Bold) ? FontWeights.Bold : FontWeights.Normal;
            control.FontStyle = fontStyle.Decorations.HasFlag(FontDecorationFlags.Italic) ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal;
            control.FontSize = fontStyle.Size;
            return true;
        }

        /// <summary>
        /// Applies the current fontstyle to the given control 
        /// </summary>
        /// <param name="fontStyle">Control style to apply</param>
        /// <param name="control">Control to apply style</param>
        /// <returns>Is complited</returns>
        public static bool FillFrom(this FontStyle fontStyle, Control control)
        {
            if (control == null || fontStyle == null)
                return false;
            fontStyle.FamilyName = control.FontFamily.Source;
            fontStyle.SetDecorationFlag(FontDecorationFlags.Bold, control.FontWeight != FontWeights.Normal);
            fontStyle.SetDecorationFlag(FontDecorationFlags.Italic, control.FontStyle != System.Windows.FontStyles.Normal);
            fontStyle.Size = control.FontSize;
            return true;
        }

        /// <summary>
        /// Checks if the actual collection of possible decorations contains the expected one
        /// </summary>
        /// <param name="actual">Actual decoirations</param>
        /// <param name="expected">Expected decorations</param>
        /// <returns>Is decoration applied</returns>
        public static bool AreDecorationsIntersected(TextDecorationCollection actual, TextDecorationCollection expected)
        {
            // True only when every expected decoration is in actual in the same order; a null on
            // either side gives false.
            return (actual != null) && 
                   (expected != null) &&
                   (expected.SequenceEqual<TextDecoration>(actual.Intersect(expected)));
        }

        /// <summary>
        /// Creates WPF decorations according to the current style
        /// </summary>
        /// <param name="fontStyle">This fontstyle</param>
        /// <returns>WPF decorations</returns>
        public static TextDecorationCollection GetWpfDecorations(this FontStyle fontStyle)
        {
            // Always returns a new collection, empty for a null style, so callers never receive
            // null.
            var collection = new TextDecorationCollection();
            if (fontStyle != null)
            {
                if (fontStyle.Decorations.HasFlag(FontDecorationFlags.Underline))
                    collection.Add(TextDecorations.Underline);
                if (fontStyle.Decorations.HasFlag(FontDecorationFlags.StrikeOut))
                    collection.Add(TextDecorations.Strikethrough);
            }
            return collection;
        }

        /// <summary>
        /// Fils the fontstyle according to the given decorations
        /// </summary>
        /// <param name="fontStyle">This fontstyle</param>
        /// <param name="decorations">WPF decorations</param>
        /// <returns>Completed</returns>
        public static bool FillWpfDecorations(this FontStyle fontStyle, TextDecorationCollection decorations)
        {
            if (fontStyle == null || decorations == null)
                return false;
            // Each flag is set or cleared, so decorations not present in the collection are
            // removed from the style.
            fontStyle.SetDecorationFlag(FontDecorationFlags.Underline, FontStyleExtension.AreDecorationsIntersected(decorations, TextDecorations.Underline));
            fontStyle.SetDecorationFlag(FontDecorationFlags.StrikeOut, FontStyleExtension.AreDecorationsIntersected(decorations, TextDecorations.Strikethrough));
            return true;
        }

        /// <summary>
        /// Applies the current fontstyle to the given control 
        /// </summary>
        /// <param name="fontStyle">Control style to apply</param>
        /// <param name="text">Control to apply style</param>
        /// <returns>Is complited</returns>
        public static bool ApplyTo(this FontStyle fontStyle, Paragraph text)
        {
            // The cast picks the TextElement overload instead of calling this method again.
            var result = fontStyle.ApplyTo((TextElement)text);
            // Decorations are applied only if the base call succeeded, so a null style or
            // paragraph is never touched.
            if (result)
                text.TextDecorations = fontStyle.GetWpfDecorations();
            return result;
        }

        /// <summary>
        /// Applies the current fontstyle to the given control 
        /// </summary>
        /// <param name="fontStyle">Control style to apply</param>
        /// <param name="text">Control to apply style</param>
        /// <returns>Is complited</returns>
        public static bool FillFrom(this FontStyle fontStyle, Paragraph text)
        {
            var result = fontStyle.FillFrom((TextElement)text);
            if (result)
                fontStyle.FillWpfDecorations(text.TextDecorations);
            return result;
        }
        #endregion

    }
}
