/*
 * A one-way WPF converter that maps a bool binding value to one of two values of type T, set
 * through the True and False properties.
 */
namespace Melnotro.Controls.Wpf.Converters
{
    using System;
    using System.Windows.Data;

    public class AbstractBoolConverter<T> : IValueConverter
    {
        public T True { get; set; }

        public T False { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                // A null source, such as an unset binding, gives the False value.
                return False;
            }

            // The unboxing cast accepts only a boxed bool; any other value type throws
            // InvalidCastException.
            return (bool)value ? True : False;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Binding.DoNothing tells WPF to leave the source property unchanged.
            return Binding.DoNothing;
        }
    }
}
