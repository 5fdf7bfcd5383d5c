/*
 * Describes a board stackup: its type, the layer types it uses, its surface roughness settings
 * kept as strings, and the named stacks of layers.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesStackup
    {
        [JsonProperty("stackupType")]
        public string StackupType { get; set; }

        [JsonProperty("layerTypes")]
        public List<DesLayerType> LayerTypes { get; set; }

        [JsonProperty("roughnessType")]
        public string RoughnessType { get; set; }

        /// <summary>
        /// The JSON keys end in uppercase SR and RF, while the property names use Sr and Rf.
        /// </summary>
        [JsonProperty("roughnessFactorSR")]
        public string RoughnessFactorSr { get; set; }

        [JsonProperty("roughnessFactorRF")]
        public string RoughnessFactorRf { get; set; }

        [JsonProperty("stacks")]
        public List<DesStack> Stacks { get; set; }
    }
}
