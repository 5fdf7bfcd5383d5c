/*
 * Holds a correction string and its hit count; a missing hits key reads as 0.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupSpellingCorrection
    {
        [JsonProperty("correctionString")]
        public string CorrectionString { get; set; }
        
        [JsonProperty("hits")]
        public int Hits { get; set; }
    }
}
