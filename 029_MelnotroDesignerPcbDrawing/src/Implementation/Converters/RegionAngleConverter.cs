/*
 * Binding converter that shows an angle as text through the measurement units service, and parses
 * edited text back into an angle. Convert takes the service container from the second bound value
 * and stores it in a field, and ConvertBack depends on that field. ConvertBack therefore returns 0
 * until a Convert call with a matching provider has run.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class RegionAngleConverter : IMultiValueConverter
    {
        private IComponentCompositionService componentCompositionService;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Any input other than exactly a double followed by a conversions provider gives null.
            if (values.Length == 2
                && values[1] is IMeasurementUnitConversionsProvider provider
                && values[0] is double)
            {
                this.componentCompositionService = provider.ComponentCompositionService;

                IMeasurementUnitsService measurementUnitsService = this.componentCompositionService.Resolve<IMeasurementUnitsService>();

                return measurementUnitsService.ToArcAngleString((double)values[0], showZeroValue: true);
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            string stringValue = value as string;
            double result = 0.0d;
            // Empty text, no stored container, or no document being edited each yield a single 0.
            if (!string.IsNullOrEmpty(stringValue) && this.componentCompositionService != null)
            {
                IPropertiesEditingService propertiesEditingService = this.componentCompositionService.Resolve<IPropertiesEditingService>();
                if (propertiesEditingService.GetCurrentEditingDocument() != null)
                {
                    IMeasurementUnitsService measurementUnitsService = this.componentCompositionService.Resolve<IMeasurementUnitsService>();

                    // Text that does not parse leaves the source unchanged.
                    if (!measurementUnitsService.TryParseArcAngle(stringValue, out result))
                    {
                        return new object[] { Binding.DoNothing };
                    }

                    // The parsed angle is returned as the only element, matching the one bound
                    // source.
                    return new object[] { result };
                }

                return new object[] { result };
            }

            return new object[] { result };
        }
    }
}
