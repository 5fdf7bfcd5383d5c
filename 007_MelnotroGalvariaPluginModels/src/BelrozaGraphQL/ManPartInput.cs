/*
 * Describes one part of a board: its id, component id, mounting type, pin count, candidate part
 * choices and placements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManPartInput
{
    /// <summary>
    /// Id and ComponentId start null through null!; every other property is nullable and may be
    /// left out.
    /// </summary>
    [JsonProperty(PropertyName = "id")]
    public string Id { get; set; } = null!;
    
    [JsonProperty(PropertyName = "componentId")]
    public string ComponentId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "type")]
    public ManMountingType? Type { get; set; }
    
    [JsonProperty(PropertyName = "pinCount")]
    public int? PinCount { get; set; }

    [JsonProperty(PropertyName = "partChoices")]
    public IEnumerable<ManPartChoiceInput>? PartChoices { get; set; }
    
    [JsonProperty(PropertyName = "placements")]
    public IEnumerable<ManPlacementInput>? Placements { get; set; }
}
