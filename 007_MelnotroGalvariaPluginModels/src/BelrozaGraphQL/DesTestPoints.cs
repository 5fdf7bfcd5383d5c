/*
 * Describes a test point package: its name, a download URL string and the list of downloadable
 * test point files.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesTestPoints
    {
        [JsonProperty("testPointFiles")]
        public List<DesDownloadableFile> TestPointFiles { get; set; }

        [JsonProperty("packageName")]
        public string PackageName { get; set; }

        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }
    }
}
