/*
 * Holds board geometry as a list of path segments, a polygon of points and a ManAABB box.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManBoardDetails
    {
        [JsonProperty("path")]
        public List<ManPathSegment> Path { get; set; }

        [JsonProperty("polygon")]
        public List<ManPoint2D> Polygon { get; set; }

        [JsonProperty("aabb")]
        public ManAABB Aabb { get; set; }
    }
}
