using System;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Layer information for a printed circuit board
    /// </summary>
    public class ManLayer
    {
        /// <summary>
        /// The type of this layer
        /// </summary>
        [JsonProperty("type")]
        public ManLayerType? Type { get; set; }

        /// <summary>
        /// The thickness of this layer
        /// </summary>
        [JsonProperty("thickness")]
        public ManLength Thickness { get; set; }

        /// <summary>
        /// The copper weigth on a conductor layer
        /// </summary>
        [JsonProperty("copperWeight")]
        public double? CopperWeight { get; set; }

        /// <summary>
        /// The silk screen colour
        /// </summary>
        [JsonProperty("overlayColour")]
        public ManSilkScreenColour? OverlayColour { get; set; }

        /// <summary>
        /// The solder mask colour
        /// </summary>
        [JsonProperty("maskColour")]
        public ManSolderMaskColour? MaskColour { get; set; }

        /// <summary>
        /// The base material process
        /// </summary>
        [JsonProperty("process")]
        public string Process { get; set; }

        /// <summary>
        /// The base material for the layer's dielectric
        /// </summary>
        [JsonProperty("material")]
        public string Material { get; set; }
    }
}
