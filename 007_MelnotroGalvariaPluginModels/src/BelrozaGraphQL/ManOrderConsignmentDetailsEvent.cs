using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// An ODS `ods.event.v1.order_consignment_details` protobuf wire-format payload (number 789): emitted when the
    /// consignment details for an inbound order have been provided.
    /// The details should be sets of component references and quantities corresponding to those
    /// that will be delivered.
    /// </summary>
    public class ManOrderConsignmentDetailsEvent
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

        /// <summary>
        /// Additional freight shipping information
        /// </summary>
        [JsonProperty("shipping")]
        public ManShippingDetails Shipping { get; set; }

        /// <summary>
        /// Specifies the end of the date range, that covers components
        /// will be received by
        /// </summary>
        [JsonProperty("receiveBy")]
        public DateTime ReceiveBy { get; set; }

        /// <summary>
        /// An identifier for the consignment
        /// </summary>
        [JsonProperty("consignmentId")]
        public string ConsignmentId { get; set; }

        /// <summary>
        /// Document attachments
        /// </summary>
        [JsonProperty("documents")]
        public ManConsignmentDocs Documents { get; set; }

        /// <summary>
        /// The parts that will be sent
        /// </summary>
        [JsonProperty("parts")]
        public List<ManPartQuantity> Parts { get; set; }
    }
}
