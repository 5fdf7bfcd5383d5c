/*
 * Reports whether a bound enum value equals any of several enum values supplied as a collection
 * parameter. Converting back sets nothing on the source.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    public class EnumAlternativeMatchToBooleanConverter : IValueConverter
    {
        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            var actualValue = value as Enum;

            // Values are compared by name, ignoring case, so members of different enum types with
            // the same name also match. A parameter that is not a collection, or that holds no
            // enums, gives false.
            return (parameter as IEnumerable)?.OfType<Enum>()
                .Any(expectedValue => string.Equals(expectedValue.ToString(), actualValue?.ToString(), StringComparison.InvariantCultureIgnoreCase)) ?? false;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
