/*
 * Shows an element when a bound number is nonzero and collapses it at zero, with an optional
 * Inverted parameter. Converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    public class IntToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int val;
            // Any value Convert.ToInt32 rejects, such as "abc" or an out-of-range number, makes
            // the element Visible. Null converts to 0 and collapses it.
            try
            {
                val = System.Convert.ToInt32(value);
            }
            catch 
            {
                return Visibility.Visible;
            }

            bool isVisible = val != 0;
            var param = (string)parameter;
            if (!string.IsNullOrEmpty(param) &&
                Enum.TryParse(param, true, out Parameter paramValue) &&
                paramValue == Parameter.Inverted)
            {
                isVisible = !isVisible;
            }
            return (isVisible) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private enum Parameter { Normal, Inverted }
    }
}
