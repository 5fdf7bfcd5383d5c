/*
 * Holds a country's name with its country and continent codes; SupPartSeller lists these under
 * shipsToCountries.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupCountry
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }
        
        [JsonProperty("continentCode")]
        public string ContinentCode { get; set; }
    }
}
