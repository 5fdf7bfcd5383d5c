using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Quote item
    /// </summary>
    public class ManQuoteItem
    {
        /// <summary>
        /// Quote item category
        /// </summary>
        [JsonProperty("category")]
        public ManQuoteCategory? Category { get; set; }

        /// <summary>
        /// Money amount
        /// </summary>
        [JsonProperty("amount")]
        public decimal? Amount { get; set; }

        /// <summary>
        /// opt: meta field
        /// </summary>
        [JsonProperty("ident")]
        public string Ident { get; set; }
    }
}
