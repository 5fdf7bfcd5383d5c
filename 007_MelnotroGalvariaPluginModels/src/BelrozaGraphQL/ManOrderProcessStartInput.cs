/*
 * Carries just the OrderId of the order concerned, which is null until it is set.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManOrderProcessStartInput
{
    [JsonProperty(PropertyName = "orderId")]
    public string OrderId { get; set; } = null!;
}
