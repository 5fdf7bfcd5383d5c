/*
 * Draws Text at Location in Font with the color of Fill. A non-zero Rotation turns the text about
 * a point one font size above Location. The bounds are estimated from glyph metrics of a typeface
 * built from the font's family name and its bold and italic flags.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry
{
    public class GeometryOperationString : GeometryOperation
    {
        #region Methods

        public override void ApplyToWrapper(DrawingContextWrapper wrapper)
        {
            // Null or empty text draws nothing. Otherwise Font and Fill must be set, since both
            // are dereferenced.
            if (string.IsNullOrEmpty(this.Text))
            {
                return;
            }

            if (this.Rotation == 0)
            {
                wrapper.DrawText(this.Text, this.Location, this.Font, this.Fill.Color);
            }
            else
            {
                // The pivot is Location shifted by Font.Size toward smaller Y. Disposing the
                // returned scope at the end of the using block ends the rotation.
                using (wrapper.PushRotateTransform(Rotation, new Point(Location.X, Location.Y-this.Font.Size)))
                {
                    wrapper.DrawText(this.Text, new Point(Location.X, Location.Y), this.Font, this.Fill.Color);
                }
            }
        }

        protected override Rect CalcBounds()
        {
            // The box starts with zero size at Location. If the glyph typeface is unavailable, or
            // no character maps to a glyph, it stays that way.
            var tX = Location.X;
            var bX = Location.X;
            var tY = Location.Y;
            var bY = Location.Y;

            if (!string.IsNullOrEmpty(this.Text))
            {
                var isBold = this.Font.Decorations.HasFlag(FontDecorationFlags.Bold);
                var isItalic = this.Font.Decorations.HasFlag(FontDecorationFlags.Italic);
                FontWeight weight = isBold ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Regular;
                System.Windows.FontStyle italic = isItalic ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal;
                var familyName = this.Font.FamilyName;
                var typeface = new Typeface(new FontFamily(familyName), italic, weight, FontStretches.Normal);

                if (typeface.TryGetGlyphTypeface(out var typefaceGlyph))
                {
                    for(var index = 0; index < this.Text.Length; index++)
                    {
                        var textChar = this.Text[index];
                        if (typefaceGlyph.CharacterToGlyphMap.TryGetValue(textChar, out var glyph))
                        {
                            // Advance metrics are fractions of the em size, so they are scaled by
                            // Font.Size. An advance width of 0.5 at size 10 adds 5 units.
                            double characterHeight = (float)typefaceGlyph.AdvanceHeights[glyph] * this.Font.Size;
                            double characterWidth = (float)typefaceGlyph.AdvanceWidths[glyph] * this.Font.Size;
                            if (index == this.Text.Length - 1)
                            {
                                // For the last character, the right side bearing is subtracted so
                                // the box ends where the final glyph's ink ends.
                                characterWidth -= (float)typefaceGlyph.RightSideBearings[glyph] * this.Font.Size;
                            }

                            bX += characterWidth;
                            // The text extends toward smaller Y. bY drops to Location.Y minus the
                            // tallest advance height, and the two-point Rect constructor orders
                            // the corners.
                            bY = Math.Min(bY, Location.Y - characterHeight);
                        }
                    }
                }
            }

            return new Rect(new Point(tX, tY), new Point(bX, bY));
        }

        #endregion Methods

        #region Properties

        public Point Location { get; set; }

        public string Text { get; set; }

        public FontStyle Font { get; set; }

        public double Rotation { get; set; }

        #endregion Properties

        public GeometryOperationString() : base(GeometryOperationType.String)
        {
        }
    }
}
