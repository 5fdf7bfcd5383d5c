/*
 * Pairs a SupCategory with a nullable count, so an absent count stays null rather than 0.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupCategoryBucket
    {
        [JsonProperty("category")]
        public SupCategory Category { get; set; }
        
        [JsonProperty("count")]
        public int? Count { get; set; }
    }
}
