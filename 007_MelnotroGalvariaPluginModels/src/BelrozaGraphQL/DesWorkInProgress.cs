/*
 * Wraps the list of work-in-progress variants read from the variants JSON key.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkInProgress
    {
        [JsonProperty("variants")]
        public List<DesWipVariant> Variants { get; set; }
    }

}
