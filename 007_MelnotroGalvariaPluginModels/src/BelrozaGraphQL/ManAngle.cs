/*
 * Holds an angle in native, radian and degree forms. Each value is nullable, so absent keys stay
 * null, not 0.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManAngle
    {
        [JsonProperty("native")]
        public int? Native { get; set; }

        [JsonProperty("radians")]
        public double? Radians { get; set; }

        [JsonProperty("degrees")]
        public double? Degrees { get; set; }
    }
}
