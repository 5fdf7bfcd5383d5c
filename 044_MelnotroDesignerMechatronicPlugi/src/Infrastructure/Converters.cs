/*
 * Value converters for WPF bindings that turn a bool, an item count or three measured sizes into a
 * Visibility. Neither converter supports writing back to the source.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Designer.Mechatronic.Plugin.Infrastructure
{
    /// <summary>
    /// Maps a bool, an int count or any other value to a Visibility. The converter parameter is
    /// read as text and searched for keywords.
    /// </summary>
    public class BooleanVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                bool result = (bool)value;
                bool isCollapsed = true;
                string parameterText = parameter as string;
                if (parameterText != null)
                {
                    // The parameter is matched with Contains, so one parameter such as "Inverted
                    // Hidden" can both flip the value and choose Hidden.
                    if (parameterText.Contains("Inverted"))
                    {
                        result = !result;
                    }
                    if (parameterText.Contains("Hidden"))
                    {
                        isCollapsed = false;
                    }
                }
                // With no parameter, true gives Visible and false gives Collapsed. With "Hidden"
                // in the parameter, false gives Hidden instead, so the element keeps its layout
                // space.
                return result ? Visibility.Visible : ( isCollapsed ? Visibility.Collapsed : Visibility.Hidden );
            }

            if(value is int)
            {
                int count = (int)value;
                // For counts the rule is different and the parameter is ignored: 0 or a negative
                // count gives Visible, and 1 or more gives Hidden.
                return count < 1 ? Visibility.Visible : Visibility.Hidden;
            }

            // Null and values of any other type fall through to Visible.
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>
    /// Hides the header user details when the main area is too narrow to hold both the unexpanded
    /// part and the user area.
    /// </summary>
    public class HeaderUserDetailsToVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // If the binding does not supply exactly three values, the details stay visible.
            if(values == null || values.Length != 3)
            {
                return Visibility.Visible;
            }

            var doubleValues = new List<double>();

            for(int i = 0; i < 3; i++)
            {
                // A value that is still unset, such as one whose binding has not resolved yet,
                // leaves the details visible rather than collapsing them on partial data.
                if(values[i] != null && values[i] != DependencyProperty.UnsetValue)
                {
                    doubleValues.Add(System.Convert.ToDouble(values[i]));
                }
                else
                {
                    return Visibility.Visible;
                }
            }

            var mainSize = doubleValues[0];
            var unexpandedSize = doubleValues[1];
            var userAreaWidth = doubleValues[2];

            // Example: mainSize 300, unexpandedSize 200 and userAreaWidth 150 give 300 < 350, so
            // the details collapse. A mainSize of 350 or more keeps them visible.
            if(mainSize < unexpandedSize + userAreaWidth)
            {
                return Visibility.Collapsed;
            }
            else
            {
                return Visibility.Visible;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

}
