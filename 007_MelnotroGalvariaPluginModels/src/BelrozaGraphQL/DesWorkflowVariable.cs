/*
 * Holds one workflow variable: its name, value type, constraint and value. All four are kept as
 * strings, so any typed use must convert Value itself.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkflowVariable
    {
        [JsonProperty("valueType")]
        public string ValueType { get; set; }

        [JsonProperty("constraint")]
        public string Constraint { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
