/*
 * Serves as a TypeConverter for dimensionless values. It accepts IDimValue instances, which are
 * wrapped in DimValue and explicitly converted to DimensionlessValue, and strings, which go
 * through DimensionlessValue.Parse. Converting to string uses the invariant culture, and
 * converting to other IDimValue-compatible types uses Convert.ChangeType.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Melnotro.Data.Dimensional.TypeConverters;

/// <summary>
/// TypeConverter that creates dimensionless values from strings and <see cref="IDimValue"/> instances.
/// </summary>
public class DimensionlessValueTypeConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
        return typeof(IDimValue).IsAssignableFrom(sourceType) || sourceType == typeof(string);
    }

    public override object? ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        // A null input yields null rather than an exception.
        if (value == null)
        {
            return null;
        }
        if (value is IDimValue)
        {
            // The value is first wrapped in a DimValue, then converted to DimensionlessValue by
            // explicit cast.
            return (DimensionlessValue)new DimValue(value as IDimValue);
        }
        // Any other value is turned into text with ToString() and handed to
        // DimensionlessValue.Parse; the culture argument is not passed on.
        return DimensionlessValue.Parse(value.ToString());
    }

    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        return typeof(IDimValue).IsAssignableFrom(destinationType) || destinationType == typeof(string);
    }

    public override object? ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        if (value == null)
        {
            return null;
        }
        if (destinationType == typeof(string))
        {
            // Formatting with InvariantCulture keeps the produced text independent of the culture
            // argument.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        // Targets other than string rely on Convert.ChangeType, which throws if the value cannot
        // convert to destinationType.
        return Convert.ChangeType(value, destinationType);
    }
}
