using Newtonsoft.Json;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Shipping method details
    /// </summary>
    public class ManShippingMethod
    {
        /// <summary>
        /// Carrier
        /// </summary>
        [JsonProperty("carrier")]
        public string Carrier { get; set; }

        /// <summary>
        /// Service
        /// </summary>
        [JsonProperty("service")]
        public string Service { get; set; }
    }
}
