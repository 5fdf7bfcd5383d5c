/*
 * Describes one organization together with its users, invitations and applications, each list
 * holding the matching Adm type from this namespace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class AdmOrganization
{
    /// <summary>
    /// The three lists are nullable and stay null, not empty, when their keys are absent, so
    /// callers must check them before iterating.
    /// </summary>
    [JsonProperty(PropertyName = "users")]
    public List<AdmUser>? Users { get; set; }
    
    [JsonProperty(PropertyName = "invitations")]
    public List<AdmUserInvitation>? Invitations { get; set; }
    
    [JsonProperty(PropertyName = "applications")]
    public List<AdmApplication>? Applications { get; set; }
    
    [JsonProperty(PropertyName = "isDefault")]
    public bool IsDefault { get; set; }
    
    [JsonProperty(PropertyName = "name")]
    public string Name { get; set; } = null!;
    
    [JsonProperty(PropertyName = "createdDate")]
    public DateTime CreatedDate { get; set; }
    
    [JsonProperty(PropertyName = "id")]
    public string Id { get; set; } = null!;
}
