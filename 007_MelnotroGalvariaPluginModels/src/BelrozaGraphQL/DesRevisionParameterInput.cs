/*
 * Holds one name-value pair, both strings, so numeric or other typed values must already be
 * formatted as text by the caller.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesRevisionParameterInput
    {
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public string Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("value", Required = Newtonsoft.Json.Required.Default)]
        public string Value { get; set; }
    }
}

#pragma warning restore 1591
