/*
 * Holds date-and-time comparison conditions keyed by the JSON names in the attributes, and is the
 * value type of the createdAt and updatedAt conditions on a project filter and the endedAt
 * condition on a workflow filter. Each single-value operator is a DateTime? that stays null when
 * unset. How each value's Kind and offset appear in the JSON follows the serializer's date
 * settings.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ComparableNullableOfDateTimeOperationFilterInput
    {
        [Newtonsoft.Json.JsonProperty("eq", Required = Newtonsoft.Json.Required.Default)]
        public System.DateTime? Eq { get; set; }
        
        [Newtonsoft.Json.JsonProperty("neq", Required = Newtonsoft.Json.Required.Default)]
        public System.DateTime? Neq { get; set; }
        
        /// <summary>
        /// Unlike the integer filter's lists, these elements are DateTime?, so an In or Nin list
        /// may carry null entries beside real times.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("in", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<System.DateTime?> In { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nin", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<System.DateTime?> Nin { get; set; }
        
        [Newtonsoft.Json.JsonProperty("gt", Required = Newtonsoft.Json.Required.Default)]
        public System.DateTime? Gt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ngt", Required = Newtonsoft.Json.Required.Default)]
        public System.DateTime? Ngt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("gte", Required = Newtonsoft.Json.Required.Default)]
        public System.DateTime? Gte { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ngte", Required = Newtonsoft.Json.Required.Default)]
        public System.DateTime? Ngte { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lt", Required = Newtonsoft.Json.Required.Default)]
        public System.DateTime? Lt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nlt", Required = Newtonsoft.Json.Required.Default)]
        public System.DateTime? Nlt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lte", Required = Newtonsoft.Json.Required.Default)]
        public System.DateTime? Lte { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nlte", Required = Newtonsoft.Json.Required.Default)]
        public System.DateTime? Nlte { get; set; }
    }
}

#pragma warning restore 1591
