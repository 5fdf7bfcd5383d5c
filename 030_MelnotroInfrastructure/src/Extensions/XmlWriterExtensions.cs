/*
 * Write-side counterparts of XmlReaderExtensions: required attributes throw SerializationException
 * when their text is empty, and optional ones are left out when empty or equal to a default, so a
 * reader using ReadOptionalAttribute with the same default sees that default again.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;

namespace Melnotro.Infrastructure.Extensions
{
    public static class XmlWriterExtensions
    {
        public static Task WriteStartElementAsync(this XmlWriter writer, string localName, string ns = null)
        {
            return writer.WriteStartElementAsync(null, localName, ns);
        }

        public static void WriteAttribute(this XmlWriter writer, string attributeName, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new SerializationException("Missing attribute " + attributeName);
            }
            writer.WriteAttributeString(attributeName, value);
        }

        public static void WriteAttribute<T>(this XmlWriter writer, string attributeName, T value)
        {
            // Null becomes an empty string and throws like a missing value; other values use the
            // invariant culture, so 1.5 is written as "1.5" under any current culture.
            string val = value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : string.Empty;
            if (string.IsNullOrEmpty(val))
            {
                throw new SerializationException("Missing attribute " + attributeName);
            }
            writer.WriteAttributeString(attributeName, val);
        }

        public static void WriteAttribute<T>(this XmlWriter writer, string attributeName, T value, Func<T, string> serializer)
        {
            var serValue = serializer(value);
            if (string.IsNullOrEmpty(serValue))
            {
                throw new SerializationException("Missing attribute " + attributeName);
            }
            writer.WriteAttributeString(attributeName, serValue);
        }

        public static void WriteOptionalAttribute(this XmlWriter writer, string attributeName, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            writer.WriteAttributeString(attributeName, value);
        }

        public static void WriteOptionalAttribute<T>(this XmlWriter writer, string attributeName, T value, T defaultValue = default(T))
        {
            // Values equal to defaultValue under object.Equals are skipped, e.g. 0 for an int when
            // no default is given; a null value equals a null default and is skipped too.
            if (object.Equals(value, defaultValue))
            {
                return;
            }
            string val = value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : string.Empty;
            writer.WriteAttributeString(attributeName, val);
        }

        public static void WriteOptionalAttribute<T>(this XmlWriter writer, string attributeName, T value, Func<T, string> serializer, T defaultValue = default(T))
        {
            if (object.Equals(value, defaultValue))
            {
                return;
            }
            // Unlike the required form, an empty serialized value is written as an empty attribute
            // rather than rejected.
            var serValue = serializer(value);
            writer.WriteAttributeString(attributeName, serValue);
        }
    }


}
