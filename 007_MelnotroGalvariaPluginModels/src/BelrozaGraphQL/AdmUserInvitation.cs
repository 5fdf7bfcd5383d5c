/*
 * Records an invitation by email into an organization and whether it was accepted.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class AdmUserInvitation
{
    [JsonProperty(PropertyName = "organizationId")]
    public string OrganizationId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "email")]
    public string Email { get; set; } = null!;
    
    /// <summary>
    /// A missing accepted key leaves Accepted false.
    /// </summary>
    [JsonProperty(PropertyName = "accepted")]
    public bool Accepted { get; set; }
}
