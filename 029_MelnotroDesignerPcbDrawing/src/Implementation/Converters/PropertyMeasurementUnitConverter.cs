/*
 * Formats and parses lengths for a two-value binding through an IPropertyConversationProvider
 * taken from the second value, which Convert stores for ConvertBack.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Dimensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class PropertyMeasurementUnitConverter : IMultiValueConverter
    {
        private IPropertyConversationProvider propertyConversationProvider = null;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length == 2)
            {
                // Reassigned on every Convert, including to null when the second value is not a
                // provider; a null provider stops ConvertBack from parsing.
                propertyConversationProvider = values[1] as IPropertyConversationProvider;
                if (propertyConversationProvider != null && values[0] is double)
                {
                    return propertyConversationProvider.ToLengthString((double)values[0]);
                }
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            string stringValue = value as string;
            if (!string.IsNullOrEmpty(stringValue) && propertyConversationProvider != null)
            {
                if (propertyConversationProvider.TryParseLength(stringValue, out double result))
                {
                    return new object[] { result };
                }
            }

            // Empty or unparsable text, or a missing stored provider, sends the original value
            // back unchanged.
            return new object[] { value };
        }
    }
}
