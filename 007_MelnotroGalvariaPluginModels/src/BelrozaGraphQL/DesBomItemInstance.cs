/*
 * Holds one designator and whether it is fitted; a missing isFitted key leaves IsFitted false.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesBomItemInstance
{
    [JsonProperty(PropertyName = "designator")]
    public string Designator { get; set; } = null!;
    
    [JsonProperty(PropertyName = "isFitted")]
    public bool IsFitted { get; set; }
}
