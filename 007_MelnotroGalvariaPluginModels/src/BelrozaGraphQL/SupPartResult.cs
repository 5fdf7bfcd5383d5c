/*
 * Wraps one SupPart in a search result with explain, akaMpn and description strings.
 * SupPartResultSet lists these under results, and Part stays null when its key is absent.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupPartResult
    {
        [JsonProperty("_cacheId")]
        public string CacheId { get; set; }
        
        [JsonProperty("part")]
        public SupPart Part { get; set; }
        
        [JsonProperty("explain")]
        public string Explain { get; set; }
        
        [JsonProperty("akaMpn")]
        public string AkaMpn { get; set; }
        
        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
