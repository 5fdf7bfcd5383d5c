/*
 * Pairs one release with the cursor string that marks its place in a paged release connection.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesReleaseEdge
    {
        [JsonProperty("cursor")]
        public string Cursor { get; set; }

        [JsonProperty("node")]
        public DesRelease Node { get; set; }
    }
}
