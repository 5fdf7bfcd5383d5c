using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// A single order
    /// </summary>
    public class ManOrder
    {
        /// <summary>
        /// Unique ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// User provided order reference
        /// </summary>
        [JsonProperty("reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Creator information
        /// </summary>
        [JsonProperty("createdBy")]
        public ManUser CreatedBy { get; set; }

        /// <summary>
        /// Creation date and time
        /// </summary>
        [JsonProperty("createdAt")]
        public DateTime? CreatedAt { get; set; }

        /// <summary>
        /// Ship date
        /// </summary>
        [JsonProperty("shipDate")]
        public DateTime? ShipDate { get; set; }

        /// <summary>
        /// Board name
        /// </summary>
        [JsonProperty("boardName")]
        public string BoardName { get; set; }

        /// <summary>
        /// Link to board preview
        /// </summary>
        [JsonProperty("boardPreview")]
        public string BoardPreview { get; set; }

        /// <summary>
        /// Stripe secret to complete checkout
        /// </summary>
        [JsonProperty("stripeSecret")]
        public string StripeSecret { get; set; }

        /// <summary>
        /// URL to complete Stripe checkout
        /// </summary>
        [JsonProperty("checkoutURL")]
        public string CheckoutUrl { get; set; }

        /// <summary>
        /// Details of the order
        /// </summary>
        [JsonProperty("rapidQuote")]
        public ManQuoteInfo RapidQuote { get; set; }

        /// <summary>
        /// Details of the assembly order
        /// </summary>
        [JsonProperty("assembly")]
        public ManAssembly Assembly { get; set; }

        /// <summary>
        /// Shipping information
        /// </summary>
        [JsonProperty("shipping")]
        public ManShippingDetails Shipping { get; set; }

        /// <summary>
        /// Current order status
        /// </summary>
        [JsonProperty("status")]
        public ManOrderStatus? Status { get; set; }

        /// <summary>
        /// Events that have been emitted as a result of actions taken on the order
        /// </summary>
        [JsonProperty("events")]
        public List<Dictionary<string, object>> Events { get; set; }
    }
}
