/*
 * Binds a measurement system to one flag per option, where the converter parameter names one
 * system. Convert tells whether the bound value is that system. ConvertBack writes the system back
 * only when the flag becomes true.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class UnitSystemToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            MeasurementSystem unitSystem = (MeasurementSystem)value;

            // Parsing ignores case. Text that names no member leaves the enum's default value in
            // parameterSystem.
            MeasurementSystem.TryParse((string)parameter, true, out MeasurementSystem parameterSystem);

            return unitSystem == parameterSystem;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(bool)value)
            {
                return Binding.DoNothing;
            }

            MeasurementSystem.TryParse((string)parameter, true, out MeasurementSystem parameterSystem);

            return parameterSystem;
        }
    }
}
