/*
 * Pairs an application id with one scope string; both are nullable, so either key may be missing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class AdmApplicationScope
{
    [JsonProperty(PropertyName = "applicationId")]
    public string? ApplicationId { get; set; }
    
    [JsonProperty(PropertyName = "scope")]
    public string? Scope { get; set; }
}
