using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    /// <summary>
    /// True when the bound TextDecorationCollection holds the decoration a subclass names; back, true
    /// gives that decoration and false none.
    /// </summary>
    public abstract class TextDecorationToBooleanConverter : IValueConverter
    {
        protected abstract TextDecorationCollection Decorations { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not TextDecorationCollection decorations)
                return false;
            return Decorations.All(d => decorations.Any(v => v.Location == d.Location));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? Decorations : null;
        }
    }
}
