/*
 * Converts section payloads to bytes and back, and types to strings and back. SectionDataToBytes
 * tries DataContractSerializer, then XmlSerializer, then BinaryFormatter, and reports which one
 * succeeded through its out parameter. SectionDataFromBytes reverses this only when given that
 * same method together with the payload type. TypeToString writes core-library types without an
 * assembly name, so that TypeFromString can resolve them on either runtime.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Melnotro.Infrastructure.Settings.Implementation
{
    public static class SerializationHelper
    {
        /// <summary>
        /// Simple names of the core library on .NET Framework and on .NET Core. Types from either
        /// one are written by full name only.
        /// </summary>
        private static IEnumerable<string> wellKnownAssemblies = new HashSet<string> { "mscorlib", "System.Private.CoreLib" };

        public static string TypeToString(Type type)
        {
            var assemblyName = type.Assembly.GetName().Name;
            // Example: typeof(int) gives "System.Int32" instead of an assembly-qualified name
            // naming mscorlib, so the string resolves on both runtimes.
            return wellKnownAssemblies.Contains(assemblyName) ? type.FullName : type.AssemblyQualifiedName;
        }

        public static Type TypeFromString(string typeName)
        {
            // A null name maps to a null type.
            if (typeName == null)
                return null;

            var type = Type.GetType(typeName);
            // Type.GetType returns null when it cannot resolve the name, so the failure is turned
            // into an exception that names the type.
            if (type == null)
                throw new Exception($"Can not resolve type: {typeName}");
            return type;
        }

        public static byte[] SectionDataToBytes(object data, out SectionDataSerializationMethod method)
        {
            // Assigned first because an out parameter must be set before any return. Null data
            // yields null bytes with the DataContract method.
            method = SectionDataSerializationMethod.DataContract;
            if (data == null)
                return null;

            var dataType = data.GetType();
            // Gathers each serializer's failure, so the final exception explains why all three
            // attempts failed.
            var exceptions = new List<Exception>();

            try
            {
                var ser = new DataContractSerializer(dataType);
                using (var memStream = new MemoryStream())
                {
                    ser.WriteObject(memStream, data);
                    method = SectionDataSerializationMethod.DataContract;
                    return memStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }

            try
            {
                // Reached only when DataContractSerializer threw, either while being constructed
                // or while writing.
                var ser = new XmlSerializer(dataType);
                using (var memStream = new MemoryStream())
                {
                    ser.Serialize(memStream, data);
                    method = SectionDataSerializationMethod.Xml;
                    return memStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }

            try
            {
                // Last resort: the stream carries its own type information, so reading it back
                // does not use dataType.
                var ser = new BinaryFormatter();
                using (var memStream = new MemoryStream())
                {
                    ser.Serialize(memStream, data);
                    method = SectionDataSerializationMethod.Binary;
                    return memStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }

            // All three serializers failed. Their exceptions are wrapped in order: DataContract,
            // then Xml, then Binary.
            throw new SerializationException($"Can not serialize section data of type {dataType}",
                new AggregateException(exceptions));
        }

        public static object SectionDataFromBytes(byte[] data, Type dataType, SectionDataSerializationMethod method)
        {
            // The method must be the one SectionDataToBytes reported. A null data array makes the
            // MemoryStream constructor throw ArgumentNullException.
            switch (method)
            {
                case SectionDataSerializationMethod.DataContract:
                    {
                        var ser = new DataContractSerializer(dataType);
                        using (var memStream = new MemoryStream(data))
                        {
                            return ser.ReadObject(memStream);
                        }
                    }
                case SectionDataSerializationMethod.Xml:
                    {
                        var ser = new XmlSerializer(dataType);
                        using (var memStream = new MemoryStream(data))
                        {
                            return ser.Deserialize(memStream);
                        }
                    }
                case SectionDataSerializationMethod.Binary:
                    {
                        using (var memStream = new MemoryStream(data))
                        {
                            var ser = new BinaryFormatter();
                            return ser.Deserialize(memStream);
                        }
                    }
                default:
                    // Any value outside the three known methods is rejected, not guessed.
                    throw new Exception($"Unknown serialization method: {method}");
            }
        }

    }
}
