/*
 * Filters revisions only by id, with And and Or nesting further revision filters; it is the
 * revision condition used inside a component filter.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesRevisionFilterInput
    {
        [Newtonsoft.Json.JsonProperty("and", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesRevisionFilterInput> And { get; set; }
        
        [Newtonsoft.Json.JsonProperty("or", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesRevisionFilterInput> Or { get; set; }
        
        /// <summary>
        /// Id uses IdOperationFilterInput, which offers only eq, neq, in and nin on strings, with
        /// no ordering comparisons.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
        public IdOperationFilterInput Id { get; set; }
    }
}

#pragma warning restore 1591
