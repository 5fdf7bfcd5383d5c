/*
 * Names one comment through three strings: entityId, commentThreadId and commentId. All three are
 * sent together under their JSON keys.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesDeleteCommentInput
    {
        [Newtonsoft.Json.JsonProperty("entityId", Required = Newtonsoft.Json.Required.Default)]
        public string EntityId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("commentThreadId", Required = Newtonsoft.Json.Required.Default)]
        public string CommentThreadId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("commentId", Required = Newtonsoft.Json.Required.Default)]
        public string CommentId { get; set; }
    }
}

#pragma warning restore 1591
