/*
 * Stores one text per culture name and resolves it to a single string for the current culture. It
 * adds conversions to and from plain strings, a concatenation operator and value-based equality.
 * The indexer returns null for a missing culture instead of throwing, and the +, Equals and
 * ToString logic relies on that. WriteXml emits Value elements with a lang attribute that ReadXml
 * reads back. LStringTypeConverter lets component-model code convert between LString, strings and
 * key-value sequences.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Globalization
{
    [Serializable]
    [CollectionDataContract(Namespace="http://vendor.example/ns/Infrastructure/Globalization", ItemName = "LocalizedString",
        KeyName = "Lang", ValueName = "String")]
    [TypeConverter(typeof(LStringTypeConverter))]
    public class LString : Dictionary<string, string>
    {
        /// <summary>
        /// Concatenates per culture over the union of cultures, a missing side counting as empty:
        /// {en-US: "a"} + {en-US: "b", de-DE: "c"} gives {en-US: "ab", de-DE: "c"}.
        /// </summary>
        public static LString operator +(LString x, LString y)
        {
            var res = new LString();
            foreach (string lang in x.Keys.Union(y.Keys))
            {
                res[lang] = (x[lang] ?? string.Empty) + (y[lang] ?? string.Empty);
            }
            
            return res;
        }

        public static bool operator ==(LString x, LString y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
            {
                return false;
            }

            return x.Equals(y);
        }

        public static bool operator !=(LString x, LString y)
        {
            return !(x == y);
        }

        public static implicit operator string(LString x)
        {
            // Resolves through ToString, so the resulting text depends on the thread's current
            // culture at the moment of conversion.
            return x == null ? null : x.ToString();
        }

        public static implicit operator LString(string s)
        {
            // A null string gives an empty LString rather than null; any other string is stored
            // under the current culture's name only.
            LString res = new LString();
            if (s != null)
            {
                res[GetCurrentCulture()] = s;
            }
            return res;
        }

        public static bool IsNullOrEmpty(LString ls)
        {
            // An empty dictionary also counts as empty, because All is true when there are no
            // elements.
            return ls == null || ls.All(x => string.IsNullOrEmpty(x.Value));
        }


        public static LString FromXml(XmlReader reader)
        {
            LString t = new LString();
            t.ReadXml(reader);
            return t;
        }

        public static LString FromLangValueList(params string[] langValuePairs)
        {
            // Arguments alternate culture and text. An odd trailing element is dropped, so
            // ("en-US", "Hi", "de-DE") gives one entry, and a repeated culture keeps its last
            // text.
            int count = langValuePairs.Length / 2;
            var dict = new Dictionary<string, string>(count);
            for (int i = 0; i < count; i++)
            {
                dict[langValuePairs[2 * i]] = langValuePairs[2 * i + 1];
            }

            return new LString(dict);
        }

        public LString()
        {
        }

        public LString(IDictionary<string, string> dictionary) : base(dictionary)
        {
        }

        public LString(IEnumerable<KeyValuePair<string, string>> kvlist)
        {
            foreach (var kv in kvlist)
            {
                base[kv.Key] = kv.Value;
            }
        }

        protected LString(SerializationInfo information, StreamingContext context) : base(information, context)
        {
        }

        /// <summary>
        /// Hides the base indexer: a missing culture reads as null, and writing stays private, so
        /// callers go through constructors, conversions or ReadXml.
        /// </summary>
        public new string this[string culture]
        {
            get
            {
                string s;
                TryGetValue(culture, out s);
                return s;
            }

            private set { base[culture] = value; }
        }

        public override string ToString()
        {
            string res = null;
            // Lookup order is the current culture name, then FallbackCulture, then the first
            // stored value in dictionary enumeration order, and finally an empty string when
            // nothing is stored.
            if (TryGetValue(GetCurrentCulture(), out res))
            {
                return res;
            }

            if (TryGetValue(FallbackCulture, out res))
            {
                return res;
            }

            return Count > 0 ? Values.First() : string.Empty;
        }

        public override int GetHashCode()
        {
            // Hashes only the longest value, with ties broken by ordinal order, so instances that
            // Equals treats as equal hash alike whatever their enumeration order. An empty LString
            // hashes to 0.
            return
                Values.OrderByDescending(
                    x => x.Length).ThenBy(x => x, StringComparer.Ordinal).Select(x => x.GetHashCode()).FirstOrDefault();
        }

        public override bool Equals(object obj)
        {
            LString other = obj as LString;
            if (other == null)
            {
                return false;
            }
            // A key present on one side only reads as null on the other side, so it fails the
            // comparison below unless its stored value is itself null.
            if (Count != other.Count)
            {
                return false;
            }

            foreach (string lang in Keys.Union(other.Keys))
            {
                if (this[lang] != other[lang])
                {
                    return false;
                }
            }

            return true;
        }


        public void WriteXml(XmlWriter writer)
        {
            foreach (var value in this)
            {
                writer.WriteStartElement("Value");
                writer.WriteAttributeString("lang", value.Key);
                writer.WriteString(value.Value);
                writer.WriteEndElement();
            }
        }

        
        public static readonly string FallbackCulture = "en-US";

        private static string GetCurrentCulture()
        {
            return CultureInfo.CurrentCulture.Name;
        }

        private void ReadXml(XmlReader reader)
        {
            // Clearing first makes a read replace any existing entries rather than merge with
            // them.
            Clear();
            reader.ReadChildElements(
                () =>
                {
                    if (reader.LocalName == "Value")
                    {
                        // Text is stored under the lang attribute exactly as written, and a
                        // repeated lang keeps the later element's text.
                        string culture = reader.GetAttribute("lang");
                        string text = reader.ReadElementContentAsString();
                        this[culture] = text;
                    }
                    else
                    {
                        reader.Skip();
                    }
                });
        }
    }



    public class LStringTypeConverter : TypeConverter
    {
        #region Overrides of TypeConverter

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || destinationType == typeof(IEnumerable<KeyValuePair<string, string>>);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var obj = (LString)value;
            if (destinationType == typeof(string))
            {
                // The string conversion returns only the text ToString picks for the current
                // culture, dropping the other cultures.
                return (string)obj;
            }
            
            if (destinationType == typeof(IEnumerable<KeyValuePair<string, string>>))
            {
                return obj;
            }

            throw new NotSupportedException();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || typeof(IEnumerable<KeyValuePair<string, string>>).IsAssignableFrom(sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var s = value as string;
            if (s != null)
            {
                // A string becomes an LString keyed by the thread's current culture name, not by
                // the culture parameter.
                return (LString)s;
            }
            
            var x = value as IEnumerable<KeyValuePair<string, string>>;
            if (x != null)
            {
                return new LString(x);
            }

            throw new NotSupportedException();
        }

        #endregion
    }
}
