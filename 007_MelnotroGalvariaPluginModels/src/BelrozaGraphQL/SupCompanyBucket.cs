/*
 * Pairs a SupCompany with a nullable count; SupPartResultSet lists these under manufacturerAgg and
 * distributorAgg.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupCompanyBucket
    {
        [JsonProperty("company")]
        public SupCompany Company { get; set; }
        
        [JsonProperty("count")]
        public int? Count { get; set; }
    }
}
