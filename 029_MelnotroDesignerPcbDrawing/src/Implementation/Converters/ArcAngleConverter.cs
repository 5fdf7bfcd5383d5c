/*
 * Converts arc angles between double and text for a multi-binding, using the arc-angle methods of
 * the measurement units service. Convert captures the provider's composition service, which
 * ConvertBack needs. The units service itself is resolved once and then reused.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class ArcAngleConverter : IMultiValueConverter
    {
        private IComponentCompositionService componentCompositionService;
        /// <summary>
        /// Resolved on first use and kept, so a later Convert with another provider still uses the
        /// first service.
        /// </summary>
        private IMeasurementUnitsService measurementUnitsService;
        
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Values past index 1 are ignored; fewer than two give null.
            if (values.Length < 2)
            {
                return null;
            }

            if (!(values[1] is IMeasurementUnitConversionsProvider typesProvider && values[0] is double))
            {
                return null;
            }

            componentCompositionService = typesProvider.ComponentCompositionService;
            if (measurementUnitsService == null)
            {
                measurementUnitsService = componentCompositionService.Resolve<IMeasurementUnitsService>();
            }

            return measurementUnitsService.ToArcAngleString((double)values[0], showZeroValue: true, showUnits: true);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            string stringValue = value as string;

            double result = 0;
            // Empty or whitespace text, or a ConvertBack before any Convert, writes 0 to the
            // source.
            if (string.IsNullOrWhiteSpace(stringValue) || componentCompositionService == null)
            {
                return new object[] { result };
            }
            
            if (measurementUnitsService == null)
            {
                measurementUnitsService = componentCompositionService.Resolve<IMeasurementUnitsService>();
            }

            if (!measurementUnitsService.TryParseArcAngle(stringValue, out result))
            {
                return new object[] { Binding.DoNothing };
            }
            return new object[] { result };
        }
    }
}
