/*
 * Describes one workflow variable by four strings: valueType, constraint, name and value.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkflowVariableInput
    {
        [Newtonsoft.Json.JsonProperty("valueType", Required = Newtonsoft.Json.Required.Default)]
        public string ValueType { get; set; }
        
        [Newtonsoft.Json.JsonProperty("constraint", Required = Newtonsoft.Json.Required.Default)]
        public string Constraint { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public string Name { get; set; }
        
        /// <summary>
        /// Value is a string whatever ValueType says, so a number or flag must already be formatted
        /// as text before it is set here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("value", Required = Newtonsoft.Json.Required.Default)]
        public string Value { get; set; }
    }
}

#pragma warning restore 1591
