/*
 * Holds integer comparison conditions, each written under the JSON key named in its attribute, and
 * is the value type of the units condition on a schematic filter. Each single-value operator is an
 * int?, so an operator left unset stays null instead of turning into a condition on zero.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ComparableInt32OperationFilterInput
    {
        /// <summary>
        /// With int? the two cases stay apart: Eq = 0 carries a real zero, while Eq = null means no
        /// eq operator was set at all.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("eq", Required = Newtonsoft.Json.Required.Default)]
        public int? Eq { get; set; }
        
        [Newtonsoft.Json.JsonProperty("neq", Required = Newtonsoft.Json.Required.Default)]
        public int? Neq { get; set; }
        
        /// <summary>
        /// In and Nin hold plain int elements; null means no list was given, which is a different
        /// value from an empty list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("in", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<int> In { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nin", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<int> Nin { get; set; }
        
        [Newtonsoft.Json.JsonProperty("gt", Required = Newtonsoft.Json.Required.Default)]
        public int? Gt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ngt", Required = Newtonsoft.Json.Required.Default)]
        public int? Ngt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("gte", Required = Newtonsoft.Json.Required.Default)]
        public int? Gte { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ngte", Required = Newtonsoft.Json.Required.Default)]
        public int? Ngte { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lt", Required = Newtonsoft.Json.Required.Default)]
        public int? Lt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nlt", Required = Newtonsoft.Json.Required.Default)]
        public int? Nlt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lte", Required = Newtonsoft.Json.Required.Default)]
        public int? Lte { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nlte", Required = Newtonsoft.Json.Required.Default)]
        public int? Nlte { get; set; }
    }
}

#pragma warning restore 1591
