/*
 * Filters schematics by a string condition on documentId, a list-of-strings condition on parentIds
 * and an integer condition on units, with And and Or nesting more schematic filters.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesSchematicFilterInput
    {
        [Newtonsoft.Json.JsonProperty("and", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesSchematicFilterInput> And { get; set; }
        
        [Newtonsoft.Json.JsonProperty("or", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesSchematicFilterInput> Or { get; set; }
        
        [Newtonsoft.Json.JsonProperty("documentId", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput DocumentId { get; set; }
        
        /// <summary>
        /// ParentIds takes a ListStringOperationFilterInput because the field being filtered is a
        /// list of strings, not a single string.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("parentIds", Required = Newtonsoft.Json.Required.Default)]
        public ListStringOperationFilterInput ParentIds { get; set; }
        
        /// <summary>
        /// Units uses the integer comparison filter, whose operators are int? and stay null when
        /// unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("units", Required = Newtonsoft.Json.Required.Default)]
        public ComparableInt32OperationFilterInput Units { get; set; }
    }
}

#pragma warning restore 1591
