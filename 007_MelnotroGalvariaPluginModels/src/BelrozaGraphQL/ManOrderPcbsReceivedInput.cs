/*
 * Wraps one OrderId; a fresh instance serializes it as null under default settings.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManOrderPcbsReceivedInput
{
    [JsonProperty(PropertyName = "orderId")]
    public string OrderId { get; set; } = null!;
}
