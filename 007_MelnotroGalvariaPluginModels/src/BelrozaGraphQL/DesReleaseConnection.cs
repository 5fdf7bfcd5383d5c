/*
 * Represents a paged set of releases, given both as cursor-bearing edges and as bare nodes, with
 * page info.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesReleaseConnection
    {
        [JsonProperty("pageInfo")]
        public PageInfo PageInfo { get; set; }

        [JsonProperty("edges")]
        public List<DesReleaseEdge> Edges { get; set; }

        [JsonProperty("nodes")]
        public List<DesRelease> Nodes { get; set; }

        /// <summary>
        /// Stays 0 when totalCount is absent from the JSON.
        /// </summary>
        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }
    }

}
