/*
 * Holds a one-dimensional size as three decimals read from the x, xMm and xMils JSON keys; any
 * absent key leaves 0.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesSize
    {
        [JsonProperty("x")]
        public decimal X { get; set; }

        [JsonProperty("xMm")]
        public decimal XMm { get; set; }

        [JsonProperty("xMils")]
        public decimal XMils { get; set; }
    }
}
