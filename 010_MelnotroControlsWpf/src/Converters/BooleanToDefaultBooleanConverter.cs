/*
 * A one-way converter that turns a bool into DevExpress's DefaultBoolean.True or
 * DefaultBoolean.False; ConvertBack returns null.
 */
namespace Melnotro.Controls.Wpf.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using DevExpress.Utils;

    [ValueConversion(typeof(bool), typeof(DefaultBoolean))]
    public class BooleanToDefaultBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast needs a boxed bool, so a null or non-bool value throws, and
            // DefaultBoolean.Default is never returned.
            return (bool)value ? DefaultBoolean.True : DefaultBoolean.False;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
