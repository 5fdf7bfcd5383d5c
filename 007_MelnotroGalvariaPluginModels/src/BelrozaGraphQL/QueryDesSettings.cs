/*
 * Maps the JSON key desSettings to a list of strings, which is null when the key is absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class QueryDesSettings
    {
        [JsonProperty("desSettings")]
        public List<string> DesSettings { get; set; }
    }
}
