/*
 * Counts BOM issues and warnings as ints; a missing count reads as 0.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManBomIssues
    {
        [JsonProperty("issueCount")]
        public int IssueCount { get; set; }

        [JsonProperty("warningCount")]
        public int WarningCount { get; set; }
    }
}
