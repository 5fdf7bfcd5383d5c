/*
 * Describes one named work-in-progress variant with its design exchange data, BOM, PCB and
 * schematics. Unlike a release variant, it has no PCB assembly or fabrication data.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWipVariant
    {
        [JsonProperty("designExchange")]
        public DesDesignExchange DesignExchange { get; set; }

        [JsonProperty("bom")]
        public DesBom Bom { get; set; }

        [JsonProperty("pcb")]
        public DesPcb Pcb { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("schematics")]
        public List<DesSchematic> Schematics { get; set; }
    }
}
