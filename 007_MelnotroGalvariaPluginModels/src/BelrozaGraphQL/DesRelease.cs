/*
 * Holds one release read from JSON through Newtonsoft.Json. It carries the release's variants and
 * manufacture packages alongside its identifiers and a description.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesRelease
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("variants")]
        public List<DesReleaseVariant> Variants { get; set; }

        [JsonProperty("manufacturePackages")]
        public List<DesManufacturePackage> ManufacturePackages { get; set; }

        /// <summary>
        /// This property is non-nullable, so a missing createdAt leaves DateTime.MinValue, and an
        /// explicit null makes Newtonsoft.Json throw.
        /// </summary>
        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("releaseId")]
        public string ReleaseId { get; set; }
    }
}
