/*
 * Describes one assembly: its id, its project and commit ids, its variant and BOM selection
 * strings, the board meta object and a package job.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManAssembly
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Nested board data, such as the parts and the stack-up, comes through this ManBoardMeta.
        /// </summary>
        [JsonProperty("boardMeta")]
        public ManBoardMeta BoardMeta { get; set; }

        [JsonProperty("projectId")]
        public string ProjectId { get; set; }

        [JsonProperty("commitId")]
        public string CommitId { get; set; }

        [JsonProperty("variant")]
        public string Variant { get; set; }

        [JsonProperty("bomSelection")]
        public string BomSelection { get; set; }

        [JsonProperty("package")]
        public ManPackageJob Package { get; set; }
    }
}
