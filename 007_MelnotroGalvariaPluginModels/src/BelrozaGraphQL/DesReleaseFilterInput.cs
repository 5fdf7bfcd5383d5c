/*
 * Builds a release filter as a tree: And and Or nest further release filters, id, description and
 * releaseId take string conditions, and createdAt takes a date condition.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesReleaseFilterInput
    {
        [Newtonsoft.Json.JsonProperty("and", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesReleaseFilterInput> And { get; set; }
        
        [Newtonsoft.Json.JsonProperty("or", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesReleaseFilterInput> Or { get; set; }
        
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Id { get; set; }
        
        /// <summary>
        /// CreatedAt uses ComparableDateTimeOperationFilterInput, a different type from the
        /// nullable-date filter used on projects, so the two are not interchangeable.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdAt", Required = Newtonsoft.Json.Required.Default)]
        public ComparableDateTimeOperationFilterInput CreatedAt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Description { get; set; }
        
        [Newtonsoft.Json.JsonProperty("releaseId", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput ReleaseId { get; set; }
    }
}

#pragma warning restore 1591
