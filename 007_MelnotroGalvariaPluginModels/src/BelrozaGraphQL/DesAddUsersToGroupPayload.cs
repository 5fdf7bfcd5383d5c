/*
 * Result wrapper holding only an error list; a null or empty Errors list reports no errors.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesAddUsersToGroupPayload
{
    [JsonProperty(PropertyName = "errors")]
    public List<DesPayloadError>? Errors { get; set; }
}
