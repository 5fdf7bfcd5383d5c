/*
 * Holds one application record read from or written to JSON, with each property bound by
 * JsonProperty to its camelCase key. It nests a list of AdmApplicationScope entries, an
 * AdmSupplyCounts block and an AdmApplicationSecurity block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class AdmApplication
{
    [JsonProperty(PropertyName = "scopes")]
    public List<AdmApplicationScope>? Scopes { get; set; }
    
    [JsonProperty(PropertyName = "supplyCounts")]
    public AdmSupplyCounts? SupplyCounts { get; set; }
    
    [JsonProperty(PropertyName = "security")]
    public AdmApplicationSecurity? Security { get; set; }
    
    /// <summary>
    /// OrganizationId, Name and Id are declared non-null but start null through null!, so they stay
    /// null if the JSON leaves them out. A missing deleted key leaves Deleted false.
    /// </summary>
    [JsonProperty(PropertyName = "organizationId")]
    public string OrganizationId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "name")]
    public string Name { get; set; } = null!;
    
    [JsonProperty(PropertyName = "description")]
    public string? Description { get; set; }
    
    [JsonProperty(PropertyName = "deleted")]
    public bool Deleted { get; set; }
    
    [JsonProperty(PropertyName = "createdDate")]
    public DateTime CreatedDate { get; set; }
    
    [JsonProperty(PropertyName = "id")]
    public string Id { get; set; } = null!;
}
