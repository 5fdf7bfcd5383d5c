/*
 * Maps one match entry: a reference string, a Hits count, a list of SupPart and an Error string;
 * Hits defaults to 0 when the key is absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupPartMatch
    {
        [JsonProperty("reference")]
        public string Reference { get; set; }
        
        [JsonProperty("hits")]
        public int Hits { get; set; }
        
        [JsonProperty("parts")]
        public List<SupPart> Parts { get; set; }
        
        [JsonProperty("error")]
        public string Error { get; set; }
    }
}
