/*
 * Maps a part's CAD availability. There are four Has flags, each paired with a DownloadUrl string
 * of the same suffix. Has3DModel has no matching URL. An add-to-library URL and footprint and
 * symbol image URLs complete the set.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupPartCad
    {
        [JsonProperty("addToLibraryUrl")]
        public string AddToLibraryUrl { get; set; }
        
        /// <summary>
        /// The JSON key has3dModel binds to Has3DModel only through this attribute, since the
        /// casing of the two names differs.
        /// </summary>
        [JsonProperty("has3dModel")]
        public bool Has3DModel { get; set; }
        
        [JsonProperty("hasMelnotro")]
        public bool HasMelnotro { get; set; }
        
        [JsonProperty("hasEagle")]
        public bool HasEagle { get; set; }
        
        [JsonProperty("hasOrcad")]
        public bool HasOrcad { get; set; }
        
        [JsonProperty("hasKicad")]
        public bool HasKicad { get; set; }
        
        [JsonProperty("downloadUrlMelnotro")]
        public string DownloadUrlMelnotro { get; set; }
        
        [JsonProperty("downloadUrlEagle")]
        public string DownloadUrlEagle { get; set; }
        
        [JsonProperty("downloadUrlOrcad")]
        public string DownloadUrlOrcad { get; set; }
        
        [JsonProperty("downloadUrlKicad")]
        public string DownloadUrlKicad { get; set; }
        
        [JsonProperty("footprintImageUrl")]
        public string FootprintImageUrl { get; set; }
        
        [JsonProperty("symbolImageUrl")]
        public string SymbolImageUrl { get; set; }
    }
}
