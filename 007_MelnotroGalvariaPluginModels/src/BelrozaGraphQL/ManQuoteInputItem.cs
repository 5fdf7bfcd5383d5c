/*
 * One quote line: a ManQuoteCategory, a decimal amount and an identifying string, each nullable
 * and left null when unset.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManQuoteInputItem
{
    [JsonProperty(PropertyName = "category")]
    public ManQuoteCategory? Category { get; set; }
    
    [JsonProperty(PropertyName = "amount")]
    public decimal? Amount { get; set; }
    
    [JsonProperty(PropertyName = "ident")]
    public string? Ident { get; set; }
}
