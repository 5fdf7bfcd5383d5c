using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// A placement is a unique reference designator, its location on the board, and other metadata
    /// </summary>
    public class ManPlacement
    {
        /// <summary>
        /// Unique reference designator within this board
        /// </summary>
        [JsonProperty("refdes")]
        public string Refdes { get; set; }

        /// <summary>
        /// 2D location of this placement on the board
        /// </summary>
        [JsonProperty("location")]
        public ManPoint2D Location { get; set; }

        /// <summary>
        /// The side of the board this placement is to be mounted on. Empty if `throughHole` is set to `true`.
        /// </summary>
        [JsonProperty("side")]
        public ManSide? Side { get; set; }

        /// <summary>
        /// Size of this placement's placement
        /// </summary>
        [JsonProperty("size")]
        public ManPoint2D Size { get; set; }

        /// <summary>
        /// The 2D box of this placement
        /// </summary>
        [JsonProperty("aabb")]
        public ManAABB Aabb { get; set; }
    }
}
