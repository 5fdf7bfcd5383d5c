/*
 * Wraps three nested StringOperationFilterInput conditions under the all, none and some keys, plus
 * a nullable any flag; members that are not set stay null.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ListStringOperationFilterInput
{
    [JsonProperty(PropertyName = "all")]
    public StringOperationFilterInput? All { get; set; }
    
    [JsonProperty(PropertyName = "none")]
    public StringOperationFilterInput? None { get; set; }
    
    [JsonProperty(PropertyName = "some")]
    public StringOperationFilterInput? Some { get; set; }
    
    [JsonProperty(PropertyName = "any")]
    public bool? Any { get; set; }
}
