using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Placement analysis for an assembly or BOM
    /// </summary>
    public class ManPlacementInfo
    {
        /// <summary>
        /// Number of bom lines
        /// </summary>
        [JsonProperty("bomLines")]
        public int? BomLines { get; set; }

        /// <summary>
        /// Number of placements
        /// </summary>
        [JsonProperty("totalPlacements")]
        public int? TotalPlacements { get; set; }

        /// <summary>
        /// Number of through-hole placements
        /// </summary>
        [JsonProperty("thPlacements")]
        public int? ThPlacements { get; set; }

        /// <summary>
        /// Number of surface-mount-technology placements
        /// </summary>
        [JsonProperty("smtPlacements")]
        public int? SmtPlacements { get; set; }

        /// <summary>
        /// Number of top-side placements
        /// </summary>
        [JsonProperty("topPlacements")]
        public int? TopPlacements { get; set; }

        /// <summary>
        /// Number of bottom-side placements
        /// </summary>
        [JsonProperty("botPlacements")]
        public int? BotPlacements { get; set; }

        /// <summary>
        /// If both the top and bottom side have placements
        /// </summary>
        [JsonProperty("dualSided")]
        public bool? DualSided { get; set; }
    }
}
