/*
 * Turns a double into a pixel GridLength, using Auto for NaN, and returns the numeric Value of a
 * GridLength when converting back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    public class DoubleToGridLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws for null or a non-double source.
            var val = (double)value;
            return double.IsNaN(val) ?
                new GridLength(0, GridUnitType.Auto) :
                new GridLength(val);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((GridLength) value).Value;
        }
    }
}
