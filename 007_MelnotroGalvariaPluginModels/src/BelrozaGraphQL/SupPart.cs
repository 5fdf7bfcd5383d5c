/*
 * Maps one part from the JSON response and links most other Sup types: its manufacturer, category,
 * series, sellers with their offers, documents, images, specs and CAD data. Similar parts nest
 * more SupPart objects, and companion products wrap them in SupSponsoredPart. The object graph can
 * therefore reach back into this same type as deep as the JSON goes. Counts stays a raw JObject
 * that is read by key, not through a typed class.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupPart
    {
        [JsonProperty("_cacheId")]
        public string CacheId { get; set; }
        
        [JsonProperty("id")]
        public string Id { get; set; }
        
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("mpn")]
        public string Mpn { get; set; }
        
        [JsonProperty("genericMpn")]
        public string GenericMpn { get; set; }
        
        [JsonProperty("manufacturer")]
        public SupCompany Manufacturer { get; set; }
        
        [JsonProperty("manufacturerUrl")]
        public string ManufacturerUrl { get; set; }
        
        [JsonProperty("freeSampleUrl")]
        public string FreeSampleUrl { get; set; }
        
        [JsonProperty("documentCollections")]
        public List<SupDocumentCollection> DocumentCollections { get; set; }
        
        [JsonProperty("shortDescription")]
        public string ShortDescription { get; set; }
        
        [JsonProperty("descriptions")]
        public List<SupDescription> Descriptions { get; set; }
        
        [JsonProperty("images")]
        public List<SupImage> Images { get; set; }
        
        [JsonProperty("specs")]
        public List<SupSpec> Specs { get; set; }
        
        [JsonProperty("slug")]
        public string Slug { get; set; }
        
        [JsonProperty("octopartUrl")]
        public string OctopartUrl { get; set; }
        
        /// <summary>
        /// SimilarParts holds full SupPart objects, and each can carry its own SimilarParts; the
        /// nesting depth depends only on what the response contains.
        /// </summary>
        [JsonProperty("similarParts")]
        public List<SupPart> SimilarParts { get; set; }
        
        [JsonProperty("companionProducts")]
        public List<SupSponsoredPart> CompanionProducts { get; set; }
        
        [JsonProperty("category")]
        public SupCategory Category { get; set; }
        
        [JsonProperty("series")]
        public SupPartSeries Series { get; set; }
        
        [JsonProperty("bestImage")]
        public SupImage BestImage { get; set; }
        
        [JsonProperty("bestDatasheet")]
        public SupDocument BestDatasheet { get; set; }
        
        [JsonProperty("referenceDesigns")]
        public List<SupReferenceDesign> ReferenceDesigns { get; set; }
        
        [JsonProperty("cad")]
        public SupPartCad Cad { get; set; }
        
        [JsonProperty("cadRequestUrl")]
        public string CadRequestUrl { get; set; }
        
        [JsonProperty("v3uid")]
        public string V3Uid { get; set; }
        
        /// <summary>
        /// Counts is kept as a JObject, so its keys and value types are whatever the response
        /// holds; they must be read through JObject access, not typed properties.
        /// </summary>
        [JsonProperty("counts")]
        public JObject Counts { get; set; }
        
        [JsonProperty("medianPrice1000")]
        public SupPricePoint MedianPrice1000 { get; set; }
        
        /// <summary>
        /// TotalAvail is an int and AvgAvail a double, both non-nullable, so missing keys read as 0
        /// and a JSON null makes Json.NET throw.
        /// </summary>
        [JsonProperty("totalAvail")]
        public int TotalAvail { get; set; }
        
        [JsonProperty("avgAvail")]
        public double AvgAvail { get; set; }
        
        [JsonProperty("sellers")]
        public List<SupPartSeller> Sellers { get; set; }
        
        /// <summary>
        /// EstimatedFactoryLeadDays is nullable, so an absent lead time stays null instead of
        /// reading as 0.
        /// </summary>
        [JsonProperty("estimatedFactoryLeadDays")]
        public int? EstimatedFactoryLeadDays { get; set; }
        
        [JsonProperty("akaMpns")]
        public List<string> AkaMpns { get; set; }
        
        [JsonProperty("extras")]
        public SupPartExtras Extras { get; set; }
    }
}
