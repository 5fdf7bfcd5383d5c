/*
 * Pairs a part id with an integer Amount, which is 0 unless it is set.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManPartQuantityInput
{
    [JsonProperty(PropertyName = "id")]
    public string Id { get; set; } = null!;

    [JsonProperty(PropertyName = "amount")]
    public int Amount { get; set; }
}
