/*
 * Formats a double as text for binding and parses text back, accepting a comma as the decimal
 * separator.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    public class DoubleConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is double)) 
                return null;

            var dValue = (double)value;
            // Zero is handled specially only when the parameter is a DoubleStyles value:
            // ZeroAsEmpty shows an empty string, and any other style shows 0.000.
            if (dValue == 0 && parameter is DoubleStyles)
                return (DoubleStyles)parameter == DoubleStyles.ZeroAsEmpty ? string.Empty : "0.000";

            return dValue.ToString(FormatProvider);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double result;
            // Commas become dots before an invariant parse, so "3,5" reads as 3.5. Text that still
            // fails to parse, or a non-string value, leaves the result at 0.
            double.TryParse((value as string)?.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out result);

            return result;
        }
        static readonly CultureInfo FormatProvider = new CultureInfo(CultureInfo.InvariantCulture.LCID) { NumberFormat = new NumberFormatInfo() { CurrencyDecimalSeparator = ".", NumberDecimalDigits = 3 } };

    }
}
