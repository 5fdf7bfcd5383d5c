/*
 * Maps extra part data: a part id, a description, an optional RoHS flag, datasheet URLs, a life
 * cycle, parameters and technical details. Alternatives nests further SupPartExtras, so each
 * alternative can hold its own alternatives.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupPartExtras
    {
        [JsonProperty("alternatives")]
        public List<SupPartExtras> Alternatives { get; set; }
        
        [JsonProperty("partId")]
        public string PartId { get; set; }
        
        [JsonProperty("description")]
        public string Description { get; set; }
        
        /// <summary>
        /// IsRohsCompliant is a bool?, so null means the JSON gave no value, which is distinct from
        /// false.
        /// </summary>
        [JsonProperty("isRohsCompliant")]
        public bool? IsRohsCompliant { get; set; }
        
        [JsonProperty("datasheetUrls")]
        public List<string> DatasheetUrls { get; set; }
        
        [JsonProperty("lifeCycle")]
        public SupPartLifeCycle LifeCycle { get; set; }
        
        [JsonProperty("parameters")]
        public List<SupPartExtrasParameter> Parameters { get; set; }
        
        [JsonProperty("technicalDetails")]
        public List<SupPartExtrasTechnicalDetail> TechnicalDetails { get; set; }
    }
}
