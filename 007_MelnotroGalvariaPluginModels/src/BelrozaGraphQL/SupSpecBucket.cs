/*
 * Holds one spec bucket: a display value, an optional numeric value and an optional count, both of
 * which are null when absent.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupSpecBucket
    {
        [JsonProperty("displayValue")]
        public string DisplayValue { get; set; }
        
        [JsonProperty("floatValue")]
        public double? FloatValue { get; set; }
        
        [JsonProperty("count")]
        public int? Count { get; set; }
    }
}
