using System;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// A segment of a path
    /// </summary>
    public class ManPathSegment
    {
        /// <summary>
        /// The segment's type
        /// </summary>
        [JsonProperty("type")]
        public ManPathType? Type { get; set; }

        /// <summary>
        /// The end point of this segment
        /// </summary>
        [JsonProperty("vertex")]
        public ManPoint2D Vertex { get; set; }

        /// <summary>
        /// The start angle for an arc segment
        /// </summary>
        [JsonProperty("startAngle")]
        public ManAngle StartAngle { get; set; }

        /// <summary>
        /// The end angle for an arc angle
        /// </summary>
        [JsonProperty("endAngle")]
        public ManAngle EndAngle { get; set; }

        /// <summary>
        /// The radius for an arc segment
        /// </summary>
        [JsonProperty("radius")]
        public ManLength Radius { get; set; }
    }
}
