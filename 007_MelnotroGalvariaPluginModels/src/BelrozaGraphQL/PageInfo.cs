/*
 * GraphQL cursor paging state: whether neighbouring pages exist and which cursors bound the
 * current page.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class PageInfo
    {
        /// <summary>
        /// Non-nullable, so an absent field reads as false.
        /// </summary>
        [JsonProperty("hasNextPage")]
        public bool HasNextPage { get; set; }

        [JsonProperty("hasPreviousPage")]
        public bool HasPreviousPage { get; set; }

        [JsonProperty("startCursor")]
        public string StartCursor { get; set; }

        [JsonProperty("endCursor")]
        public string EndCursor { get; set; }
    }
}
