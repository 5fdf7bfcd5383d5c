/*
 * Reads property values in the 1.1 format with the same conversion chain as 1.0, and adds
 * TypeToString, which produces the type names this format stores. TypeFromString reverses those
 * names in a fixed order: TypeCode names, then DimValue and EntityReference, then short names of
 * dimensional types, then Type.GetType. Serialize still throws, so writing values goes through
 * another serializer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.Serialization
{
    internal class XLibValueSerializer_V1_1 : IXLibValueSerializer
    {
        public Version Version { get; } = new Version("1.1.0.0");

        public ValueDto Serialize(object value)
        {
            throw new NotSupportedException();
        }

        public object Deserialize(ValueDto valueDto)
        {
            if (valueDto?.StrVal == null)
            {
                return null;
            }

            var propType = TypeFromString(valueDto.Type);

            return PropertyValueFromString(valueDto.StrVal, propType, valueDto.SerMethod, valueDto.Dimension);
        }

        public string TypeToString(Type type)
        {
            var typeCode = Type.GetTypeCode(type);
            // Simple types are written as their TypeCode name, e.g. int becomes "Int32" and
            // DateTime becomes "DateTime". Enums are excluded because GetTypeCode reports an
            // enum's underlying type, so an enum would otherwise be stored as "Int32".
            if (!type.IsEnum && typeCode != TypeCode.Object && typeCode != TypeCode.Empty) // primitive types, incl. string, DateTime, Decimal
            {
                return Enum.GetName(typeof(TypeCode), typeCode);
            }
            // Dimensional types are stored by Name alone. TypeFromString finds them by matching
            // Name against repository keys, so the first key with that name wins.
            if (type == typeof(DimValue) || DimUnitRepository.DescriptorsByType.ContainsKey(type) || DimUnitRepository.UnitsByType.ContainsKey(type))
            {
                return type.Name;
            }
            if (type == typeof(EntityReference))
            {
                return type.Name;
            }
            // TypeFromString has no Color8 case, so this stored name is resolved later by
            // Type.GetType.
            if (type == typeof(Color8))
            {
                // it doesn't work in reverse order because DataContract cannot load required assembly
                return "System.Windows.Media.Color, PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";
            }

            // mscorlib types are stored as FullName, e.g. Guid becomes "System.Guid", which
            // Type.GetType resolves without an assembly part.
            if (type.Assembly.FullName.StartsWith("mscorlib")) // to core without Assembly part
            {
                return type.FullName;
            }

            // All other types keep their assembly part, so Type.GetType can load them from their
            // own assembly.
            return type.AssemblyQualifiedName; // for all custom types with Assembly part
        }

        public Type TypeFromString(string typeName)
        {
            // simple values
            TypeCode typeCode;
            // Example: "Int32" parses to TypeCode.Int32, and "System.Int32" then resolves to int.
            // Object and Empty are left to the later branches.
            if (Enum.TryParse(typeName, out typeCode) && typeCode != TypeCode.Object && typeCode != TypeCode.Empty)
            {
                return Type.GetType("System." + Enum.GetName(typeof(TypeCode), typeCode));
            }

            if (typeName == "DimValue")
            {
                return typeof(DimValue);
            }
            else if (typeName == "EntityReference")
            {
                return typeof(EntityReference);
            }

            // Descriptor types are searched before unit types, and the first type whose Name
            // matches is returned.
            var type = DimUnitRepository.DescriptorsByType.Keys.Where(x => x.Name == typeName).FirstOrDefault();
            if (type != null)
            {
                return type;
            }
            type = DimUnitRepository.UnitsByType.Keys.Where(x => x.Name == typeName).FirstOrDefault();
            if (type != null)
            {
                return type;
            }

            // FullName and assembly-qualified names written by TypeToString end up here.
            type = Type.GetType(typeName);

            if (type == null)
            {
                throw new Exception("Can not resolve property type (" + typeName + ")");
            }

            return type;
        }

        /// <summary>
        /// This is the same conversion chain as the 1.0 reader. With no method, every failure falls
        /// back to returning s unchanged.
        /// </summary>
        private static object PropertyValueFromString(string s, Type propertyType, XLibSerializationMethod? method,
            Dimension? dimension = null)
        {
            // skip method for simple types
            if (!method.HasValue)
            {
                try
                {
                    if (propertyType.IsEnum)
                    {
                        return Enum.Parse(propertyType, s);
                    }

                    if (propertyType.IsPrimitive)
                    {
                        return Convert.ChangeType(s, propertyType, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // specialized type that can be converted from DimUnitValue
                    if (typeof(IDimValue).IsAssignableFrom(propertyType))
                    {
                        IDimUnit unit;
                        DimValue dimValue;
                        // A unit registered for propertyType takes priority over the DTO's
                        // Dimension, which takes priority over a parse with no hint.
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

                    // If no string converter exists and no Parse(string) is found, Invoke on null
                    // throws, and the catch returns s.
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

            // The serialized forms are Base64 text, and errors here are not caught.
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
