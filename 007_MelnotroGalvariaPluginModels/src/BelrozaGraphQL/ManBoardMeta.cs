/*
 * Gathers data about one board: its ids, geometry details, parts and BOM issue counts. It also
 * holds placement stats, the minimum clearance and annular ring lengths, and the layer stack-up.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManBoardMeta
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("projectId")]
        public string ProjectId { get; set; }

        [JsonProperty("boardDetails")]
        public ManBoardDetails BoardDetails { get; set; }

        [JsonProperty("parts")]
        public List<ManPart> Parts { get; set; }

        /// <summary>
        /// This is an int, so a missing consignmentCount reads as 0.
        /// </summary>
        [JsonProperty("consignmentCount")]
        public int ConsignmentCount { get; set; }

        [JsonProperty("bomIssues")]
        public ManBomIssues BomIssues { get; set; }

        /// <summary>
        /// The JSON key placementStats maps to a ManPlacementInfo, not to a type with a stats name.
        /// </summary>
        [JsonProperty("placementStats")]
        public ManPlacementInfo PlacementStats { get; set; }

        [JsonProperty("minClearance")]
        public ManLength MinClearance { get; set; }

        [JsonProperty("minAnnularRing")]
        public ManLength MinAnnularRing { get; set; }

        [JsonProperty("stackUp")]
        public List<ManLayer> StackUp { get; set; }
    }
}
