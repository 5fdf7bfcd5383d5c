/*
 * Holds only an OrderId, which a new instance leaves null until it is assigned.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManOrderReviewInput
{
    [JsonProperty(PropertyName = "orderId")]
    public string OrderId { get; set; } = null!;
}
