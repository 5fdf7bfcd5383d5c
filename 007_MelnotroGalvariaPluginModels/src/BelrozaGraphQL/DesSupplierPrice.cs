/*
 * Holds one price entry: a currency string, a decimal price and an int break quantity.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesSupplierPrice
    {
        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("price")]
        public decimal Price { get; set; }

        [JsonProperty("breakQuantity")]
        public int BreakQuantity { get; set; }
    }
}
