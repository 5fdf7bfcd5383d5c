/*
 * Converts any object to an SObjectDto holding type name, format kind and text, and converts it
 * back. Serialize records the type through TypeToString and passes the value to ObjToString, which
 * writes the format it actually used into the ref kind. Deserialize reverses this with
 * TypeFromString and ObjFromString, so a null SKind means the value was written as plain text and
 * must be parsed that way. Plain text covers strings, primitives, enums, types with a
 * PlainTextSerializerAttribute and types whose TypeConverter converts both to and from string;
 * other types go through DataContract, JSON, XML or binary serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml.Serialization;

namespace Melnotro.Infrastructure.Serialization
{
    public class UniversalSerializer
    {
        /// <summary>
        /// Types from these assemblies are written by FullName only, and TypeFromString can still
        /// resolve them without an assembly name.
        /// </summary>
        private static IEnumerable<string> wellKnownAssemblies = new HashSet<string>
            {
                "mscorlib", "System.Private.CoreLib", "Melnotro.Infrastructure"
            };

        public static string TypeToString(Type type)
        {
            if (wellKnownAssemblies.Contains(type.Assembly.GetName().Name))
            {
                return type.FullName;
            }
            return type.AssemblyQualifiedName;
        }

        public static Type TypeFromString(string typeName)
        {
            Type type = Type.GetType(typeName);

            // A name without a comma carries no assembly, so it is retried against
            // Melnotro.Infrastructure; assembly-qualified names are not retried.
            if (type is null && !typeName.Contains(","))
            {
                type = Type.GetType(typeName + ", Melnotro.Infrastructure");
            }

            if (type is null)
            {
                throw new Exception("Can not resolve property type (" + typeName + ")");
            }

            return type;
        }

        /// <summary>
        /// preferedSerializationKind is passed by ref and comes back as the format actually used,
        /// or null for plain text; a null obj yields a dto with all three fields null.
        /// </summary>
        public static SObjectDto Serialize(object obj, SerializationKind? preferedSerializationKind = SerializationKind.JsonDataContract)
        {
            SObjectDto dto = new SObjectDto();
            if (obj != null)
            {
                dto.SType = TypeToString(obj.GetType());
                dto.SValue = ObjToString(obj, ref preferedSerializationKind);
                dto.SKind = preferedSerializationKind;
            }

            return dto;
        }

        public static object Deserialize(SObjectDto sobj)
        {
            // A null dto or a null SValue means Serialize saw a null object, so null is returned
            // without resolving the type.
            if (sobj?.SValue is null)
            {
                return null;
            }

            Type objType = TypeFromString(sobj.SType);
            return ObjFromString(sobj.SValue, objType, sobj.SKind);
        }

        private static string ObjToString(object obj, ref SerializationKind? serKind)
        {
            // The requested kind is saved and serKind cleared, so every plain-text return below
            // reports null to the caller.
            SerializationKind? requestedKind = serKind;
            serKind = null;

            if (obj == null)
            {
                return string.Empty;
            }

            if (obj is string)
            {
                return (string)obj;
            }

            Type objType = obj.GetType();
            if (objType.IsGenericType && objType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                objType = Nullable.GetUnderlyingType(objType);
                obj = Convert.ChangeType(obj, objType);
            }

            if (objType.IsPrimitive || objType.IsEnum)
            {
                // Invariant culture keeps a number such as 1.5 independent of the current locale;
                // enums are written as their ToString text.
                return Convert.ToString(obj, CultureInfo.InvariantCulture);
            }

            PlainTextSerializerAttribute pts = objType.GetCustomAttribute<PlainTextSerializerAttribute>();
            if (pts != null)
            {
                IPlainTextSerializer ptsInst = (IPlainTextSerializer)Activator.CreateInstance(pts.PlainTextSerializerType);
                return ptsInst.Serialize(obj);
            }

            TypeConverter typeConverter = TypeDescriptor.GetConverter(obj);
            // Both directions are required so that ObjFromString can read the text back through
            // the same converter.
            if (typeConverter != null && typeConverter.CanConvertTo(typeof(string)) && typeConverter.CanConvertFrom(typeof(string)))
            {
                return typeConverter.ConvertToInvariantString(obj);
            }

            List<Exception> allExceptions = new List<Exception>();

            UniversalSerializableAttribute ser = objType.GetCustomAttribute<UniversalSerializableAttribute>();
            // anyKind means the type does not fix a format; because the attribute's constructor
            // always sets a kind, this is true only when the attribute is absent.
            bool anyKind = ser == null || ser.SerializationKind == null;

            // Each format block runs when no format is fixed or requested (then all four are tried
            // in turn), when the attribute names it, or when the caller requested it. With the
            // default JsonDataContract request and no attribute, only JSON is tried; with
            // attribute Xml and request JsonDataContract, JSON is reached first and Xml is tried
            // only if JSON throws.
            if ((anyKind && requestedKind == null) || (ser != null && ser.SerializationKind == SerializationKind.DataContract) || (requestedKind == SerializationKind.DataContract))
            {
                try
                {
                    DataContractSerializer dcs = new DataContractSerializer(objType);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        dcs.WriteObject(ms, obj);
                        serKind = SerializationKind.DataContract;
                        // DataContract XML is stored as Base64 of the stream bytes.
                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    allExceptions.Add(ex);
                }
            }

            if ((anyKind && requestedKind == null) || (ser != null && ser.SerializationKind == SerializationKind.JsonDataContract) || (requestedKind == SerializationKind.JsonDataContract))
            {
                try
                {
                    DataContractJsonSerializer dcs = new DataContractJsonSerializer(objType);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        dcs.WriteObject(ms, obj);
                        serKind = SerializationKind.JsonDataContract;

                        // JSON bytes are decoded as UTF-8, so SValue stays readable text.
                        return Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    allExceptions.Add(ex);
                }
            }

            if ((anyKind && requestedKind == null) || (ser != null && ser.SerializationKind == SerializationKind.Xml) || (requestedKind == SerializationKind.Xml))
            {
                try
                {
                    XmlSerializer xs = new XmlSerializer(objType);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        xs.Serialize(ms, obj);
                        serKind = SerializationKind.Xml;
                        return Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    allExceptions.Add(ex);
                }
            }

            if ((anyKind && requestedKind == null) || (ser != null && ser.SerializationKind == SerializationKind.Binary) || (requestedKind == SerializationKind.Binary))
            {
                try
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    using (MemoryStream ms = new MemoryStream())
                    {
                        bf.Serialize(ms, obj);
                        serKind = SerializationKind.Binary;
                        // Binary output is stored as Base64.
                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    allExceptions.Add(ex);
                }
            }

            // Reached when no eligible format succeeded; the inner AggregateException holds each
            // failure, and it is empty when no format block was eligible.
            throw new SerializationException(string.Format("Can not serialize property value of type {0}", objType), new AggregateException(allExceptions));
        }

        private static object ObjFromString(string s, Type objType, SerializationKind? kind)
        {
            object obj;

            // A null kind means ObjToString used a plain-text path, so the value is parsed back in
            // the same order: enum, primitive, PlainTextSerializer, TypeConverter, then a static
            // Parse(string) method.
            if (kind == null)
            {
                try
                {
                    if (objType.IsEnum)
                    {
                        obj = Enum.Parse(objType, s);
                    }
                    else if (objType.IsPrimitive)
                    {
                        obj = Convert.ChangeType(s, objType, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        PlainTextSerializerAttribute pts = objType.GetCustomAttribute<PlainTextSerializerAttribute>();
                        if (pts != null)
                        {
                            IPlainTextSerializer ptInst = (IPlainTextSerializer)Activator.CreateInstance(pts.PlainTextSerializerType);
                            obj = ptInst.Deserialize(s);
                        }
                        else
                        {
                            TypeConverter typeConverter = TypeDescriptor.GetConverter(objType);
                            if (typeConverter != null && typeConverter.CanConvertFrom(typeof(string)))
                            {
                                // Strings take this path too, because the string converter accepts
                                // a string and returns s.
                                obj = typeConverter.ConvertFromInvariantString(s);
                            }
                            else
                            {
                                // If the type has no Parse(string), GetMethod returns null and the
                                // resulting exception is caught below.
                                obj = objType.GetMethod("Parse", new[] { typeof(string) }).Invoke(null, new object[] { s });
                            }
                        }
                    }
                }
                catch
                {
                    // Any parse failure returns the raw text instead of throwing, so a caller can
                    // receive a string where objType was expected.
                    obj = s;
                }
            }
            else
            {
                // Each kind decodes the text the way ObjToString encoded it: Base64 for
                // DataContract and Binary, UTF-8 for JSON and XML. Errors here are not caught and
                // reach the caller.
                switch (kind.Value)
                {
                    case SerializationKind.DataContract:
                        DataContractSerializer serializer1 = new DataContractSerializer(objType);

                        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(s)))
                        {
                            obj = serializer1.ReadObject(ms);
                        }
                        break;

                    case SerializationKind.JsonDataContract:
                        DataContractJsonSerializer serializer2 = new DataContractJsonSerializer(objType);

                        using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(s)))
                        {
                            obj = serializer2.ReadObject(ms);
                        }
                        break;

                    case SerializationKind.Xml:
                        XmlSerializer serializer3 = new XmlSerializer(objType);

                        using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(s)))
                        {
                            obj = serializer3.Deserialize(ms);
                        }
                        break;

                    case SerializationKind.Binary:
                        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(s)))
                        {
                            BinaryFormatter bf = new BinaryFormatter();
                            obj = bf.Deserialize(ms);
                        }
                        break;

                    default:
                        // Thrown for a kind value outside the four handled here.
                        throw new Exception(string.Format("Unknown serialization method: {0}", kind));
                }
            }

            return obj;
        }
    }
}
