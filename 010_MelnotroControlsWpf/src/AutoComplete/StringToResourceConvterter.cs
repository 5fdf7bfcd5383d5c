/*
 * Converts a string resource key into the resource found through the current application's
 * FindResource, which throws when the key is absent. A value that is not a string fails the cast.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.AutoComplete
{
    public class StringToResourceConvterter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
           return System.Windows.Application.Current.FindResource((string)value);

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
