/*
 * Holds one area as X, a double, plus XMm2 and XMils2 as decimals, which keep the JSON's decimal
 * digits exactly where X may round.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesArea
{
    [JsonProperty(PropertyName = "x")]
    public double X { get; set; }
    
    [JsonProperty(PropertyName = "xMm2")]
    public decimal XMm2 { get; set; }
    
    [JsonProperty(PropertyName = "xMils2")]
    public decimal XMils2 { get; set; }
}
