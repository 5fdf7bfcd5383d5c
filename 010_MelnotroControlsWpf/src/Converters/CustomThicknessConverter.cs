/*
 * Keeps only the sides of a Thickness that the SideThickness flags parameter selects, and leaves
 * the other sides at zero. Converting back is not supported and throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    public class CustomThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            const string errorMessage = "Invalid type of the value";
            if (!(value is Thickness))
                return new InvalidCastException(errorMessage);
            // The parameter has to be a SideThickness value itself; a string naming sides fails
            // this check.
            if (!(parameter is SideThickness))
                return new InvalidCastException(errorMessage);

            // Starting from zero on every side means unselected sides contribute nothing. Top |
            // Bottom on Thickness(2,4,6,8), given as left, top, right, bottom, gives 0,4,0,8.
            var resultThickness = new Thickness(0);

            var thicknessValue = (Thickness)value;
            var sidesValue = (SideThickness)parameter;

            if (sidesValue.HasFlag(SideThickness.Top))
                resultThickness.Top = thicknessValue.Top;
           
            if (sidesValue.HasFlag(SideThickness.Left))
                resultThickness.Left = thicknessValue.Left;
          
            if (sidesValue.HasFlag(SideThickness.Right))
                resultThickness.Right = thicknessValue.Right;
        
            if (sidesValue.HasFlag(SideThickness.Bottom))
                resultThickness.Bottom = thicknessValue.Bottom;

            return resultThickness;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
