/*
 * Turns a bool into a Visibility. An optional string parameter can invert the flag and choose
 * Hidden rather than Collapsed for the not-visible case. Converting back gives true only for
 * Visible, so Hidden and Collapsed both become false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BooleanToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isVisible = (bool)value;
            var notVisible = Visibility.Collapsed;
            // A non-string parameter makes this cast throw.
            var param = (string)parameter;
            // Parsing ignores case, and text that names no Parameter member keeps the default
            // behavior. For example, false with "InvertedHidden" becomes Visible, while true with
            // it becomes Hidden.
            if (!string.IsNullOrEmpty(param) && Enum.TryParse(param, true, out Parameter paramValue))
            {
                if (paramValue == Parameter.Inverted || paramValue == Parameter.InvertedHidden)
                {
                    isVisible = !isVisible;
                }
                if (paramValue == Parameter.NormalHidden || paramValue == Parameter.InvertedHidden)
                {
                    notVisible = Visibility.Hidden;
                }
            }
            return isVisible 
                ? Visibility.Visible 
                : notVisible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Visibility.Visible.Equals(value);
        }

        private enum Parameter
        {
            Normal, Inverted,
            NormalHidden, InvertedHidden
        }

        #endregion
    }
}
