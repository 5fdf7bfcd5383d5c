/*
 * Maps one spec value for an attribute in raw, SI and display forms, along with its value type and
 * its units in three forms.
 */
using Newtonsoft.Json;
using System;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupSpec
    {
        [JsonProperty("attribute")]
        public SupAttribute Attribute { get; set; }
        
        [JsonProperty("value")]
        public string Value { get; set; }
        
        /// <summary>
        /// SiValue is a string, not a number, so any numeric use must parse it first.
        /// </summary>
        [JsonProperty("siValue")]
        public string SiValue { get; set; }
        
        [JsonProperty("valueType")]
        public string ValueType { get; set; }
        
        [JsonProperty("units")]
        public string Units { get; set; }
        
        [JsonProperty("unitsName")]
        public string UnitsName { get; set; }
        
        [JsonProperty("unitsSymbol")]
        public string UnitsSymbol { get; set; }
        
        [JsonProperty("displayValue")]
        public string DisplayValue { get; set; }
    }
}
