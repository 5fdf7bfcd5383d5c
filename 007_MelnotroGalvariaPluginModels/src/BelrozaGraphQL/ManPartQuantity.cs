using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Component refences and quantity
    /// </summary>
    public class ManPartQuantity
    {
        /// <summary>
        /// Designator reference
        /// </summary>
        [JsonProperty("reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// Link to the part this component refers to
        /// </summary>
        [JsonProperty("linkedPart")]
        public ManPartChoice LinkedPart { get; set; }

        /// <summary>
        /// Placements this component refers to
        /// </summary>
        [JsonProperty("placements")]
        public List<ManPlacement> Placements { get; set; }
    }
}
