/*
 * Holds one nullable decimal Amount, which keeps the written decimal digits exactly.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManPriceInput
{
    [JsonProperty(PropertyName = "amount")]
    public decimal? Amount { get; set; }
}
