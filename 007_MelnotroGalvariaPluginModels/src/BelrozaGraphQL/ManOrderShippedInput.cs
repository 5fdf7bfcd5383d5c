/*
 * Records that an order shipped, with its tracking number and a ManShippingCarrier; Carrier is
 * nullable and stays null when unset.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManOrderShippedInput
{
    [JsonProperty(PropertyName = "orderId")]
    public string OrderId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "trackingNumber")]
    public string TrackingNumber { get; set; } = null!;
    
    [JsonProperty(PropertyName = "carrier")]
    public ManShippingCarrier? Carrier { get; set; }
}
