/*
 * Builds a component filter as a tree: And and Or hold more filters of this same class, while
 * name, comment and description take string conditions and revision takes a revision filter that
 * can nest in the same way.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesComponentFilterInput
    {
        /// <summary>
        /// A filter can nest to any depth, for example And = [a, b] where b holds its own Or list;
        /// a null list adds no branch.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("and", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesComponentFilterInput> And { get; set; }
        
        [Newtonsoft.Json.JsonProperty("or", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesComponentFilterInput> Or { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Comment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Description { get; set; }
        
        [Newtonsoft.Json.JsonProperty("revision", Required = Newtonsoft.Json.Required.Default)]
        public DesRevisionFilterInput Revision { get; set; }
    }
}

#pragma warning restore 1591
