/*
 * Carries the data for a new comment thread: entityId, documentId, objectId and releaseId strings,
 * the opening text, and an optional area on the page.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesCreateCommentThreadInput
    {
        [Newtonsoft.Json.JsonProperty("entityId", Required = Newtonsoft.Json.Required.Default)]
        public string EntityId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("documentId", Required = Newtonsoft.Json.Required.Default)]
        public string DocumentId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("text", Required = Newtonsoft.Json.Required.Default)]
        public string Text { get; set; }
        
        [Newtonsoft.Json.JsonProperty("objectId", Required = Newtonsoft.Json.Required.Default)]
        public string ObjectId { get; set; }
        
        /// <summary>
        /// Area is a DesRectangleInput built from two DesPosition2DInput corners with integer x and
        /// y; leaving it null sends no area.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("area", Required = Newtonsoft.Json.Required.Default)]
        public DesRectangleInput Area { get; set; }
        
        [Newtonsoft.Json.JsonProperty("releaseId", Required = Newtonsoft.Json.Required.Default)]
        public string ReleaseId { get; set; }
    }
}

#pragma warning restore 1591
