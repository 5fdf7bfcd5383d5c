/*
 * Yields true only when every bound value is a bool set to true. Any non-bool value makes it
 * false, and an empty array yields true.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;


namespace Melnotro.Controls.Wpf.Converters
{
    public class MultiBooleanToAllBooleanConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values.All(v => v is bool b && b);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
