/*
 * Keeps the node object untyped as a dictionary, so Json.NET leaves nested objects as JObject
 * tokens.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class QueryNode
    {
        [JsonProperty("node")]
        public Dictionary<string, object> Node { get; set; }
    }
}
