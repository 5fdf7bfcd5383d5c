/*
 * Maps one seller of a part: its SupCompany, a country string, its SupOffer list, three boolean
 * flags, and the countries it lists under shipsToCountries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupPartSeller
    {
        [JsonProperty("_cacheId")]
        public string CacheId { get; set; }
        
        [JsonProperty("company")]
        public SupCompany Company { get; set; }
        
        /// <summary>
        /// Country is a plain string here, while ShipsToCountries holds full SupCountry objects
        /// with their codes.
        /// </summary>
        [JsonProperty("country")]
        public string Country { get; set; }
        
        [JsonProperty("offers")]
        public List<SupOffer> Offers { get; set; }
        
        [JsonProperty("isAuthorized")]
        public bool IsAuthorized { get; set; }
        
        [JsonProperty("isBroker")]
        public bool IsBroker { get; set; }
        
        [JsonProperty("isRfq")]
        public bool IsRfq { get; set; }
        
        [JsonProperty("shipsToCountries")]
        public List<SupCountry> ShipsToCountries { get; set; }
    }
}
