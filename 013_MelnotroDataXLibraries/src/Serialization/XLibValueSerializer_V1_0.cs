/*
 * Reads property values stored in the 1.0 format, while Serialize and TypeToString throw
 * NotSupportedException, so this class only reads. Deserialize resolves the stored type name with
 * TypeFromString, then hands the text, type, optional serialization method and optional dimension
 * to PropertyValueFromString. With no method, the text goes through a chain of plain-text
 * conversions; with a method, it is Base64-decoded and read by the matching .NET serializer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.Serialization
{
    internal class XLibValueSerializer_V1_0 : IXLibValueSerializer
    {
        public Version Version { get; } = new Version("1.0.0.0");

        public ValueDto Serialize(object value)
        {
            throw new NotSupportedException();
        }

        public object Deserialize(ValueDto valueDto)
        {
            // A null DTO or a null StrVal returns null before the type name is resolved, so an
            // unresolvable type never fails an empty value.
            if (valueDto?.StrVal == null)
            {
                return null;
            }

            var propType = TypeFromString(valueDto.Type);

            return PropertyValueFromString(valueDto.StrVal, propType, valueDto.SerMethod, valueDto.Dimension);
        }

        public string TypeToString(Type type)
        {
            throw new NotSupportedException();
        }

        public Type TypeFromString(string typeName)
        {
            // Only the two legacy names are mapped by hand, "UnitValue" to DimValue and
            // "EntityReference". Every other name goes to Type.GetType, which resolves a name
            // without an assembly part only from the calling assembly or the core library.
            if (typeName == "UnitValue")
            {
                return typeof(DimValue);
            }
            else if (typeName == "EntityReference")
            {
                return typeof(EntityReference);
            }

            var type = Type.GetType(typeName);

            if (type == null)
            {
                // An unresolvable name throws instead of returning null, so the whole Deserialize
                // call fails.
                throw new Exception("Can't resolve property type (" + typeName + ")");
            }

            return type;
        }

        private object PropertyValueFromString(string s, Type propertyType, XLibSerializationMethod? method,
            Dimension? dimension = null)
        {
            // skip method for simple types
            if (!method.HasValue)
            {
                // Any exception in this block is caught and the raw string is returned, so the
                // caller may get a string instead of propertyType. For example, propertyType int
                // and s "abc" make ChangeType throw, and "abc" comes back.
                try
                {
                    if (propertyType.IsEnum)
                    {
                        return Enum.Parse(propertyType, s);
                    }

                    if (propertyType.IsPrimitive)
                    {
                        // The invariant culture makes "1.5" parse the same whatever the current
                        // culture is.
                        return Convert.ChangeType(s, propertyType, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // specialized type that can be converted from DimUnitValue
                    if (typeof(IDimValue).IsAssignableFrom(propertyType))
                    {
                        IDimUnit unit;
                        DimValue dimValue;
                        // The unit is chosen in this order: first the unit registered for
                        // propertyType, then the DTO's Dimension, and last a parse with no unit
                        // hint.
                        if (DimUnitRepository.UnitsByType.TryGetValue(propertyType, out unit))
                        {
                            dimValue = DimValue.Parse(s, unit.Id);
                        }
                        else if (dimension.HasValue)
                        {
                            dimValue = DimValue.Parse(s, dimension.Value);
                        }
                        else
                        {
                            dimValue = DimValue.Parse(s);
                        }

                        if (propertyType == typeof(DimValue))
                        {
                            return dimValue;
                        }

                        // A DimValue is turned into propertyType only when a TypeConverter accepts
                        // DimValue; otherwise the DimValue itself is returned.
                        var converter = TypeDescriptor.GetConverter(propertyType);
                        if (converter != null && converter.CanConvertFrom(typeof(DimValue)))
                        {
                            return converter.ConvertFrom(dimValue);
                        }

                        return dimValue;
                    }

                    if (propertyType == typeof(EntityReference))
                    {
                        return EntityReference.ParseFromSerializationString(s);
                    }

                    // Last resort: a string TypeConverter using the invariant culture, then a
                    // public static Parse(string). If no Parse exists, GetMethod returns null and
                    // Invoke throws, so the catch returns s.
                    var conv = TypeDescriptor.GetConverter(propertyType);
                    if (conv != null && conv.CanConvertFrom(typeof(string)))
                    {
                        return conv.ConvertFromInvariantString(s);
                    }

                    return propertyType.GetMethod("Parse", new[] { typeof(string) }).Invoke(null, new object[] { s });
                }
                catch
                {
                    // simple behavior
                    return s;
                }
            }

            // Here s must be Base64 text. There is no catch on this path, so decoding or format
            // errors reach the caller.
            switch (method.Value)
            {
                case XLibSerializationMethod.DataContract:
                {
                    var formatter = new DataContractSerializer(propertyType);
                    using (var ms = new MemoryStream(Convert.FromBase64String(s)))
                    {
                        return formatter.ReadObject(ms);
                    }
                }
                case XLibSerializationMethod.Xml:
                    {
                        var formatter = new System.Xml.Serialization.XmlSerializer(propertyType);
                        using (var ms = new MemoryStream(Convert.FromBase64String(s)))
                        {
                            return formatter.Deserialize(ms);
                        }
                    }
                case XLibSerializationMethod.Binary:
                {
                    using (var ms = new MemoryStream(Convert.FromBase64String(s)))
                    {
                        var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        return formatter.Deserialize(ms);
                    }
                }
                default:
                    // Any method value without a case above throws.
                    throw new Exception(string.Format("Unknown serialization method: {0}", method));
            }
        }
    }
}
