using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Extra metadata for each offer
    /// </summary>
    public class ManOffer
    {
        /// <summary>
        /// Offer price
        /// </summary>
        [JsonProperty("price")]
        public ManPrice Price { get; set; }

        /// <summary>
        /// Minimum order quantity
        /// </summary>
        [JsonProperty("minQty")]
        public int? MinQty { get; set; }
    }
}
