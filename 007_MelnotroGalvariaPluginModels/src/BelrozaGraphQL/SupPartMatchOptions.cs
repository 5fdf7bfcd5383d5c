/*
 * Optional switches for part matching: two nullable flags and a Filters JObject that passes any
 * JSON object through without a fixed shape.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class SupPartMatchOptions
{
    [JsonProperty(PropertyName = "requireAuthorizedSellers")]
    public bool? RequireAuthorizedSellers { get; set; }

    [JsonProperty(PropertyName = "requireStockAvailable")]
    public bool? RequireStockAvailable { get; set; }
    
    [JsonProperty(PropertyName = "filters")]
    public JObject? Filters { get; set; }
}
