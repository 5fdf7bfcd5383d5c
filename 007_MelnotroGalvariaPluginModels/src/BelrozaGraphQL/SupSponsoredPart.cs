/*
 * Wraps a SupPart with cache, ppid and source identifiers and a URL. SupPart lists these under
 * companionProducts, so parts can nest through this type.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupSponsoredPart
    {
        [JsonProperty("_cacheId")]
        public string CacheId { get; set; }
        
        [JsonProperty("ppid")]
        public string Ppid { get; set; }
        
        [JsonProperty("sourceId")]
        public string SourceId { get; set; }
        
        [JsonProperty("part")]
        public SupPart Part { get; set; }
        
        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
