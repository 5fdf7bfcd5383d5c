/*
 * Shows an element when the bound value is not null. The optional parameter Inverted shows it only
 * for null, and the Hidden variants use Hidden instead of Collapsed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    [ValueConversion(typeof(object), typeof(Visibility))]
    public class NullVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isVisible = value != null;
            var notVisible = Visibility.Collapsed;
            // A non-string parameter makes this cast throw, while text that names no Parameter
            // member, compared ignoring case, is treated as Normal.
            var param = (string)parameter;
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
            // Converting back always gives null, so a two-way binding writes null into its source.
            return null;
        }

        private enum Parameter
        {
            Normal, Inverted,
            NormalHidden, InvertedHidden
        }

        #endregion
    }
}
