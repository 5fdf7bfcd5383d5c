/*
 * Holds one comment thread: its assigned, creating and modifying users, the DesComment list,
 * status and number, timestamps, a screenshot URL and the DesCommentContext that locates it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesCommentThread
{
    [JsonProperty(PropertyName = "assignedTo")]
    public DesUser? AssignedTo { get; set; }
    
    [JsonProperty(PropertyName = "createdBy")]
    public DesUser? CreatedBy { get; set; }
    
    [JsonProperty(PropertyName = "modifiedBy")]
    public DesUser? ModifiedBy { get; set; }
    
    [JsonProperty(PropertyName = "comments")]
    public List<DesComment>? Comments { get; set; }

    [JsonProperty(PropertyName = "commentThreadId")]
    public string CommentThreadId { get; set; } = null!;
    
    /// <summary>
    /// Status is a plain int whose values are not interpreted here; a missing key leaves it 0.
    /// </summary>
    [JsonProperty(PropertyName = "status")]
    public int Status { get; set; }

    [JsonProperty(PropertyName = "createdAt")]
    public DateTime CreatedAt { get; set; }
    
    [JsonProperty(PropertyName = "modifiedAt")]
    public DateTime ModifiedAt { get; set; }

    [JsonProperty(PropertyName = "originalStateScreenshotUrl")]
    public string? OriginalStateScreenshotUrl { get; set; }

    /// <summary>
    /// ThreadNumber likewise defaults to 0 when absent, which cannot be told apart from a 0
    /// actually sent in the JSON.
    /// </summary>
    [JsonProperty(PropertyName = "threadNumber")]
    public int ThreadNumber { get; set; }
    
    [JsonProperty(PropertyName = "context")]
    public DesCommentContext? Context { get; set; }
}
