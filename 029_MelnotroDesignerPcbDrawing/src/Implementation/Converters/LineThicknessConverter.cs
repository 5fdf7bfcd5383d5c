/*
 * Turns the thickness presets of a LineStyleSettings into LineThickness items for a WPF list,
 * converting each thickness from millimetres to pixels; conversion is one-way.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows.Data;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class LineThicknessConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var lineStyleSettings = (LineStyleSettings) value;
            if (lineStyleSettings == null)
            {
                return null;
            }

            // Each preset thickness is multiplied by about 3.78, so a 0.25 mm preset shows as
            // about 0.94 px. The sequence is lazy and is rebuilt on each enumeration.
            return lineStyleSettings.ThicknessPresets.Select(tp => new LineThickness {Name = tp.Name, Thickness = PixelUnitFactors.MmToPx(tp.Thickness) , Id = tp.Id});
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
