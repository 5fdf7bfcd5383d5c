/*
 * Wraps the order returned under the order JSON key.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManCreateOrderResponse
    {
        [JsonProperty("order")]
        public ManOrder Order { get; set; }
    }

}
