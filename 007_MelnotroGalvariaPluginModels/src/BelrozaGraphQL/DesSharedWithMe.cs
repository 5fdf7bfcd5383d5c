/*
 * Gathers three lists read from JSON: projects, manufacture packages and comment threads. Each
 * list is left null when its key is absent.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesSharedWithMe
    {
        [JsonProperty("projects")]
        public List<DesProject> Projects { get; set; }

        [JsonProperty("manufacturePackages")]
        public List<DesManufacturePackage> ManufacturePackages { get; set; }

        [JsonProperty("commentThreads")]
        public List<DesCommentThread> CommentThreads { get; set; }
    }
}
