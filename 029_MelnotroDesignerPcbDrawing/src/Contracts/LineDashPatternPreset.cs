using System;
using System.Globalization;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A named dash pattern of the document's line style settings (null pattern = solid);
    /// IsSystem marks built-in presets.
    /// </summary>
    public class LineDashPatternPreset
    {
        private static readonly char[] Separators = { ' ', ';', '\t' };

        public int Id { get; set; }
        public string Name { get; set; }
        public double[] DashPattern { get; set; }
        public bool IsSystem { get; set; }

        public LineDashPatternPreset Clone()
        {
            var clone = (LineDashPatternPreset)MemberwiseClone();
            clone.DashPattern = DashPattern?.ToArray();
            return clone;
        }

        /// <summary>
        /// Dash lengths separated by spaces ("2.5 1.25"); a solid pattern is an empty string.
        /// </summary>
        public static string DashPatternToString(double[] dashPattern)
        {
            if (dashPattern == null)
            {
                return string.Empty;
            }

            return string.Join(" ", dashPattern.Select(d => d.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Throws FormatException for text that is not a list of positive numbers; an empty text is solid (null).
        /// </summary>
        public static double[] DashPatternFromString(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            var result = text.Split(Separators, StringSplitOptions.RemoveEmptyEntries)
                             .Select(s => double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture))
                             .ToArray();

            if (result.Any(d => d <= 0 || double.IsNaN(d) || double.IsInfinity(d)))
            {
                throw new FormatException("Dash lengths must be positive numbers.");
            }

            return result;
        }
    }
}
