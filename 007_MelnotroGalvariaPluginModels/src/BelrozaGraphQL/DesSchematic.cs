/*
 * Describes one schematic document: its design items as a connection object, its nets, comment
 * threads and document id, and the ids of its parents.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesSchematic
    {
        [JsonProperty("designItems")]
        public DesDesignItemConnection DesignItems { get; set; }

        [JsonProperty("nets")]
        public List<DesNet> Nets { get; set; }

        [JsonProperty("commentThreads")]
        public List<DesCommentThread> CommentThreads { get; set; }

        [JsonProperty("documentId")]
        public string DocumentId { get; set; }

        [JsonProperty("parentIds")]
        public List<string> ParentIds { get; set; }

        /// <summary>
        /// This is an int, so a missing units key reads as 0.
        /// </summary>
        [JsonProperty("units")]
        public int Units { get; set; }
    }
}
