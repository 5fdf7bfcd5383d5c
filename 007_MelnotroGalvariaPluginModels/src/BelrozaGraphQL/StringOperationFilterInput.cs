/*
 * Builds a recursive string condition. And and Or hold further StringOperationFilterInput
 * instances, and the other keys carry one comparison string or, for in and nin, a list of strings.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class StringOperationFilterInput
{
    [JsonProperty(PropertyName = "and")]
    public IEnumerable<StringOperationFilterInput>? And { get; set; }
    
    [JsonProperty(PropertyName = "or")]
    public IEnumerable<StringOperationFilterInput>? Or { get; set; }
    
    /// <summary>
    /// Each member that is not set stays null; under default serializer settings, nulls are still
    /// written as JSON null rather than left out.
    /// </summary>
    [JsonProperty(PropertyName = "eq")]
    public string? Eq { get; set; }
    
    [JsonProperty(PropertyName = "neq")]
    public string? Neq { get; set; }
    
    [JsonProperty(PropertyName = "contains")]
    public string? Contains { get; set; }
    
    [JsonProperty(PropertyName = "ncontains")]
    public string? Ncontains { get; set; }
    
    /// <summary>
    /// In and Nin take sequences, which Newtonsoft reads back as List&lt;string&gt;.
    /// </summary>
    [JsonProperty(PropertyName = "in")]
    public IEnumerable<string>? In { get; set; }
    
    [JsonProperty(PropertyName = "nin")]
    public IEnumerable<string>? Nin { get; set; }
    
    [JsonProperty(PropertyName = "startsWith")]
    public string? StartsWith { get; set; }
    
    [JsonProperty(PropertyName = "nstartsWith")]
    public string? NstartsWith { get; set; }
    
    [JsonProperty(PropertyName = "endsWith")]
    public string? EndsWith { get; set; }
    
    [JsonProperty(PropertyName = "nendsWith")]
    public string? NendsWith { get; set; }
}
