/*
 * Combines several bound values into one Visibility by AND or OR over those that are bools, as
 * chosen by the Operator property. An optional string parameter can then invert the result and
 * pick Hidden over Collapsed. Converting back throws.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    public class MultiBooleanToVisibilityConverter : IMultiValueConverter
    {
        /// <summary>
        /// Defaults to And, the first member of OperatorType.
        /// </summary>
        public OperatorType Operator { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool isVisible;

            // When no binding has produced a value yet, and also for an empty array, the result
            // starts as not visible before any inversion.
            if (values.All(value => value == DependencyProperty.UnsetValue))
            {
                isVisible = false;
            }
            else
            {
                // And starts from true and Or starts from false, and non-bool entries are skipped.
                // So And over true, UnsetValue, true is visible, while Or over false, UnsetValue
                // is not.
                isVisible = Operator == OperatorType.And;

                foreach (object val in values)
                {
                    if (val is bool)
                    {
                        if (Operator == OperatorType.And)
                        {
                            isVisible = isVisible && (bool)val;
                        }

                        if (Operator == OperatorType.Or)
                        {
                            isVisible = isVisible || (bool)val;
                        }
                    }
                }
            }

            var notVisible = Visibility.Collapsed;
            // A non-string parameter makes this cast throw; unparsable text is treated as Normal.
            var param = (string)parameter;
            if (!string.IsNullOrEmpty(param) && Enum.TryParse(param, true, out Parameter paramValue))
            {
                if (paramValue == Parameter.Inverted || paramValue == Parameter.InvertedHidden)
                {
                    isVisible = !isVisible;
                }
                    if (paramValue == Parameter.Hidden || paramValue == Parameter.InvertedHidden)
                {
                    notVisible = Visibility.Hidden;
                }
            }

            return (isVisible) ? Visibility.Visible : notVisible;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public enum OperatorType { And, Or }

        private enum Parameter
        {
            Normal, Inverted,
            Hidden, InvertedHidden
        }
    }
}
