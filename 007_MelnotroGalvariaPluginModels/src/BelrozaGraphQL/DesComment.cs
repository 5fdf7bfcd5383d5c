/*
 * Holds one comment: its id, text, creating and modifying users, timestamps and any mentions.
 * DesCommentThread collects these in its Comments list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesComment
{
    [JsonProperty(PropertyName = "createdBy")]
    public DesUser? CreatedBy { get; set; }
    
    [JsonProperty(PropertyName = "modifiedBy")]
    public DesUser? ModifiedBy { get; set; }
    
    [JsonProperty(PropertyName = "mentions")]
    public List<DesMention>? Mentions { get; set; }
    
    /// <summary>
    /// CommentId and Text start null through null!. CreatedAt and ModifiedAt become
    /// DateTime.MinValue if their keys are missing.
    /// </summary>
    [JsonProperty(PropertyName = "commentId")]
    public string CommentId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "text")]
    public string Text { get; set; } = null!;
    
    [JsonProperty(PropertyName = "createdAt")]
    public DateTime CreatedAt { get; set; }
    
    [JsonProperty(PropertyName = "modifiedAt")]
    public DateTime ModifiedAt { get; set; }
}
