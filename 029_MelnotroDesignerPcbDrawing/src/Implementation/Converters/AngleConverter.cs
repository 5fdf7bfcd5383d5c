/*
 * Formats a double angle as text for a two-value WPF binding and parses edited text back. Convert
 * expects the angle at index 0 and an IMeasurementUnitConversionsProvider at index 1, and stores
 * that provider's composition service in a field. ConvertBack reads the field, so it only parses
 * after Convert has run at least once.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class AngleConverter :  IMultiValueConverter
    {
        /// <summary>
        /// Set by Convert and read by ConvertBack; null until the first successful Convert.
        /// </summary>
        private IComponentCompositionService componentCompositionService = null;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length == 2)
            {
                if (values[1] is IMeasurementUnitConversionsProvider typesProvider && values[0] is double)
                {
                    componentCompositionService = typesProvider.ComponentCompositionService;
                    var service = componentCompositionService.Resolve<IMeasurementUnitsService>();
                    return service.ToAngleString((double)values[0], 4, true);
                }
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            string stringValue = value as string;

            double result = 0;
            if (!string.IsNullOrEmpty(stringValue))
            {
                // Parsing happens only while a document is being edited; otherwise, as with empty
                // text, the source receives 0.
                if (componentCompositionService != null && componentCompositionService.Resolve<IPropertiesEditingService>().GetCurrentEditingDocument() != null)
                {
                    // Text that does not parse leaves the source unchanged.
                    if (!componentCompositionService.Resolve<IMeasurementUnitsService>().TryParseAngle(stringValue, out result))
                    {
                        return new object[] { Binding.DoNothing };
                    }
                    return new object[] { result };
                }
            }

            return new object[] { result };
        }
    }
}
