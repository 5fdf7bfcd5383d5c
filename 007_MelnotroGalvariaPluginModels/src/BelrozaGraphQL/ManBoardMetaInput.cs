/*
 * Gathers a board's project id, outline segments, parts, stack-up layers and two integer limits
 * into one input object. ManPartInput and ManLayerInput carry the per-part and per-layer detail.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManBoardMetaInput
{
    [JsonProperty(PropertyName = "projectId")]
    public string? ProjectId { get; set; }

    /// <summary>
    /// The IEnumerable properties are enumerated when the object is serialized, and Newtonsoft
    /// fills them with List instances when reading.
    /// </summary>
    [JsonProperty(PropertyName = "boardOutline")]
    public IEnumerable<ManPathSegmentInput>? BoardOutline { get; set; }
    
    [JsonProperty(PropertyName = "parts")]
    public IEnumerable<ManPartInput>? Parts { get; set; }
    
    [JsonProperty(PropertyName = "minClearance")]
    public int? MinClearance { get; set; }
    
    [JsonProperty(PropertyName = "minAnnularRing")]
    public int? MinAnnularRing { get; set; }
    
    [JsonProperty(PropertyName = "stackUp")]
    public IEnumerable<ManLayerInput>? StackUp { get; set; }
}
