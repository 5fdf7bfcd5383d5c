/*
 * Carries the same entityId, commentThreadId and commentId strings as the delete input, plus the
 * new text; none of them is checked in this class.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesUpdateCommentInput
    {
        [Newtonsoft.Json.JsonProperty("entityId", Required = Newtonsoft.Json.Required.Default)]
        public string EntityId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("commentThreadId", Required = Newtonsoft.Json.Required.Default)]
        public string CommentThreadId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("commentId", Required = Newtonsoft.Json.Required.Default)]
        public string CommentId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("text", Required = Newtonsoft.Json.Required.Default)]
        public string Text { get; set; }
    }
}

#pragma warning restore 1591
