/*
 * Serves as a TypeConverter that wraps any IDimValue implementation in a new DimValue when
 * converting from it. It delegates conversion to IDimValue-compatible target types to
 * Convert.ChangeType.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Melnotro.Data.Dimensional.TypeConverters;

/// <summary>
/// TypeConverter that converts <see cref="IDimValue"/> instances to <see cref="DimValue"/>.
/// </summary>
public class DimValueTypeConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
        return typeof(IDimValue).IsAssignableFrom(sourceType);
    }

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        // The cast expects value to implement IDimValue, which is the only source type
        // CanConvertFrom accepts.
        return new DimValue((IDimValue)value);
    }

    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        return typeof(IDimValue).IsAssignableFrom(destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        // Convert.ChangeType needs value to support conversion to destinationType, or it throws.
        return Convert.ChangeType(value, destinationType);
    }
}
