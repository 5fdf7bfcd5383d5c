/*
 * One violation attached to a quote through ManQuoteInput.Violations: the field concerned, a
 * ManViolationType and a description, each nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManViolationInput
{
    [JsonProperty(PropertyName = "field")]
    public string? Field { get; set; }

    [JsonProperty(PropertyName = "type")]
    public ManViolationType? Type { get; set; }
    
    [JsonProperty(PropertyName = "description")]
    public string? Description { get; set; }
}
