/*
 * Holds an id and a nullable list of DesBomItem entries; a missing bomItems key leaves the list
 * null, not empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesBom
{
    [JsonProperty(PropertyName = "id")]
    public string Id { get; set; } = null!;
    
    [JsonProperty(PropertyName = "bomItems")]
    public List<DesBomItem>? BomItems { get; set; }
}
