/*
 * Records a Selection for a Part together with a ManSourcing value; the non-nullable Sourcing
 * falls back to the enum's zero value.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManPartSelectionInput
{
    [JsonProperty(PropertyName = "part")]
    public string Part { get; set; } = null!;
    
    [JsonProperty(PropertyName = "selection")]
    public string Selection { get; set; } = null!;
    
    [JsonProperty(PropertyName = "sourcing")]
    public ManSourcing Sourcing { get; set; }
}
