/*
 * An integer X and Y point; an unset instance holds (0, 0), not null.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManPoint2DInput
{
    [JsonProperty(PropertyName = "x")]
    public int X { get; set; }
    
    [JsonProperty(PropertyName = "y")]
    public int Y { get; set; }
}
