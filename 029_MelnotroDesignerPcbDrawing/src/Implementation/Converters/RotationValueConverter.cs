/*
 * Two-way converter between an orthogonal rotation and its display value.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class RotationValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return RotationHelper.GetViewRotationValue((OrthogonalRotation)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null target value passes through as null. Any other value must be a boxed double,
            // or the cast throws.
            if (value == null)
                return null;
            return RotationHelper.GetOrthogonalRotation((double)value);
        }
    }
}
