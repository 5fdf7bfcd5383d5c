/*
 * Turns the dash pattern presets of a LineStyleSettings into LineDashPattern items for a WPF list;
 * conversion is one-way.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows.Data;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class DashPatternConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value of another type throws InvalidCastException; null yields null.
            var lineStyleSettings = (LineStyleSettings) value;
            if (lineStyleSettings == null)
            {
                return null;
            }

            // Select is lazy, so each enumeration of the result builds fresh LineDashPattern
            // objects.
            return lineStyleSettings.DashPatternPresets.Select(dp => new LineDashPattern {Name = dp.Name, DashPattern = dp.DashPattern, Id = dp.Id});
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
