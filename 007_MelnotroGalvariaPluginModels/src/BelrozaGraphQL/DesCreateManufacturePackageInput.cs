/*
 * Gathers the fields for creating a manufacture package: project and version-control revision ids,
 * a name and description, a variant name, the strings in shareWith and a callback URL. All members
 * are strings or a string list.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesCreateManufacturePackageInput
    {
        [Newtonsoft.Json.JsonProperty("projectId", Required = Newtonsoft.Json.Required.Default)]
        public string ProjectId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("vcsRevisionId", Required = Newtonsoft.Json.Required.Default)]
        public string VcsRevisionId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public string Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default)]
        public string Description { get; set; }
        
        /// <summary>
        /// ShareWith is a list of strings; null means the list was not set, which differs from an
        /// empty list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("shareWith", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<string> ShareWith { get; set; }
        
        [Newtonsoft.Json.JsonProperty("variantName", Required = Newtonsoft.Json.Required.Default)]
        public string VariantName { get; set; }
        
        /// <summary>
        /// CallbackUrl is a plain string; nothing here checks that it is a well-formed URL.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("callbackUrl", Required = Newtonsoft.Json.Required.Default)]
        public string CallbackUrl { get; set; }
    }
}

#pragma warning restore 1591
