/*
 * Assembles one quote: an id and a type, ManQuoteInputItem lines, an integer leadtime and any
 * ManViolationInput entries. Every property is nullable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManQuoteInput
{
    [JsonProperty(PropertyName = "id")]
    public string? Id { get; set; }
    
    [JsonProperty(PropertyName = "type")]
    public string? Type { get; set; }
    
    [JsonProperty(PropertyName = "items")]
    public IEnumerable<ManQuoteInputItem>? Items { get; set; }
    
    /// <summary>
    /// Leadtime is a plain integer count, and its unit is not fixed here.
    /// </summary>
    [JsonProperty(PropertyName = "leadtime")]
    public int? Leadtime { get; set; }
    
    [JsonProperty(PropertyName = "violations")]
    public IEnumerable<ManViolationInput>? Violations { get; set; }
}
