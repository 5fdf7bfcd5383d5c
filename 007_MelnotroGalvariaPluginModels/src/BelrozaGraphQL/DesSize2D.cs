/*
 * Holds a two-dimensional size, with x and y as ints and the xMm, xMils, yMm and yMils values as
 * decimals. Every value defaults to 0 when its JSON key is missing.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesSize2D
    {
        [JsonProperty("x")]
        public int X { get; set; }

        [JsonProperty("y")]
        public int Y { get; set; }

        [JsonProperty("xMm")]
        public decimal XMm { get; set; }

        [JsonProperty("xMils")]
        public decimal XMils { get; set; }

        [JsonProperty("yMm")]
        public decimal YMm { get; set; }

        [JsonProperty("yMils")]
        public decimal YMils { get; set; }
    }
}
