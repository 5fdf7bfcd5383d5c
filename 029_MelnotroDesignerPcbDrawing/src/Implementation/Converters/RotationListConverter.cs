/*
 * One-way converter that maps a list of orthogonal rotations to their display values.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class RotationListConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Select is deferred, so each element is unboxed to OrthogonalRotation only when the
            // target enumerates the result.
            return ((IEnumerable<object>)value).Select(r => RotationHelper.GetViewRotationValue((OrthogonalRotation)r));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
