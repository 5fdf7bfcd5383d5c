/*
 * Gathers the fields for uploading a project: workspace URL, a file id, name, description and a
 * folder path, all strings.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesUploadProjectInput
    {
        [Newtonsoft.Json.JsonProperty("workspaceUrl", Required = Newtonsoft.Json.Required.Default)]
        public string WorkspaceUrl { get; set; }
        
        [Newtonsoft.Json.JsonProperty("fileId", Required = Newtonsoft.Json.Required.Default)]
        public string FileId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public string Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default)]
        public string Description { get; set; }
        
        /// <summary>
        /// FolderPath is a plain string; nothing in this class checks its separators or format.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("folderPath", Required = Newtonsoft.Json.Required.Default)]
        public string FolderPath { get; set; }
    }
}

#pragma warning restore 1591
