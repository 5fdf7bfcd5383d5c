/*
 * Converts objects to and from JSON with a single Newtonsoft settings object, acting as RestSharp
 * request serializer, response deserializer and log serializer. The constructor builds the
 * settings once, and both Serialize overloads and Deserialize pass them to JsonConvert. With these
 * settings, null properties are left out, unknown JSON members are ignored on read, and no type
 * names are embedded.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using ISerializer = RestSharp.Serializers.ISerializer;
using Melnotro.Galvaria.Contracts.Serialization;

namespace Melnotro.Galvaria.Plugin.Serialization;

public class NewtonsoftJsonSerializer : ISerializer, ILogSerializer, IDeserializer
{
    private readonly JsonSerializerSettings settings;

    public string DateFormat { get; set; }
    public string RootElement { get; set; }
    public string Namespace { get; set; }
    public string ContentType { get; set; }

    public NewtonsoftJsonSerializer()
    {
        ContentType = "application/json";
        settings = new JsonSerializerSettings
        {
            MissingMemberHandling = MissingMemberHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore,
            DefaultValueHandling = DefaultValueHandling.Include,
            TypeNameHandling = TypeNameHandling.None,
            Formatting = Formatting.None,
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor
        };
        // Enums are written and read by member name instead of by number, so a renamed enum member
        // no longer matches older JSON.
        settings.Converters.Add(new StringEnumConverter());
    }

    private string SerializeInternal(object obj, Formatting formatting) => JsonConvert.SerializeObject(obj, formatting, settings);

    public string Serialize(object obj) => SerializeInternal(obj, Formatting.None);

    /// <summary>
    /// A call with only an object binds to the overload above, not this one, so Serialize(x) gives
    /// compact JSON. Only Serialize(x, true) gives indented output, even though indents defaults to
    /// true.
    /// </summary>
    public string Serialize(object obj, bool indents = true) => SerializeInternal(obj, indents ? Formatting.Indented : Formatting.None);

    // Deserializes a REST response using Newtonsoft.Json settings
    public T Deserialize<T>(IRestResponse response) => JsonConvert.DeserializeObject<T>(response.Content, settings);
}
