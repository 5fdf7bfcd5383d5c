using System.Collections.Generic;
using Newtonsoft.Json;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Possible parts for a part placement
    /// </summary>
    public class ManPartChoice
    {
        /// <summary>
        /// Manufacturer part number
        /// </summary>
        [JsonProperty("mpn")]
        public string Mpn { get; set; }

        /// <summary>
        /// Manufacturer name
        /// </summary>
        [JsonProperty("manufacturer")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// Purchasing options
        /// </summary>
        [JsonProperty("suppliers")]
        public List<ManPurchaseOption> Suppliers { get; set; }

        /// <summary>
        /// Part description
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Part lifecycle
        /// </summary>
        [JsonProperty("lifecycle")]
        public string Lifecycle { get; set; }

        /// <summary>
        /// Octopart part ID
        /// </summary>
        [JsonProperty("octopartId")]
        public string OctopartId { get; set; }

        /// <summary>
        /// Part preview
        /// </summary>
        [JsonProperty("image")]
        public string Image { get; set; }

        /// <summary>
        /// Octopart part URL
        /// </summary>
        [JsonProperty("octopartUrl")]
        public string OctopartUrl { get; set; }
    }
}
