/*
 * Describes one stack-up layer: its type, thickness, copper weight, overlay and mask colours,
 * process and material.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManLayerInput
{
    /// <summary>
    /// Every property is nullable, so a layer can send only some fields and leave the rest null.
    /// </summary>
    [JsonProperty(PropertyName = "type")]
    public ManLayerType? Type { get; set; }
    
    [JsonProperty(PropertyName = "thickness")]
    public int? Thickness { get; set; }
    
    [JsonProperty(PropertyName = "copperWeight")]
    public double? CopperWeight { get; set; }
    
    [JsonProperty(PropertyName = "overlayColour")]
    public ManSilkScreenColour? OverlayColour { get; set; }
    
    [JsonProperty(PropertyName = "maskColour")]
    public ManSolderMaskColour? MaskColour { get; set; }
    
    [JsonProperty(PropertyName = "process")]
    public string? Process { get; set; }
    
    [JsonProperty(PropertyName = "material")]
    public string? Material { get; set; }
}
