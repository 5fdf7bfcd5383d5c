/*
 * Converts a raw property value to a target property type, trying special cases first and generic
 * .NET conversions after them. Targets of string, enum, Guid, EntityReference and DimValue are
 * handled in their own branches, which return at once. Color targets return only on success and
 * otherwise fall through. After that it tries the value's own TypeConverter, then the target
 * type's TypeConverter (from the value, then from its string form), and last Convert.ChangeType.
 * It returns false with a null result only after all of these fail.
 */
#region Usings

using System;
using System.ComponentModel;
using System.Globalization;

using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Extensions;

using Color = System.Numerics.Color;
using Color8 = System.Numerics.Color8;

#endregion

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// XLibrary property type converter
    /// </summary>
    public class XLibValueTypeConverter
    {
        /// <summary>
        /// The dimension matters only when the target is DimValue, where it picks the
        /// dimension-aware parse.
        /// </summary>
        public static bool TryChangeType(object value, Type propertyType, Dimension? dimension, out object convertedValue)
        {
            var type = propertyType;

            if (type == typeof(string))
            {
                // Any value becomes text under the invariant culture, so this branch always
                // succeeds; e.g. 1.5 gives "1.5" whatever the current culture is.
                convertedValue = Convert.ToString(value, CultureInfo.InvariantCulture);
                return true;
            }
            if (type.IsEnum)
            {
                try
                {
                    // Enum.Parse reads a member name or a number from the text, e.g. int 3 gives
                    // the member with value 3. It is case-sensitive, and a failure returns false
                    // without trying anything else.
                    convertedValue = Enum.Parse(type, value.ToString());
                    return true;
                }
                catch
                {
                    convertedValue = null;
                    return false;
                }
            }

            // special cases for complex value property types
            if (type == typeof(Guid))
            {
                Guid id;
                // A failed Guid parse returns false at once, without trying the generic
                // converters.
                var parsed = Guid.TryParse(value.ToString(), out id);

                if (parsed)
                {
                    convertedValue = id;
                    return parsed;
                }
                convertedValue = null;
                return parsed;
            }

            if (type == typeof(EntityReference))
            {
                EntityReference reference;

                var parsed = EntityReference.TryParseFromSerializationString(value.ToString(), out reference);

                if (parsed)
                {
                    convertedValue = reference;
                    return parsed;
                }
                convertedValue = null;
                return parsed;
            }

            if (type == typeof(DimValue))
            {
                DimValue reference;

                bool parsed;
                // With a known dimension the text is parsed against it; otherwise the
                // dimensionless TryParse overload is used.
                if (dimension.HasValue)
                {
                    parsed = DimValue.TryParse(value.ToString(), dimension.Value, out reference);
                }
                else
                {
                    parsed = DimValue.TryParse(value.ToString(), out reference);
                }

                if (parsed)
                {
                    convertedValue = reference;
                }
                else
                {
                    convertedValue = null;
                }
                return parsed;
            }

            // A Color target gets full alpha 1.0, whether it comes from a Color8 value or from
            // parsed color text. If neither works, control falls through to the generic converters
            // instead of returning.
            if (type == typeof(Color))
            {
                // Converting to color
                System.Numerics.Color8 color8;
                if (value is System.Numerics.Color8)
                {
                    color8 = (Color8)value;
                    convertedValue = new System.Numerics.Color(color8, 1.0f);
                    return true;
                }
                else if (Infrastructure.ColorConverter.TryConvertFromString(value.ToString(), out color8))
                {
                    convertedValue = new System.Numerics.Color(color8, 1.0f);
                    return true;
                }
            }
            else if (type == typeof(Color8))
            {
                // Converting to Color8
                System.Numerics.Color color;
                // A Color value is turned into Color8 with alpha 255, and text goes through the
                // same color parser as above.
                if (value is System.Numerics.Color)
                {
                    color = (System.Numerics.Color)value;
                    convertedValue = new System.Numerics.Color8(color, (byte)255);
                    return true;
                }
                else
                {
                    System.Numerics.Color8 color8;
                    if (Infrastructure.ColorConverter.TryConvertFromString(value.ToString(), out color8))
                    {
                        convertedValue = color8;
                        return true;
                    }
                }
            }

            // An enum value is converted to an integer type through its underlying number, e.g. a
            // member with value 2 becomes 2L for an Int64 target.
            if (value.GetType().IsEnum && IsIntegerType(type))
            {
                try
                {
                    convertedValue = Convert.ChangeType(value, type);
                    return true;
                }
                catch
                {
                    // Ignore
                }
            }

            if (IsIntegerType(value.GetType()) && type.IsEnum)
            {
                try
                {
                    convertedValue = Enum.ToObject(type, value);
                    return true;
                }
                catch
                {
                    // Ignore
                }
            }

            TypeConverter converter;

            //
            // Trying to convert from the value type
            //
            converter = TypeDescriptor.GetConverter(value);
            // The value's own converter is asked first whether it can produce the target type; any
            // exception moves on to the next attempt.
            if (converter != null && converter.CanConvertTo(type))
            {
                try
                {
                    convertedValue = converter.ConvertTo(value, type);
                    return true;
                }
                catch
                {
                    // Ignore
                }
            }

            //
            // Trying to convert to the destination type
            //
            converter = TypeDescriptor.GetConverter(type);
            if (converter != null)
            {
                // The target's converter is tried from the value's own type first and then from
                // its string form, e.g. text "10" for a type whose converter reads strings.
                if (converter.CanConvertFrom(value.GetType()))
                {
                    try
                    {
                        convertedValue = converter.ConvertFrom(value);
                        return true;
                    }
                    catch
                    {
                        // Ignore
                    }
                }

                if (converter.CanConvertFrom(typeof(string)))
                {
                    try
                    {
                        convertedValue = converter.ConvertFrom(value.ToString());
                        return true;
                    }
                    catch
                    {
                        // Ignore
                    }
                }
            }

            try
            {
                // This last resort covers IConvertible values such as numbers, e.g. int 5 to
                // double 5.0; if it throws, the method returns false.
                convertedValue = Convert.ChangeType(value, type);
                return true;
            }
            catch
            { }

            convertedValue = null;
            return false;
        }

        /// <summary>
        /// Only the eight built-in integer type codes count, so char, bool, decimal and floating
        /// types do not. Type.GetTypeCode of an enum type gives the code of its underlying integer
        /// type.
        /// </summary>
        private static bool IsIntegerType(Type type)
        {
            TypeCode typeCode = Type.GetTypeCode(type);
            return typeCode == TypeCode.SByte ||
                   typeCode == TypeCode.Byte ||
                   typeCode == TypeCode.Int16 ||
                   typeCode == TypeCode.UInt16 ||
                   typeCode == TypeCode.Int32 ||
                   typeCode == TypeCode.UInt32 ||
                   typeCode == TypeCode.Int64 ||
                   typeCode == TypeCode.UInt64;
        }
    }
}
