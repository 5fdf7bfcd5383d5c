/*
 * Describes one library symbol: its pins, its folder and its identifying text fields. It also
 * holds three URL strings, for a full-size image, a thumbnail and a data download.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesSymbol
    {
        [JsonProperty("imageFullSizeUrl")]
        public string ImageFullSizeUrl { get; set; }

        [JsonProperty("imageThumbnailUrl")]
        public string ImageThumbnailUrl { get; set; }

        [JsonProperty("dataDownloadUrl")]
        public string DataDownloadUrl { get; set; }

        [JsonProperty("pins")]
        public List<DesPin> Pins { get; set; }

        [JsonProperty("folder")]
        public DesFolder Folder { get; set; }

        /// <summary>
        /// Kept as a string. Inside this class the name Guid resolves to this property, so any use
        /// of the System.Guid type here needs the full name.
        /// </summary>
        [JsonProperty("guid")]
        public string Guid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
