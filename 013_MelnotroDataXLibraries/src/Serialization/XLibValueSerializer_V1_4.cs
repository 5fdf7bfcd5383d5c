/*
 * Converts arbitrary property values to and from ValueDto records, and CLR types to and from
 * compact type-name strings. Serialize turns a non-primitive enumerable into a DTO holding its
 * element type name and a list of recursively serialized items. Any other value becomes a type
 * name plus a string form from PropertyValueToString, which also records the serializer it used.
 * Deserialize reverses this by resolving the name with TypeFromString and passing the string and
 * recorded method to PropertyValueFromString. TypeToString and TypeFromString must stay paired,
 * since every short name one writes the other has to recognize.
 */
namespace Melnotro.Data.XLibraries.Serialization
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;
    using Melnotro.Data.Dimensional;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Infrastructure;
    using Melnotro.Infrastructure.Extensions;
    using Melnotro.Infrastructure.Globalization;

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    internal class XLibValueSerializer_V1_4: IXLibValueSerializer
    {
        /// <summary>
        /// Shared by every DimValue.Parse call below, so dimensional strings are read with the same
        /// as-is preferences that ToInvariantAsIsString writes with.
        /// </summary>
        private static readonly DimPreferences dimPreferences = DimPreferences.CreateAsIsUnitPreferences(null);
        /// <summary>
        /// Uses .NET balancing groups to match one bracket group whose nested brackets are
        /// balanced. Each inner "[" pushes c and each "]" pops it, and (?(c)(?!)) rejects the match
        /// if any push is left open. The first match is therefore the first complete outermost
        /// [...] group in a type name.
        /// </summary>
        private readonly Regex pairedBracketRegex = new Regex(@"\[(?>\[(?<c>)|[^\[\]]+|\](?<-c>))*(?(c)(?!))\]", RegexOptions.Compiled);
        /// <summary>
        /// Types from these assemblies are written without assembly qualification and have it
        /// stripped again on read. Lookup is an exact, case-sensitive name match.
        /// </summary>
        private static readonly IEnumerable<string> wellKnownAssemblies = new HashSet<string> { "mscorlib", "System.Private.CoreLib", "Melnotro.Infrastructure" };

        public Version Version { get; } = new Version("1.4.0.0");

        #region Serialize

        /// <summary>
        /// Returns null for null input, so callers must treat a null DTO as a null value.
        /// </summary>
        public ValueDto Serialize(object value)
        {
            if (value == null)
            {
                return null;
            }

            Type valueType = value.GetType();
            // Strings have TypeCode.String rather than Object, so they are never split into
            // characters here even though they are enumerable.
            if (Type.GetTypeCode(valueType) == TypeCode.Object)
            {
                Type elementType = valueType.FindEnumerableElementType(false);
                if (elementType != null)
                {
                    // The DTO stores only the element type, not the concrete collection type, so
                    // an array and a List both round-trip as a List of that element type.
                    var valueDto = new ValueDto
                    {
                        Type = TypeToString(elementType),
                        Collection = new List<ValueDto>()
                    };

                    foreach (var item in (IEnumerable)value)
                    {
                        // A null item yields a null entry, and Deserialize turns a null entry back
                        // into a null element.
                        ValueDto itemDto = Serialize(item);
                        ((List<ValueDto>)valueDto.Collection).Add(itemDto);
                    }

                    return valueDto;
                }
            }

            var result = new ValueDto
            {
                Type = TypeToString(value.GetType()),
            };
            
            // Leaves method null for plain text forms, and a null method is what tells
            // PropertyValueFromString to parse text rather than decode Base64.
            result.StrVal = PropertyValueToString(value, out XLibSerializationMethod? method);
            result.SerMethod = method;

            // Dimensional values also carry their dimension and standard-unit value, and the
            // dimension is used on read when the type alone does not fix a unit.
            if (value is IDimValue dimValue)
            {
                var dimValue2 = new DimValue(dimValue);
                result.Dimension = dimValue2.DimUnit.Dimension;
                result.DimStdValue = dimValue2.ToStandardUnit().Value;
            }

            return result;
        }

        #endregion // Serialize

        #region Deserialize

        public object Deserialize(ValueDto valueDto)
        {
            if (valueDto == null)
            {
                return null;
            }

            Type propertyType;

            // StrVal is checked first because the collection branch in Serialize never sets
            // StrVal, while scalar DTOs always set it.
            if (valueDto.StrVal == null && valueDto.Collection != null)
            {
                propertyType = TypeFromString(valueDto.Type);
                // Builds List<T> of the resolved element type through reflection, because T is
                // only known at run time.
                IList result = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(new []{propertyType}));
                foreach (ValueDto item in valueDto.Collection)
                {
                    object itemValue = Deserialize(item);
                    result.Add(itemValue);
                }
                return result;
            }

            // A DTO with neither a string nor a collection is read as null.
            if (valueDto.StrVal == null)
            {
                return null;
            }

            propertyType = TypeFromString(valueDto.Type);
            return PropertyValueFromString(valueDto.StrVal, propertyType, valueDto.SerMethod, valueDto.Dimension);
        }

        #endregion // Deserialize

        #region Type Serialization

        public string TypeToString(Type type)
        {
            TypeCode typeCode = Type.GetTypeCode(type);
            // Enums are excluded because their TypeCode is that of the underlying integer, so an
            // enum would otherwise be written as "Int32" and lose its type. For example,
            // typeof(double) gives TypeCode.Double and is written as "Double".
            if (!type.IsEnum && typeCode != TypeCode.Object && typeCode != TypeCode.Empty)
            {
                return Enum.GetName(typeof(TypeCode), typeCode);
            }
            
            // Dimensional types are written by simple Name only, and TypeFromString finds them
            // again by searching the repository keys for that name.
            if (type == typeof(DimValue) ||
                DimUnitRepository.DescriptorsByType.ContainsKey(type) ||
                DimUnitRepository.UnitsByType.ContainsKey(type))
            {
                return type.Name;
            }
            
            // Any type derived from EntityReference is written under one name, so it is read back
            // as the base EntityReference.
            if (typeof(EntityReference).IsAssignableFrom(type))
            {
                return "EntityReference";
            }
            
            if (type == typeof(LString))
            {
                return "LString";
            }

            if (type == typeof(System.Numerics.Color))
            {
                return "Color";
            }
            
            if (type == typeof(System.Numerics.Color8))
            {
                return "Color8";
            }
            
            // Types from the well-known assemblies need no assembly part, because Type.GetType can
            // find them from the full name after stripping.
            if (wellKnownAssemblies.Contains(type.Assembly.GetName().Name))
            {
                return type.FullName;
            }

            // Keeps the full assembly-qualified name so that types from other assemblies can still
            // be located.
            return type.AssemblyQualifiedName;
        }

        public Type TypeFromString(string typeName)
        {
            // Replace "System.Windows.Media.Color, PresentationCore" with internal Color8 type to prevent assembly load
            if (Enum.TryParse(typeName, out TypeCode tc) && tc != TypeCode.Object && tc != TypeCode.Empty)
            {
                // Reverses the TypeCode shortcut in TypeToString, for example "Double" becomes
                // Type.GetType("System.Double").
                return Type.GetType("System." + Enum.GetName(typeof(TypeCode), tc));
            }
            
            if (typeName == "DimValue")
            {
                return typeof(DimValue);
            }

            if (typeName == "EntityReference")
            {
                return typeof(EntityReference);
            }

            if (typeName == "LString")
            {
                return typeof(LString);
            }

            if (typeName == "Color")
            {
                return typeof(System.Numerics.Color);
            }

            if (typeName == "Color8")
            {
                return typeof(System.Numerics.Color8);
            }

            // Matched by prefix so that any version or culture suffix after the assembly name is
            // accepted.
            if (typeName.StartsWith("System.Windows.Media.Color, PresentationCore"))
            {
                return typeof(MediaColorSubstitution); // Internal Color8 type
            }
            
            // Only the short Name is compared. If two repository types share a name, the first key
            // found wins.
            Type dimValueType = DimUnitRepository.DescriptorsByType.Keys.Where(x => x.Name == typeName).FirstOrDefault();
            if (dimValueType != null)
            {
                return dimValueType;
            }

            dimValueType = DimUnitRepository.UnitsByType.Keys.Where(x => x.Name == typeName).FirstOrDefault();
            if (dimValueType != null)
            {
                return dimValueType;
            }

            // Stripping assembly info keeps Type.GetType from trying to load assemblies named in
            // the string.
            Type result = Type.GetType(RemoveAssemblyInfoFromTypeName(typeName, wellKnownAssemblies));

            // not a Dimensional type
            return result != null ? result : typeof(string);
        }

        /// <summary>
        /// Removes assembly specification information from type name.
        /// It is required to prevent <see cref="FileNotFoundException"/>, which can be thrown when deserialization system tries to
        /// load assembly from plugin referenced in type name that is not currently installed.
        /// It can leave type arguments if they are specified in type name.
        /// </summary>
        private string RemoveAssemblyInfoFromTypeName(string typeName, IEnumerable<string> assemblyNames)
        {
            // Check if there is any brackets
            Match m = pairedBracketRegex.Match(typeName);
            // If not, typeName is already simple or the type does not have defined type arguments
            if (m.Success)
            {
                // Keeps everything before the first bracket group, for example "List`1" from
                // "List`1[[System.Int32, mscorlib]], mscorlib".
                string typeNameWithoutTypeArguments = typeName.Remove(m.Index);

                // Strips the outer brackets, matches each inner [..] argument, and recurses on its
                // contents. In the example, "System.Int32, mscorlib" becomes "System.Int32".
                IEnumerable<string> genericTypesArguments =
                    pairedBracketRegex.Matches(m.Value.Substring(1, m.Length - 2))
                                      .Cast<Match>()
                                      .Select(x => RemoveAssemblyInfoFromTypeName(x.Value.Substring(1, x.Length - 2), assemblyNames));
                // Text after the bracket group, here ", mscorlib" trimmed to "mscorlib", is the
                // assembly part of the generic type itself.
                string updatedTypeName = typeName.Substring(m.Index + m.Length).TrimStart(' ', ',');

                string typeNameAssemblyName = updatedTypeName.Split(',')[0].Trim();
                if (updatedTypeName.Length == 0 || assemblyNames.Contains(typeNameAssemblyName))
                {
                    // If that assembly is well known or absent, the result drops it, giving
                    // "List`1[System.Int32]" in the example.
                    return $"{typeNameWithoutTypeArguments}[{string.Join(",", genericTypesArguments)}]";
                }
                else
                {
                    return $"{typeNameWithoutTypeArguments}[{string.Join(",", genericTypesArguments)}], {updatedTypeName}";
                }
            }

            // Check if assembly is a well known assembly in order to drop it from the type name [since we can decode it later]
            string[] parts = typeName.Split(',');
            // Only the first comma-separated part after the name is compared. In "X,
            // Melnotro.Infrastructure, Version=..." it is "Melnotro.Infrastructure", so "X" is
            // returned.
            if (parts.Length >= 2 && assemblyNames.Contains(parts[1].Trim()))
            {
                return parts[0];
            }

            // Not able to verify assembly since it is not a well known assembly, return type as is
            return typeName;
        }

        /// <summary>
        /// Tries text forms first and falls back to Base64 serializers in a fixed order:
        /// DataContract, then Xml, then Binary. The method out-value names whichever serializer
        /// succeeded, and that method must be used to read the value back.
        /// </summary>
        private string PropertyValueToString(object propertyValue, out XLibSerializationMethod? method)
        {
            method = null;
            
            if (propertyValue == null)
            {
                return string.Empty;
            }

            // A string is stored as is with no method, and PropertyValueFromString reads it back
            // through the string TypeConverter.
            if (propertyValue is string)
            {
                return (string)propertyValue;
            }

            #region Types
            
            var valueType = propertyValue.GetType();
            if (valueType.IsGenericType && valueType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                valueType = Nullable.GetUnderlyingType(valueType);
                propertyValue = Convert.ChangeType(propertyValue, valueType);
            }
            if (valueType.IsPrimitive || valueType.IsEnum)
            {
                // Invariant culture keeps numbers culture-neutral, for example 1.5 is written as
                // "1.5" and never "1,5". Enums are written by name, which Enum.Parse accepts on
                // read.
                return Convert.ToString(propertyValue, CultureInfo.InvariantCulture);
            }

            if (propertyValue is IDimValue dimValue)
            {
                // The as-is invariant form is read back by DimValue.Parse with the same
                // dimPreferences.
                return dimValue.ToInvariantAsIsString();
            }

            if (propertyValue is EntityReference entityReference)
            {
                return entityReference.ToSerializationString();
            }
            
            if (propertyValue is System.Numerics.Color color)
            {
                return ColorConverter.ConvertToString(color);
            }
            
            if (propertyValue is System.Numerics.Color8 color8)
            {
                return ColorConverter.ConvertToString(color8);
            }
            #endregion

            var typeConverter = TypeDescriptor.GetConverter(propertyValue);
            
            // A converter is used only if it works in both directions, so the text it writes can
            // be parsed back by the matching converter branch on read.
            if (typeConverter != null && typeConverter.CanConvertTo(typeof(string)) && typeConverter.CanConvertFrom(typeof(string)))
            {
                return typeConverter.ConvertToInvariantString(propertyValue);
            }
            
            // A public static-style Parse(string) lets the plain ToString form be read back by
            // reflection in PropertyValueFromString.
            MethodInfo parameterizedParserMethod = valueType.GetMethod("Parse", new[] { typeof(string) });
            if (parameterizedParserMethod != null)
            {
                return Convert.ToString(propertyValue, CultureInfo.InvariantCulture);
            }

            // Each failed serializer adds its exception here, so a final failure reports why every
            // attempt failed.
            var exceptions = new List<Exception>();

            // note: all data fields should be marked with [DataMember()] attributes if implements custom serialization.
            // In F# this is achieved by attributing: [<CLIMutable;DataContract>] = read-write record instance.
            try
            {
                var dataContractSerializer = new DataContractSerializer(valueType);

                using (var memoryStream = new MemoryStream())
                {
                    dataContractSerializer.WriteObject(memoryStream, propertyValue);
                    // The method is set only after WriteObject succeeds, so a failed attempt
                    // leaves it null for the next try.
                    method = XLibSerializationMethod.DataContract;
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            catch(Exception e)
            {
                exceptions.Add(e);
                // continue
            }

            try
            {
                var xmlSerializer = new XmlSerializer(valueType);
            
                using (var memoryStream = new MemoryStream())
                {
                    xmlSerializer.Serialize(memoryStream, propertyValue);
                    method = XLibSerializationMethod.Xml;
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            catch(Exception e)
            {
                exceptions.Add(e);
                // continue
            }

            try
            {
                var formatter = new BinaryFormatter();
            
                using (var memoryStream = new MemoryStream())
                {
                    formatter.Serialize(memoryStream, propertyValue);
                    method = XLibSerializationMethod.Binary;
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            catch(Exception e)
            {
                exceptions.Add(e);
                // continue
            }

            // This is reached only when all three serializers have thrown, and the inner
            // AggregateException holds the three errors in order.
            throw new SerializationException(
                $"Can not serialize property value of type {valueType}",
                new AggregateException(exceptions));
        }

        /// <summary>
        /// With no method, tries type-specific text parsing and returns the raw string s if
        /// anything throws. With a method, decodes Base64 and deserializes, and errors propagate to
        /// the caller.
        /// </summary>
        private object PropertyValueFromString(
            string s,
            Type propertyType,
            XLibSerializationMethod? method,
            Dimension? dimension = null)
        {
            object result;

            if (method == null)
            {
                try
                {
                    if (propertyType.IsEnum)
                    {
                        result = Enum.Parse(propertyType, s);
                    }
                    else if (propertyType.IsPrimitive)
                    {
                        // This reverses the invariant-culture write in PropertyValueToString, so
                        // "1.5" becomes 1.5 for a double.
                        result = Convert.ChangeType(s, propertyType, CultureInfo.InvariantCulture);
                    }
                    else if (typeof(IDimValue).IsAssignableFrom(propertyType))
                    {
                        DimValue parsedDimValue;
                        // A type registered as a unit type fixes the unit. Otherwise the dimension
                        // stored in the DTO is used, and only then does the string alone decide.
                        if (DimUnitRepository.UnitsByType.TryGetValue(propertyType, out IDimUnit imperialUnit))
                        {
                            parsedDimValue = DimValue.Parse(s, imperialUnit.Id, CultureInfo.InvariantCulture, dimPreferences);
                        }
                        else if (dimension.HasValue)
                        {
                            parsedDimValue = DimValue.Parse(s, dimension.Value, CultureInfo.InvariantCulture, dimPreferences);
                        }
                        else
                        {
                            parsedDimValue = DimValue.Parse(s, CultureInfo.InvariantCulture, dimPreferences);
                        }

                        if (propertyType == typeof(DimValue))
                        {
                            return parsedDimValue;
                        }
                        
                        // If the specific dimensional type has no converter from DimValue, a plain
                        // DimValue is returned rather than the requested type.
                        var vct = TypeDescriptor.GetConverter(propertyType);
                        if (vct != null && vct.CanConvertFrom(typeof(DimValue)))
                        {
                            return vct.ConvertFrom(parsedDimValue);
                        }

                        return parsedDimValue;
                    }
                    else if (propertyType == typeof(EntityReference))
                    {
                        // Reads the library id that ToSerializationString writes.
                        EntityReference entityReference;
                        // A string that does not parse throws FormatException, which the catch
                        // below turns into the raw string.
                        if (!EntityReference.TryParseFromSerializationString(s, out entityReference))
                            throw new FormatException();
                        return entityReference;
                    }
                    else if (propertyType == typeof(System.Numerics.Color) && ColorConverter.TryConvertFromString(s, out System.Numerics.Color8 color8))
                    {
                        return new System.Numerics.Color(color8, 1f);
                    }

                    else if (propertyType == typeof(System.Numerics.Color8) && ColorConverter.TryConvertFromString(s, out System.Numerics.Color8 color8V2))
                    {
                        return color8V2;
                    }
                    
                    else if (propertyType == typeof(MediaColorSubstitution) && ColorConverter.TryConvertFromARGBString(s, out System.Numerics.Color8 color8V3))
                    {
                        return color8V3; // Internal Color8 type
                    }
                    else
                    {
                        TypeConverter typeConverter = TypeDescriptor.GetConverter(propertyType);
                        if (typeConverter != null && typeConverter.CanConvertFrom(typeof(string)))
                        {
                            result = typeConverter.ConvertFromInvariantString(s);
                        }
                        else
                        {
                            // If no Parse(string) exists, Invoke on a null MethodInfo throws, and
                            // the catch returns the raw string.
                            Debug.Assert(propertyType.GetMethod("Parse", new[] { typeof(string) }) != null);
                            result = propertyType.GetMethod("Parse", new[] { typeof(string) }).Invoke(null, new object[] { s });
                        }
                    }
                }
                catch
                {
                    // Every parse failure in the text path, including those in the early returns
                    // above, ends with the original string being returned.
                    result = s;
                }
            }
            else
            {
                switch (method.Value)
                {
                    case XLibSerializationMethod.DataContract:
                        {
                            var dataContractSerializer = new DataContractSerializer(propertyType);
                            // Invalid Base64 throws FormatException here, because this path has no
                            // catch.
                            using (var memoryStream = new MemoryStream(Convert.FromBase64String(s)))
                            {
                                result = dataContractSerializer.ReadObject(memoryStream);
                            }
                            break;
                        }
                    case XLibSerializationMethod.Xml:
                        {
                            var xmlSerializer = new XmlSerializer(propertyType);
                            using (var memoryStream = new MemoryStream(Convert.FromBase64String(s)))
                            {
                                result = xmlSerializer.Deserialize(memoryStream);
                            }
                            break;
                        }
                    case XLibSerializationMethod.Binary:
                        {
                            using (var memoryStream = new MemoryStream(Convert.FromBase64String(s)))
                            {
                                var formatter = new BinaryFormatter();
                                result = formatter.Deserialize(memoryStream);
                            }
                            break;
                        }
                    default:
                        // Reached only for a method value outside the three known serializers.
                        throw new Exception($"Unknown serialization method: {method}");
                }
            }

            return result;
        }
        #endregion
    }
}
