/*
 * Holds one description text together with its credit string and credit URL; SupPart keeps a list
 * of these.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupDescription
    {
        [JsonProperty("text")]
        public string Text { get; set; }
        
        [JsonProperty("creditString")]
        public string CreditString { get; set; }
        
        [JsonProperty("creditUrl")]
        public string CreditUrl { get; set; }
    }
}
