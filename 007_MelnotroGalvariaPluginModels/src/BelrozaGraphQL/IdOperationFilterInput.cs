/*
 * Holds id conditions on strings with only equality and membership operators, eq, neq, in and nin,
 * and no ordering ones. It is the id condition used by the revision filter.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class IdOperationFilterInput
    {
        [Newtonsoft.Json.JsonProperty("eq", Required = Newtonsoft.Json.Required.Default)]
        public string Eq { get; set; }
        
        [Newtonsoft.Json.JsonProperty("neq", Required = Newtonsoft.Json.Required.Default)]
        public string Neq { get; set; }
        
        /// <summary>
        /// In and Nin are string lists; null means the operator was not set, which differs from an
        /// empty list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("in", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<string> In { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nin", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<string> Nin { get; set; }
    }
}

#pragma warning restore 1591
