/*
 * A box given by two ManPoint2DInput corners, TopLeft and BottomRight; both start null and
 * serialize as null unless they are set.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManAABBInput
{
    [JsonProperty(PropertyName = "topLeft")]
    public ManPoint2DInput TopLeft { get; set; } = null!;
    
    [JsonProperty(PropertyName = "bottomRight")]
    public ManPoint2DInput BottomRight { get; set; } = null!;
}
