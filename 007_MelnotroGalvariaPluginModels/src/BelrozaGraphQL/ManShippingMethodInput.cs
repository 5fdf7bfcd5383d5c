/*
 * Names a carrier and a service as free strings, unlike ManOrderShippedInput, which uses the
 * ManShippingCarrier type.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManShippingMethodInput
{
    [JsonProperty(PropertyName = "carrier")]
    public string? Carrier { get; set; }
    
    [JsonProperty(PropertyName = "service")]
    public string? Service { get; set; }
}
