/*
 * Converts a DevExpress DefaultBoolean to Visible or Collapsed, resolving its Default state
 * through DefaultBoolValue. Converting back gives True for Visible and False otherwise, so it
 * never yields Default.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DevExpress.Utils;

namespace Melnotro.Controls.Wpf.Converters
{
    [ValueConversion(typeof(DefaultBoolean), typeof(Visibility))]
    public class DefaultBooleanToVisibilityConverter : IValueConverter
    {
        public bool DefaultBoolValue { get; set; } = true;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) 
            => ((DefaultBoolean)value).ToBoolean(DefaultBoolValue) ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => (Visibility)value == Visibility.Visible ? DefaultBoolean.True : DefaultBoolean.False;
    }
}
