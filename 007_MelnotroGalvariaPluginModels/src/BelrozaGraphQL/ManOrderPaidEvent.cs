using System;
using System.Linq;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// An ODS `ods.event.v1.order_paid` protobuf wire-format payload (number 781): emitted once an order has been
    /// paid in-full.
    /// </summary>
    public class ManOrderPaidEvent
    {
        /// <summary>
        /// Event ID used to reference this event onward
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Order that triggered the event
        /// </summary>
        [JsonProperty("order")]
        public ManOrder Order { get; set; }

        /// <summary>
        /// Type of event
        /// </summary>
        [JsonProperty("eventType")]
        public ManOrderEventType EventType { get; set; }

        /// <summary>
        /// UNIX timestamp (seconds from `1970-01-01T00:00:00Z`) of event occurence
        /// </summary>
        [JsonProperty("timestamp")]
        public int Timestamp { get; set; }
    }
}
