/*
 * Maps the aggregation for one SupAttribute: a list of SupSpecBucket counts, and the value range
 * as nullable doubles, SI strings and display strings. It also holds the value type and the units
 * in three forms.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupSpecAgg
    {
        [JsonProperty("attribute")]
        public SupAttribute Attribute { get; set; }
        
        [JsonProperty("buckets")]
        public List<SupSpecBucket> Buckets { get; set; }
        
        /// <summary>
        /// Min and Max are double?, so they stay null when the response gives no range. SiMin and
        /// SiMax are strings and must be parsed before any arithmetic.
        /// </summary>
        [JsonProperty("min")]
        public double? Min { get; set; }
        
        [JsonProperty("max")]
        public double? Max { get; set; }
        
        [JsonProperty("siMin")]
        public string SiMin { get; set; }
        
        [JsonProperty("siMax")]
        public string SiMax { get; set; }
        
        [JsonProperty("displayMin")]
        public string DisplayMin { get; set; }
        
        [JsonProperty("displayMax")]
        public string DisplayMax { get; set; }
        
        [JsonProperty("valueType")]
        public string ValueType { get; set; }
        
        [JsonProperty("units")]
        public string Units { get; set; }
        
        [JsonProperty("unitsName")]
        public string UnitsName { get; set; }
        
        [JsonProperty("unitsSymbol")]
        public string UnitsSymbol { get; set; }
    }
}
