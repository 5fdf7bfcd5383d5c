/*
 * Maps a JSON object holding two 2D positions, under the keys pos1 and pos2, for Newtonsoft.Json
 * deserialization.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesRectangle
    {
        [JsonProperty("pos1")]
        public DesPosition2D Pos1 { get; set; }

        [JsonProperty("pos2")]
        public DesPosition2D Pos2 { get; set; }
    }
}
