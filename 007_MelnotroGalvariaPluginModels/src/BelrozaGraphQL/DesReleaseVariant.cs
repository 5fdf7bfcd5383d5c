/*
 * Describes one named variant of a release, linking its PCB, its PCB assembly and fabrication
 * data, its bill of materials and its schematics, all filled by Newtonsoft.Json from matching JSON
 * keys.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesReleaseVariant
    {
        [JsonProperty("pcbAssembly")]
        public DesPcbAssembly PcbAssembly { get; set; }

        [JsonProperty("pcbFabrication")]
        public DesPcbFabrication PcbFabrication { get; set; }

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
