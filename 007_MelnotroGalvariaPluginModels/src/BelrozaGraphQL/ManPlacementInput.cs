/*
 * Places one Refdes with a location point, a side and a ManAABBInput box; only Refdes is declared
 * non-null.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManPlacementInput
{
    [JsonProperty(PropertyName = "refdes")]
    public string Refdes { get; set; } = null!;

    [JsonProperty(PropertyName = "location")]
    public ManPoint2DInput? Location { get; set; }
    
    [JsonProperty(PropertyName = "side")]
    public ManSide? Side { get; set; }
    
    [JsonProperty(PropertyName = "aabb")]
    public ManAABBInput? Aabb { get; set; }
}
