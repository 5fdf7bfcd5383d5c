/*
 * Carries the client id and secret of one application, linked back to it by ApplicationId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class AdmApplicationSecurity
{
    [JsonProperty(PropertyName = "applicationId")]
    public string ApplicationId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "clientId")]
    public string ClientId { get; set; } = null!;
    
    /// <summary>
    /// Nullable, unlike ClientId, so a payload without this key simply leaves it null.
    /// </summary>
    [JsonProperty(PropertyName = "clientSecret")]
    public string? ClientSecret { get; set; }
}
