/*
 * Holds the PartCounter and PartLimit integers; a missing key leaves either one at 0.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class AdmSupplyCounts
{
    [JsonProperty(PropertyName = "partCounter")]
    public int PartCounter { get; set; }
    
    [JsonProperty(PropertyName = "partLimit")]
    public int PartLimit { get; set; }
}
