using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// A GraphQL `Subscription` object type
    /// </summary>
    public class Subscription
    {
        /// <summary>
        /// An `OnCommentUpdated` subscription. This allows the third party to integrate the comments with
        /// the comments in Melnotro
        /// </summary>
        [JsonProperty("desOnCommentUpdated")]
        public DesCommentNotification DesOnCommentUpdated { get; set; }
    }
}
