// Part of the Microsoft.OData.Client stand-in: materializes an item as the derived type its "@odata.type"
// annotation names (looked up beside the declared type, by simple name), as the real client does.
using System;
using System.Collections;
using System.Collections.Concurrent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.OData.Client
{
    internal sealed class DerivedTypeConverter : JsonConverter
    {
        private static readonly ConcurrentDictionary<(Type, string), Type> Resolved = new ConcurrentDictionary<(Type, string), Type>();

        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) =>
            objectType.IsClass && !objectType.IsSealed && objectType != typeof(object) && !typeof(IEnumerable).IsAssignableFrom(objectType)
            && !typeof(JToken).IsAssignableFrom(objectType) && !typeof(Delegate).IsAssignableFrom(objectType);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            var obj = JObject.Load(reader);
            var target = objectType;
            var odataType = (string)obj["@odata.type"];
            if (!string.IsNullOrEmpty(odataType))
                target = Resolved.GetOrAdd((objectType, odataType), key => Resolve(key.Item1, key.Item2));
            var value = existingValue != null && target.IsInstanceOfType(existingValue) ? existingValue : Activator.CreateInstance(target, true);
            using (var inner = obj.CreateReader())
                serializer.Populate(inner, value);
            return value;
        }

        private static Type Resolve(Type declared, string odataType)
        {
            var name = odataType.Substring(odataType.LastIndexOf('.') + 1);
            var type = declared.Assembly.GetType(declared.Namespace + "." + name, false);
            return type != null && declared.IsAssignableFrom(type) ? type : declared;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
    }
}
