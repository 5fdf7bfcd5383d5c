/*
 * Keeps each entry of nodes as an untyped dictionary, so Json.NET leaves nested objects as JObject
 * tokens.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class QueryNodes
    {
        [JsonProperty("nodes")]
        public List<Dictionary<string, object>> Nodes { get; set; }
    }
}
