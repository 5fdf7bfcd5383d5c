/*
 * Maps one price tier: a quantity, a price in its currency, and a converted price with its own
 * currency and the conversion rate.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupPricePoint
    {
        [JsonProperty("_cacheId")]
        public string CacheId { get; set; }
        
        /// <summary>
        /// Quantity and the three doubles are non-nullable, so missing keys read as 0 and a JSON
        /// null makes Json.NET throw.
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }
        
        [JsonProperty("price")]
        public double Price { get; set; }
        
        [JsonProperty("currency")]
        public string Currency { get; set; }
        
        [JsonProperty("convertedPrice")]
        public double ConvertedPrice { get; set; }
        
        [JsonProperty("convertedCurrency")]
        public string ConvertedCurrency { get; set; }
        
        [JsonProperty("conversionRate")]
        public double ConversionRate { get; set; }
    }
}
