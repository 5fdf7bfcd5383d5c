using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    /// <summary>
    /// Table column widths as one text (each width as WPF writes a grid length, invariant culture,
    /// comma separated), so a column change can be stored and undone as a string.
    /// </summary>
    public static class GridLengthHelper
    {
        private const char Separator = ',';
        private static readonly GridLengthConverter Converter = new GridLengthConverter();

        public static IEnumerable<GridLength> GetEmptySet()
        {
            return Enumerable.Empty<GridLength>();
        }

        public static string ConvertToString(IEnumerable<GridLength> widths)
        {
            return string.Join(Separator.ToString(), widths.Select(width => Converter.ConvertToString(null, CultureInfo.InvariantCulture, width)));
        }

        public static string ConvertToString(GridLength width, int count)
        {
            return ConvertToString(Enumerable.Repeat(width, count));
        }

        /// <summary>
        /// The widths of a text made by ConvertToString; none for an empty text.
        /// </summary>
        public static IEnumerable<GridLength> ConvertFromString(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return GetEmptySet();
            }

            return text.Split(Separator)
                .Select(part => (GridLength)Converter.ConvertFromString(null, CultureInfo.InvariantCulture, part.Trim()))
                .ToList();
        }
    }
}
