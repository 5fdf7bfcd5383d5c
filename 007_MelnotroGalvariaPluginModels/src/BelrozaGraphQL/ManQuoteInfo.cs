using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// The order details
    /// </summary>
    public class ManQuoteInfo
    {
        /// <summary>
        /// The quote that was sent in final order
        /// </summary>
        [JsonProperty("selectedQuote")]
        public ManQuote SelectedQuote { get; set; }

        /// <summary>
        /// The full RQ request
        /// </summary>
        [JsonProperty("quoteRequest")]
        public ManRapidQuoteRequest QuoteRequest { get; set; }

        /// <summary>
        /// The RQ response
        /// </summary>
        [JsonProperty("response")]
        public ManRapidQuoteResponse Response { get; set; }
    }
}
