/*
 * Holds one user's name fields, creation time and id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class AdmUser
{
    [JsonProperty(PropertyName = "userName")]
    public string UserName { get; set; } = null!;
    
    /// <summary>
    /// First and last names are nullable, while UserName and Id start null through null! and depend
    /// on the JSON supplying them.
    /// </summary>
    [JsonProperty(PropertyName = "firstName")]
    public string? FirstName { get; set; }
    
    [JsonProperty(PropertyName = "lastName")]
    public string? LastName { get; set; }
    
    [JsonProperty(PropertyName = "createdDate")]
    public DateTime CreatedDate { get; set; }
    
    [JsonProperty(PropertyName = "id")]
    public string Id { get; set; } = null!;
}
