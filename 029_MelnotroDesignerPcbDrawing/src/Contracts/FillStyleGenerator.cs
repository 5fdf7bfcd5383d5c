/*
 * Lazily yields fill styles, first the given default patterns recolored black on white, then a
 * fixed grid of colored hatch styles. A style is skipped when it equals one already in the used
 * list. That list starts as a copy of usedStyles and grows with each yielded style, so no
 * duplicate is returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public static class FillStyleGenerator
    {
        #region Private consts

        private static readonly Color DefLineColor = Colors.Black;
        private static readonly Color DefBackColor = Colors.White;

        #endregion

        #region Public methods

        /// <summary>
        /// Generates a set of available fill styles
        /// </summary>
        /// <param name="defThickness">Default thickness for patterns</param>
        /// <param name="defPatterns">Default patterns</param>
        /// <param name="usedStyles">Already used on the document patterns <see cref="FillStyle.Equals"/> and <see cref="FillStyle.GetHashCode"/></param>
        /// <returns>Generatof <see cref="FillStyle"/></returns>
        public static IEnumerable<FillStyle> Generate(double defThickness, FillStyle[] defPatterns, IEnumerable<FillStyle> usedStyles)
        {
            // The caller's sequence is enumerated once into a private copy and is never modified;
            // because the method is an iterator, this runs only when the result is first
            // enumerated.
            var used = new List<FillStyle>(usedStyles);

            foreach (var location in defPatterns)
            {
                var style = location.Clone();
                style.Color = DefLineColor;
                style.HatchBackColor = DefBackColor;
                style.HatchLineThickness = defThickness;

                // Any with Equals scans the whole list, so each check takes longer as more styles
                // are added.
                if (!used.Any(r => r.Equals(style)))
                {
                    used.Add(style);
                    yield return style;
                }
            }

            // Scales are 5, 10, … 50. Each color takes bit 0 of x as red, bit 1 as green and bit 2
            // as blue, so x from 0 to 5 gives black, red, green, yellow, blue and magenta.
            // Patterns are Ansi31 at 0, 45 and 90 degrees plus Ansi37 at 0, so at most 6 × 10 × 4
            // = 240 styles come from this part.
            var scales = Enumerable.Range( 1, 10 ).Select( x => System.Convert.ToDouble( x * 5 ) ).ToArray();
            var colors = Enumerable.Range( 0, 6 ).Select( x => Color.FromRgb( System.Convert.ToByte( ( x & 1 ) > 0 ? 0xFF : 0 ), System.Convert.ToByte( ( x & 2 ) > 0 ? 0xFF : 0 ), System.Convert.ToByte( ( x & 4 ) > 0 ? 0xFF : 0 ) ) );
            var patterns = Enumerable.Range(0, 3).Select(x => new FillStyle { Pattern = FillPattern.Ansi31, Rotation = System.Convert.ToDouble(x * 45) }).ToList();
            patterns.AddRange(Enumerable.Range(0, 1).Select(x => new FillStyle { Pattern = FillPattern.Ansi37, Rotation = System.Convert.ToDouble(x * 45) }));

            // Color is the outermost loop and pattern the innermost, so every scale and pattern in
            // black comes before any red style.
            foreach (var color in colors)
            foreach (var scale in scales)
            foreach (var pattern in patterns)
            {
                var style = pattern.Clone();
                style.Color = color;
                style.HatchBackColor = DefBackColor;
                style.HatchSpacingScale = scale;
                style.HatchLineThickness = defThickness;

                if (!used.Any( r => r.Equals( style ) ) )
                {
                    used.Add( style );
                    yield return style;
                }
            }
        }

        #endregion
    }
}
