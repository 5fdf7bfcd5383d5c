using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Part
    /// </summary>
    public class ManPart
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Part pin count
        /// </summary>
        [JsonProperty("pinCount")]
        public int? PinCount { get; set; }

        /// <summary>
        /// Part mounting type
        /// </summary>
        [JsonProperty("type")]
        public ManMountingType? Type { get; set; }

        /// <summary>
        /// Part variants
        /// </summary>
        [JsonProperty("partChoices")]
        public List<ManPartChoice> PartChoices { get; set; }

        /// <summary>
        /// Selected Choice
        /// </summary>
        [JsonProperty("selectedChoice")]
        public ManPartChoice SelectedChoice { get; set; }

        /// <summary>
        /// Part name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Part reference designator
        /// </summary>
        [JsonProperty("comment")]
        public string Comment { get; set; }

        /// <summary>
        /// Function description
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Where parts can be sourced from
        /// </summary>
        [JsonProperty("sourcing")]
        public ManSourcing Sourcing { get; set; }

        /// <summary>
        /// Part placements
        /// </summary>
        [JsonProperty("placements")]
        public List<ManPlacement> Placements { get; set; }

        /// <summary>
        /// Placement count
        /// </summary>
        [JsonProperty("placementCount")]
        public int? PlacementCount { get; set; }

        /// <summary>
        /// List of issues
        /// </summary>
        [JsonProperty("issues")]
        public List<ManPartIssue> Issues { get; set; }

        /// <summary>
        /// Package status
        /// </summary>
        [JsonProperty("status")]
        public ManPartStatus? Status { get; set; }
    }
}
