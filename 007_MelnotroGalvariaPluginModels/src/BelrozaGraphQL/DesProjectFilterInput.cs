/*
 * Builds a project filter as a tree: And and Or nest further project filters, url, projectId, name
 * and description take string conditions, and createdAt and updatedAt take nullable date
 * conditions.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesProjectFilterInput
    {
        /// <summary>
        /// And and Or hold instances of this same class, so conditions combine recursively; a null
        /// list adds no branch.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("and", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesProjectFilterInput> And { get; set; }
        
        [Newtonsoft.Json.JsonProperty("or", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesProjectFilterInput> Or { get; set; }
        
        [Newtonsoft.Json.JsonProperty("url", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Url { get; set; }
        
        [Newtonsoft.Json.JsonProperty("projectId", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput ProjectId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Description { get; set; }
        
        /// <summary>
        /// CreatedAt and UpdatedAt use the nullable date filter, whose single values are DateTime?
        /// and stay null when unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdAt", Required = Newtonsoft.Json.Required.Default)]
        public ComparableNullableOfDateTimeOperationFilterInput CreatedAt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("updatedAt", Required = Newtonsoft.Json.Required.Default)]
        public ComparableNullableOfDateTimeOperationFilterInput UpdatedAt { get; set; }
    }
}

#pragma warning restore 1591
