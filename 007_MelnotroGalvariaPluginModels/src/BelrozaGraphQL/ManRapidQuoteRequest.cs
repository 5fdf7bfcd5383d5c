using Newtonsoft.Json;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Request for quote
    /// </summary>
    public class ManRapidQuoteRequest
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        [JsonProperty("qty")]
        public int? Qty { get; set; }

        /// <summary>
        /// PCB and assembly details
        /// </summary>
        [JsonProperty("meta")]
        public ManBoardMeta Meta { get; set; }

        /// <summary>
        /// Shipping information
        /// </summary>
        [JsonProperty("shipping")]
        public ManShippingDetails Shipping { get; set; }

        /// <summary>
        /// URL where the supplier links of the BOM is stored
        /// </summary>
        [JsonProperty("bomResolutionUrl")]
        public string BomResolutionUrl { get; set; }

        /// <summary>
        /// Custom ID supplied for tracking the request
        /// </summary>
        [JsonProperty("requestorId")]
        public string RequestorId { get; set; }
    }
}
