using System.Collections.Generic;
using Newtonsoft.Json;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Rapid Quote Response
    /// </summary>
    public class ManRapidQuoteResponse
    {
        /// <summary>
        /// Unique ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// The request that generated the quote
        /// </summary>
        [JsonProperty("request")]
        public ManRapidQuoteRequest Request { get; set; }

        /// <summary>
        /// The final quote
        /// </summary>
        [JsonProperty("quotes")]
        public List<ManQuote> Quotes { get; set; }
    }
}
