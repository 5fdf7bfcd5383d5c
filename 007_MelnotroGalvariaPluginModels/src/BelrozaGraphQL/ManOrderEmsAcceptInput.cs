/*
 * Pairs an OrderId with an EmsReference string; both are declared non-null yet start null until
 * assigned.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManOrderEmsAcceptInput
{
    [JsonProperty(PropertyName = "orderId")]
    public string OrderId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "emsReference")]
    public string EmsReference { get; set; } = null!;
}
