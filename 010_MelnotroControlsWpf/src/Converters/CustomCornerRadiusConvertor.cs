/*
 * Keeps only the corners of a CornerRadius that the SideCornerRadius flags parameter selects, and
 * sets the rest to zero. It is one-way: converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    public class CustomCornerRadiusConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var resultCornerRadius = new CornerRadius();
            // A value that is not a CornerRadius, or a parameter that is not a SideCornerRadius
            // value (including a string naming the flags), yields an all-zero radius.
            if (value is CornerRadius && parameter != null && parameter is SideCornerRadius)
            {
                var cornerRadiusValue = (CornerRadius)value;
                var sidesValue = (SideCornerRadius)parameter;

                // Each flag is tested on its own, so combined flags copy several corners. A
                // uniform radius of 4 with TopLeft | TopRight gives 4 on both top corners and 0 on
                // both bottom corners.
                if (sidesValue.HasFlag(SideCornerRadius.TopLeft))
                {
                    resultCornerRadius.TopLeft = cornerRadiusValue.TopLeft;
                }

                if (sidesValue.HasFlag(SideCornerRadius.TopRight))
                {
                    resultCornerRadius.TopRight = cornerRadiusValue.TopRight;
                }

                if (sidesValue.HasFlag(SideCornerRadius.BottomLeft))
                {
                    resultCornerRadius.BottomLeft = cornerRadiusValue.BottomLeft;
                }

                if (sidesValue.HasFlag(SideCornerRadius.BottomRight))
                {
                    resultCornerRadius.BottomRight = cornerRadiusValue.BottomRight;
                }
            }
            return resultCornerRadius;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
