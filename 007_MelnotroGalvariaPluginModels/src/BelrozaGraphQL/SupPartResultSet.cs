/*
 * Maps a page of part results: the Total and Hits counts, the SupPartResult list, warnings, and
 * aggregations over specs, manufacturers, distributors, categories and CAD state. It also carries
 * suggested and applied categories and filters. Each list stays null when its key is missing, so
 * callers must check before iterating.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupPartResultSet
    {
        /// <summary>
        /// Total and Hits are non-nullable ints, so missing keys read as 0 and a JSON null makes
        /// Json.NET throw.
        /// </summary>
        [JsonProperty("total")]
        public int Total { get; set; }
        
        [JsonProperty("hits")]
        public int Hits { get; set; }
        
        [JsonProperty("results")]
        public List<SupPartResult> Results { get; set; }
        
        [JsonProperty("specsViewAttributeGroups")]
        public List<SupAttributeGroup> SpecsViewAttributeGroups { get; set; }
        
        [JsonProperty("warnings")]
        public List<string> Warnings { get; set; }
        
        [JsonProperty("specAggs")]
        public List<SupSpecAgg> SpecAggs { get; set; }
        
        /// <summary>
        /// ManufacturerAgg and DistributorAgg share the SupCompanyBucket shape; only the JSON key
        /// decides which list a bucket lands in.
        /// </summary>
        [JsonProperty("manufacturerAgg")]
        public List<SupCompanyBucket> ManufacturerAgg { get; set; }
        
        [JsonProperty("distributorAgg")]
        public List<SupCompanyBucket> DistributorAgg { get; set; }
        
        [JsonProperty("categoryAgg")]
        public List<SupCategoryBucket> CategoryAgg { get; set; }
        
        [JsonProperty("cadAgg")]
        public List<SupCadBucket> CadAgg { get; set; }
        
        [JsonProperty("suggestedCategories")]
        public List<SupCategoryBucket> SuggestedCategories { get; set; }
        
        [JsonProperty("suggestedFilters")]
        public List<SupAttribute> SuggestedFilters { get; set; }
        
        [JsonProperty("allFilters")]
        public List<SupAttribute> AllFilters { get; set; }
        
        [JsonProperty("appliedCategory")]
        public SupCategory AppliedCategory { get; set; }
        
        [JsonProperty("appliedFilters")]
        public List<SupAppliedFilter> AppliedFilters { get; set; }
    }
}
