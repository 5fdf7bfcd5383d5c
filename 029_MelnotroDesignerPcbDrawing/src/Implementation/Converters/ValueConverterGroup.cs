/*
 * Chains converters: Convert runs them in list order and ConvertBack runs them in reverse. For A
 * then B, Convert gives B(A(v)), and ConvertBack runs B's ConvertBack and then A's. An empty group
 * returns the value unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class ValueConverterGroup : List<IValueConverter>, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this.Aggregate(value, (current, converter) => converter.Convert(current, targetType, parameter, culture));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ToList makes a copy, so reversing it leaves the group's own order intact.
            List<IValueConverter> list = this.ToList();
            list.Reverse();
            return list.Aggregate(value, (current, converter) => converter.ConvertBack(current, targetType, parameter, culture));
        }
    }
}
