/*
 * Locates a comment by document, object, release and a rectangular area. Every property is
 * nullable, so any subset may be sent or received.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesCommentContext
{
    [JsonProperty(PropertyName = "documentId")]
    public string? DocumentId { get; set; }
    
    [JsonProperty(PropertyName = "objectId")]
    public string? ObjectId { get; set; }
    
    [JsonProperty(PropertyName = "area")]
    public DesRectangle? Area { get; set; }
    
    [JsonProperty(PropertyName = "releaseId")]
    public string? ReleaseId { get; set; }
}
