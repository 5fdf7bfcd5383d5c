/*
 * One supplier's purchase option for a part choice: the supplier name, a nullable inventory count
 * and its ManOfferInput offers.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManPurchaseOptionInput
{
    [JsonProperty(PropertyName = "supplier")]
    public string? Supplier { get; set; }
    
    [JsonProperty(PropertyName = "inventory")]
    public int? Inventory { get; set; }
    
    [JsonProperty(PropertyName = "offers")]
    public IEnumerable<ManOfferInput>? Offers { get; set; }
}
