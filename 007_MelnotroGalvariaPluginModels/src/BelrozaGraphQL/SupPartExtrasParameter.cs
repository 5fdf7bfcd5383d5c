/*
 * Holds a named parameter with its unit; Value is a list, so one parameter can carry several
 * string values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupPartExtrasParameter
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("unit")]
        public string Unit { get; set; }
        
        [JsonProperty("value")]
        public List<string> Value { get; set; }
    }
}
