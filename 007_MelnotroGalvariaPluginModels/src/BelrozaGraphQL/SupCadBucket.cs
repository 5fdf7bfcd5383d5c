/*
 * Pairs a cadState value with its count; Count is nullable, so a missing count reads as null
 * rather than zero.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupCadBucket
    {
        [JsonProperty("cadState")]
        public string CadState { get; set; }
        
        [JsonProperty("count")]
        public int? Count { get; set; }
    }
}
