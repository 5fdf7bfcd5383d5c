/*
 * Formats a Creo parameter value as text according to its value type.
 */
using System;
using System.Globalization;

using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Utils
{
    public static class ProParameterValueUtils
    {
        public static string ParameterValueToString(this ProParameterValue value)
        {
            switch (value.ParameterValueType)
            {
                case ProParameterValue.ValueType.DOUBLE:
                    // The invariant culture keeps a dot as the decimal separator on every locale,
                    // so 2.5 gives "2.5", not "2,5".
                    return value.DoubleValue.ToString(CultureInfo.InvariantCulture);
                case ProParameterValue.ValueType.STRING:
                case ProParameterValue.ValueType.NOT_SET:
                    // An unset value shares the string case and yields an empty string when
                    // StringValue is null.
                    return value.StringValue ?? string.Empty;
                case ProParameterValue.ValueType.INTEGER:
                    return value.IntegerValue.ToString(CultureInfo.InvariantCulture);                
                default:
                    throw new NotSupportedException(
                        $"Unsupported parameter value type: {value.ParameterValueType}");
            }
        }
    }
}
