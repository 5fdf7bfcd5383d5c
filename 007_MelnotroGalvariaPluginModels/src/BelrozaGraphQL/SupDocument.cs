/*
 * Maps one document record: its name, URL, MIME type, credit string and URL, an optional page
 * count and a creation time.
 */
using Newtonsoft.Json;
using System;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupDocument
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("pageCount")]
        public int? PageCount { get; set; }
        
        /// <summary>
        /// CreatedAt is a non-nullable DateTime, so a missing key leaves DateTime.MinValue, and a
        /// JSON null makes Json.NET throw.
        /// </summary>
        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }
        
        [JsonProperty("url")]
        public string Url { get; set; }
        
        [JsonProperty("creditString")]
        public string CreditString { get; set; }
        
        [JsonProperty("creditUrl")]
        public string CreditUrl { get; set; }
        
        [JsonProperty("mimeType")]
        public string MimeType { get; set; }
    }
}
