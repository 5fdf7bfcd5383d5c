/*
 * Holds a suggestion text together with the name and id of the category given as inCategory.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupSuggestion
    {
        [JsonProperty("text")]
        public string Text { get; set; }
        
        [JsonProperty("inCategoryName")]
        public string InCategoryName { get; set; }
        
        [JsonProperty("inCategoryId")]
        public string InCategoryId { get; set; }
    }
}
