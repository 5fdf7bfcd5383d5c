/*
 * Convert first returns the input untouched when the value, the property or its PropertyType is
 * missing. Collection properties take the collection path, and everything else takes the scalar
 * path. In the collection path the elements are read into a list once. If every element already
 * fits the type and the value itself is an IEnumerable of that type, the original object is
 * returned. Otherwise each element is converted into a new List of the property type.
 * TryConvertScalar tries these routes in order: a direct type match, the Nullable underlying type,
 * enum parsing, a TypeDescriptor converter, and Convert.ChangeType. Any exception counts as a
 * failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Converts a raw property value to the type the property metadata declares (for enums, the
    /// value type of the enum). Collection properties are converted element by element. A value that
    /// can not be converted gives null, or comes back unchanged when skipUnknownValues is set.
    /// </summary>
    public static class PropertyValueConverter
    {
        public static object Convert(object value, IPropertyDefinition property, bool skipUnknownValues = false)
        {
            // No conversion is attempted without a target type, so the caller gets back exactly
            // what it passed.
            if (value == null || property == null || property.PropertyType == null)
                return value;

            var propertyType = property.PropertyType;

            // A string is IEnumerable of char, so it is excluded here and goes to the scalar path
            // even on a collection property. A non-enumerable value on a collection property is
            // also converted as a single scalar.
            if (property.IsCollection && value is IEnumerable enumerable && !(value is string))
            {
                var items = enumerable.Cast<object>().ToList();
                // Both checks are needed. An object[] holding only ints matches every element but
                // is not an IEnumerable of int, so it is still rebuilt as a List of int.
                if (items.All(x => x == null || propertyType.IsInstanceOfType(x)) && IsCollectionOf(value, propertyType))
                    return value;

                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(propertyType));
                foreach (var item in items)
                {
                    // The first element that fails ends the whole conversion and any partly built
                    // list is discarded. With skipUnknownValues the caller gets the original
                    // collection, otherwise null.
                    if (!TryConvertScalar(item, propertyType, out var converted))
                    {
                        if (skipUnknownValues)
                            return value;
                        return null;
                    }
                    list.Add(converted);
                }
                return list;
            }

            if (TryConvertScalar(value, propertyType, out var result))
                return result;

            return skipUnknownValues ? value : null;
        }

        private static bool IsCollectionOf(object value, Type elementType)
        {
            return typeof(IEnumerable<>).MakeGenericType(elementType).IsInstanceOfType(value);
        }

        private static bool TryConvertScalar(object value, Type propertyType, out object result)
        {
            result = value;
            // A null value counts as converted, with null as the result.
            if (value == null || propertyType.IsInstanceOfType(value))
                return true;

            // For int? the target becomes int, so "5" is converted as an int.
            var targetType = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            if (targetType.IsInstanceOfType(value))
                return true;

            try
            {
                if (targetType.IsEnum)
                {
                    // Strings are parsed case-insensitively, so "red" matches a member named Red.
                    // Other values go through Enum.ToObject, which throws for non-integral input
                    // and so ends in failure.
                    result = value is string s
                        ? Enum.Parse(targetType, s, true)
                        : Enum.ToObject(targetType, value);
                    return true;
                }

                var converter = TypeDescriptor.GetConverter(targetType);
                if (converter != null && converter.CanConvertFrom(value.GetType()))
                {
                    // The invariant culture makes "1.5" parse as one and a half whatever the
                    // thread culture is. A converter that returns null is treated as a failure.
                    result = converter.ConvertFrom(null, CultureInfo.InvariantCulture, value);
                    return result != null;
                }

                // This is the fallback for pairs the TypeDescriptor converter cannot handle, e.g.
                // a double to int. ChangeType rounds 3.7 to 4.
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(targetType))
                {
                    result = System.Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception)
            {
                // Not convertible; the caller decides whether the raw value is kept.
            }

            // This is reached when no route applies or a route threw, and it leaves the caller to
            // choose between null and the raw value.
            result = null;
            return false;
        }
    }
}
