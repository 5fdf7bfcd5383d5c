/*
 * One offer: a nullable ManPriceInput and a nullable minimum quantity, listed under
 * ManPurchaseOptionInput.Offers.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManOfferInput
{
    [JsonProperty(PropertyName = "price")]
    public ManPriceInput? Price { get; set; }
    
    [JsonProperty(PropertyName = "minQty")]
    public int? MinQty { get; set; }
}
