/*
 * Holds a top-left point, a bottom-right point and an area, read from the topLeft, bottomRight and
 * area JSON keys.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManAABB
    {
        [JsonProperty("topLeft")]
        public ManPoint2D TopLeft { get; set; }

        [JsonProperty("bottomRight")]
        public ManPoint2D BottomRight { get; set; }

        [JsonProperty("area")]
        public ManArea Area { get; set; }
    }
}
