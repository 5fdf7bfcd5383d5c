using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Melnotro.Designer.Mechatronic
{
    public static class StringUtilities
    {
        /// <summary>
        /// Removes the prefix once, only if present. Matching uses culture-sensitive StartsWith.
        /// </summary>
        public static string CutStart(this string target, string cutString)
        {
            var result = target;
            if (result.StartsWith(cutString))
                result = result.Substring(cutString.Length);
            return result;
        }

        /// <summary>
        /// The name the value is declared under first. The contracts' enums give the other names callers use the same
        /// value, and ToString may give any of them, so text that is stored or exchanged takes this one.
        /// </summary>
        public static string DeclaredName(this Enum value) =>
            value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => Equals(f.GetValue(null), value))?.Name ?? value.ToString();

        public static string CutEnd(this string target, string cutString)
        {
            var result = target;
            if (result.EndsWith(cutString))
                result = result.Substring(0, result.Length - cutString.Length);
            return result;
        }

        public static string UnicodeChar(string str, char chr)
        {
            var unicode = "\\u" + Encoding.Unicode.GetBytes(chr.ToString()).First().ToString("X4");
            return str.Replace(chr.ToString(), unicode);
        }

        /// <summary>
        /// Backslash must be escaped before the quote. Otherwise the backslash inside the quote's
        /// own escape would be escaped again.
        /// </summary>
        public static string UnicodeJson(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                value = UnicodeChar(value, '\\');
                value = UnicodeChar(value, '\"');
            }
            return value;
        }

        /// <summary>
        /// Returns false without calling the serializer unless the trimmed text looks like a JSON
        /// object or array. Any deserialization failure is swallowed and also returns false. A null
        /// message throws.
        /// </summary>
        public static bool TryDeserialize<T>(string message, out T outMessage) where T : class
        {
            outMessage = default (T);
            message = message.Trim();
            if ((message.StartsWith("{") && message.EndsWith("}")) || (message.StartsWith("[") && message.EndsWith("]")))
            {
                try
                {
                    var serializer = new DataContractJsonSerializer(typeof(T));
                    using (var stream = new MemoryStream())
                    {
                        // The writer uses its default UTF-8 encoding, which the JSON serializer
                        // can read. Flush before rewinding, or the stream is still empty.
                        var writer = new StreamWriter(stream);
                        writer.Write(message);
                        writer.Flush();
                        stream.Position = 0;
                        outMessage = serializer.ReadObject(stream)as T;
                        return true;
                    }
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch
                {
                }
            }
            return false;
        }
        
        /// <summary>
        /// Writes the object into memory, then rewinds the stream and reads it back as text.
        /// </summary>
        public static string Serialize<T>(T message)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, message);
                stream.Position = 0;
                return new StreamReader(stream).ReadToEnd();
            }
        }
    
        /// <summary>
        /// Reads a JSON text with Json.NET.
        /// </summary>
        public static T DeserializeJson<T>(this string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Writes an object as JSON text with Json.NET (the counterpart of DeserializeJson).
        /// </summary>
        public static string SerializeJson<T>(T value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// JSON (Json.NET) packed for storing in a model parameter: gzip-compressed UTF-8, as Base64 text.
        /// </summary>
        public static string SerializeJsonPacked<T>(T value)
        {
            var bytes = Encoding.UTF8.GetBytes(SerializeJson(value));
            using (var packed = new MemoryStream())
            {
                using (var zip = new System.IO.Compression.GZipStream(packed, System.IO.Compression.CompressionMode.Compress))
                {
                    zip.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(packed.ToArray());
            }
        }

        /// <summary>
        /// Reads back what SerializeJsonPacked wrote.
        /// </summary>
        public static T DeserializeJsonPacked<T>(string packedJson)
        {
            using (var zip = new System.IO.Compression.GZipStream(new MemoryStream(Convert.FromBase64String(packedJson)), System.IO.Compression.CompressionMode.Decompress))
            using (var reader = new StreamReader(zip, Encoding.UTF8))
            {
                return DeserializeJson<T>(reader.ReadToEnd());
            }
        }

        /// <summary>
        /// The text cut to at most maxLength characters; null stays null.
        /// </summary>
        public static string LimitStringLength(string value, int maxLength)
        {
            return value != null && value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }

        /// <summary>
        /// Replaces only the first occurrence of search; text without it is returned unchanged.
        /// </summary>
        public static string ReplaceFirst(string text, string search, string replace)
        {
            int index = text.IndexOf(search, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index) + replace + text.Substring(index + search.Length);
        }

        /// <summary>
        /// Splits a value such as "12.5 mm" into its leading number and the trimmed rest ("mm").
        /// Leading digits, '.' and ',' make the number, ',' read as a decimal point ("1,5 cm" gives
        /// 1.5); without a readable number the value is 0.
        /// </summary>
        public static Tuple<double, string> SeparateStartingDecimalFromRest(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Tuple.Create(0.0, string.Empty);
            }

            var number = new string(text.TakeWhile(c => char.IsDigit(c) || c == '.' || c == ',').ToArray());
            double value;
            if (!double.TryParse(number.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out value))
            {
                value = 0.0;
            }

            return Tuple.Create(value, text.Substring(number.Length).Trim());
        }

        public static double ExtractStartingDecimal(string text)
        {
            return SeparateStartingDecimalFromRest(text).Item1;
        }
    }
}
