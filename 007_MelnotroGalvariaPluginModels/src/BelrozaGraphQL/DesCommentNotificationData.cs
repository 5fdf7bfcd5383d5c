/*
 * Carries the flat fields of a comment notification as strings: project, document, thread and
 * comment identifiers, plus thread and comment details.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesCommentNotificationData
{
    /// <summary>
    /// Every property is a nullable string, so each one starts null and stays null when its key is
    /// absent; the null! initializers change nothing at run time.
    /// </summary>
    [JsonProperty(PropertyName = "projectId")]
    public string? ProjectId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "documentId")]
    public string? DocumentId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "documentName")]
    public string? DocumentName { get; set; } = null!;
    
    [JsonProperty(PropertyName = "commentThreadId")]
    public string? CommentThreadId { get; set; } = null!;
    
    /// <summary>
    /// Dates here are kept as raw strings and are not parsed into DateTime, so their format is
    /// whatever the JSON carries.
    /// </summary>
    [JsonProperty(PropertyName = "threadDate")]
    public string? ThreadDate { get; set; }

    [JsonProperty(PropertyName = "threadData")]
    public string? ThreadData { get; set; } = null!;
    
    [JsonProperty(PropertyName = "threadStatus")]
    public string? ThreadStatus { get; set; } = null!;
    
    [JsonProperty(PropertyName = "commentId")]
    public string? CommentId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "commentAuthor")]
    public string? CommentAuthor { get; set; } = null!;
    
    [JsonProperty(PropertyName = "commentDate")]
    public string? CommentDate { get; set; } = null!;
    
    [JsonProperty(PropertyName = "commentText")]
    public string? CommentText { get; set; } = null!;
}
