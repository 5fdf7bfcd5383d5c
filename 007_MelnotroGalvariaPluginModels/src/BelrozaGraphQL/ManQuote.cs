using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Quote
    /// </summary>
    public class ManQuote
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Quote type
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// List of items
        /// </summary>
        [JsonProperty("items")]
        public List<ManQuoteItem> Items { get; set; }

        /// <summary>
        /// Leadtime in hours
        /// </summary>
        [JsonProperty("leadtime")]
        public int? Leadtime { get; set; }

        /// <summary>
        /// Quote total
        /// </summary>
        [JsonProperty("total")]
        public decimal? Total { get; set; }

        /// <summary>
        /// Feasibility violations
        /// </summary>
        [JsonProperty("violations")]
        public List<ManViolation> Violations { get; set; }

        /// <summary>
        /// Is quote valid?
        /// </summary>
        [JsonProperty("valid")]
        public bool? Valid { get; set; }
    }
}
