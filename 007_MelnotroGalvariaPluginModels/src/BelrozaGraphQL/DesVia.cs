/*
 * Describes one via: its layer, net, begin and end layers, name, hole and pad diameters, optional
 * shape and position.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesVia
    {
        [JsonProperty("layer")]
        public DesLayer Layer { get; set; }

        [JsonProperty("net")]
        public DesNet Net { get; set; }

        [JsonProperty("beginLayer")]
        public DesLayer BeginLayer { get; set; }

        [JsonProperty("endLayer")]
        public DesLayer EndLayer { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("holeDiameter")]
        public DesSize HoleDiameter { get; set; }

        [JsonProperty("padDiameter")]
        public DesSize PadDiameter { get; set; }

        /// <summary>
        /// This property is nullable, so a missing or null shape in the JSON stays null instead of
        /// taking a default value.
        /// </summary>
        [JsonProperty("shape")]
        public DesPrimitiveShape? Shape { get; set; }

        [JsonProperty("position")]
        public DesPosition2D Position { get; set; }
    }
}
