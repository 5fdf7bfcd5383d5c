/*
 * Holds a weight as three decimals read from the x, gram and ounce keys; any absent key leaves 0.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWeight
    {
        [JsonProperty("x")]
        public decimal X { get; set; }

        [JsonProperty("gram")]
        public decimal Gram { get; set; }

        [JsonProperty("ounce")]
        public decimal Ounce { get; set; }
    }
}
