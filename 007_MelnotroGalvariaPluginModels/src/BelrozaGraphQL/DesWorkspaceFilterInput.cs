/*
 * Filters workspaces by string conditions on id, name, url and description and a boolean condition
 * on isDefault, with And and Or nesting further workspace filters.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkspaceFilterInput
    {
        [Newtonsoft.Json.JsonProperty("and", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesWorkspaceFilterInput> And { get; set; }
        
        [Newtonsoft.Json.JsonProperty("or", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesWorkspaceFilterInput> Or { get; set; }
        
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Id { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("url", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Url { get; set; }
        
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Description { get; set; }
        
        /// <summary>
        /// IsDefault uses BooleanOperationFilterInput instead of a bare bool?, so it follows the
        /// same operator-object pattern as the other members.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isDefault", Required = Newtonsoft.Json.Required.Default)]
        public BooleanOperationFilterInput IsDefault { get; set; }
    }
}

#pragma warning restore 1591
