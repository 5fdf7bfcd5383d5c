/*
 * Wraps the list of parts read from the parts JSON key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManBomResolution
    {
        [JsonProperty("parts")]
        public List<ManPart> Parts { get; set; }
    }
}
