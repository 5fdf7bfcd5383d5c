/*
 * Names one stack and lists its layers, read from the name and layers JSON keys.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesStack
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("layers")]
        public List<DesLayer> Layers { get; set; }
    }
}
