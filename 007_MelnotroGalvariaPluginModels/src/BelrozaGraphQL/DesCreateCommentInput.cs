/*
 * Carries one comment payload as three strings: entityId, commentThreadId and text. The class
 * checks none of them, so null or empty text is not rejected here.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesCreateCommentInput
    {
        [Newtonsoft.Json.JsonProperty("entityId", Required = Newtonsoft.Json.Required.Default)]
        public string EntityId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("commentThreadId", Required = Newtonsoft.Json.Required.Default)]
        public string CommentThreadId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("text", Required = Newtonsoft.Json.Required.Default)]
        public string Text { get; set; }
    }
}

#pragma warning restore 1591
