/*
 * Describes one track: its layer and net, a width held as a DesSize, and its begin and end
 * positions.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesTrack
    {
        [JsonProperty("layer")]
        public DesLayer Layer { get; set; }

        [JsonProperty("net")]
        public DesNet Net { get; set; }

        /// <summary>
        /// Width reuses DesSize, so its value appears in the x, xMm and xMils forms.
        /// </summary>
        [JsonProperty("width")]
        public DesSize Width { get; set; }

        [JsonProperty("begin")]
        public DesPosition2D Begin { get; set; }

        [JsonProperty("end")]
        public DesPosition2D End { get; set; }
    }
}
