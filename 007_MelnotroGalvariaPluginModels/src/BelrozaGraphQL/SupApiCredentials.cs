/*
 * Carries one API's login details: its name, a client id and secret, and a username and password.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class SupApiCredentials
{
    /// <summary>
    /// All five strings are declared non-null but start null, and they stay null until assigned.
    /// </summary>
    [JsonProperty(PropertyName = "apiName")]
    public string ApiName { get; set; } = null!;

    [JsonProperty(PropertyName = "clientId")]
    public string ClientId { get; set; } = null!;

    [JsonProperty(PropertyName = "clientSecret")]
    public string ClientSecret { get; set; } = null!;

    [JsonProperty(PropertyName = "username")]
    public string Username { get; set; } = null!;

    [JsonProperty(PropertyName = "password")]
    public string Password { get; set; } = null!;
}
