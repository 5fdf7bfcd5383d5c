/*
 * Records the stock quantity at one named location; the quantity is a decimal, not an integer.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesSupplierStock
    {
        [JsonProperty("locationName")]
        public string LocationName { get; set; }

        [JsonProperty("quantity")]
        public decimal Quantity { get; set; }
    }
}
