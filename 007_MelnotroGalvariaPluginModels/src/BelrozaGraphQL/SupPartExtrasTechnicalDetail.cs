/*
 * Holds one technical detail as a name and a single string value.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupPartExtrasTechnicalDetail
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
