using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// A point in 2D space
    /// </summary>
    public class ManPoint2D
    {
        /// <summary>
        /// X position
        /// </summary>
        [JsonProperty("x")]
        public ManLength X { get; set; }

        /// <summary>
        /// Y position
        /// </summary>
        [JsonProperty("y")]
        public ManLength Y { get; set; }
    }
}
