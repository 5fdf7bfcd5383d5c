using System.Collections.Generic;
using Newtonsoft.Json;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Supplier purchase option
    /// </summary>
    public class ManPurchaseOption
    {
        /// <summary>
        /// Supplier name
        /// </summary>
        [JsonProperty("supplier")]
        public string Supplier { get; set; }

        /// <summary>
        /// Supplier inventory
        /// </summary>
        [JsonProperty("inventory")]
        public int? Inventory { get; set; }

        /// <summary>
        /// SKU
        /// </summary>
        [JsonProperty("sku")]
        public string Sku { get; set; }

        /// <summary>
        /// Offers
        /// </summary>
        [JsonProperty("offers")]
        public List<ManOffer> Offers { get; set; }
    }
}
