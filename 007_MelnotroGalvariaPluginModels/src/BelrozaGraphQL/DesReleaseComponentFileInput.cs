/*
 * Pairs a fileId string with a relativePath string; no path format is enforced in this class.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesReleaseComponentFileInput
    {
        [Newtonsoft.Json.JsonProperty("fileId", Required = Newtonsoft.Json.Required.Default)]
        public string FileId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("relativePath", Required = Newtonsoft.Json.Required.Default)]
        public string RelativePath { get; set; }
    }
}

#pragma warning restore 1591
