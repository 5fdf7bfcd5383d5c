/*
 * Pairs an action string with its DesCommentNotificationData payload; both are declared non-null
 * but start null until set.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesCommentNotification
{
    [JsonProperty(PropertyName = "action")]
    public string Action { get; set; } = null!;
    
    [JsonProperty(PropertyName = "data")]
    public DesCommentNotificationData Data { get; set; } = null!;
}
