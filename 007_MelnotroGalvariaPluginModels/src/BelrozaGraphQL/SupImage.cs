/*
 * Holds one image's URLs at several sizes, plus its credit string and credit URL.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupImage
    {
        [JsonProperty("urlLargest")]
        public string UrlLargest { get; set; }
        
        /// <summary>
        /// The keys url55px, url75px and url90px bind to Url55Px, Url75Px and Url90Px through these
        /// attributes, so the attribute strings must match the JSON, not the property names.
        /// </summary>
        [JsonProperty("url55px")]
        public string Url55Px { get; set; }
        
        [JsonProperty("url75px")]
        public string Url75Px { get; set; }
        
        [JsonProperty("url90px")]
        public string Url90Px { get; set; }
        
        [JsonProperty("url")]
        public string Url { get; set; }
        
        [JsonProperty("creditString")]
        public string CreditString { get; set; }
        
        [JsonProperty("creditUrl")]
        public string CreditUrl { get; set; }
    }
}
