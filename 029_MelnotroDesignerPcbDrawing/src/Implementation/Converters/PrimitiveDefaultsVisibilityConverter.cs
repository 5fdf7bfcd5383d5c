/*
 * Can hide a property editor element only while the properties view is in primitive-defaults mode;
 * in any other mode, or when the value is not a view model, the element is Visible.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class PrimitiveDefaultsVisibilityConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var viewModel = value as IPropertiesViewModel;
            if (viewModel?.UiMode != PropertiesEditingUiMode.PrimitiveDefaults)
            {
                return Visibility.Visible;
            }

            if (parameter != null && parameter.ToString() != null)
            {
                // The parameter names the Visibility to use, case-insensitively (for example,
                // Collapsed). An unparsable name leaves the default value, Visible.
                Enum.TryParse(parameter?.ToString(), true, out Visibility visibility);
                return visibility;
            }

            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
