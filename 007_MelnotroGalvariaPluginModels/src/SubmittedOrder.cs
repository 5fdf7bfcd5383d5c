using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model;
using System;

namespace Melnotro.Galvaria.Plugin.Models
{
    /// <summary>
    /// Order of manufacturing already processed.
    /// </summary>
    public class SubmittedOrder : ISubmittedOrder
    {
        /// <summary>
        /// Name of the board being manufactured
        /// </summary>
        public string BoardName { get; set; }
        /// <summary>
        /// The current stage of the order manufacturing.
        /// </summary>
        public ManufacturingStage Stage { get; set; }
        /// <summary>
        /// Number of boards being manufactured in the order.
        /// </summary>
        public int BoardCount { get; set; }
        /// <summary>
        /// Price of the order.
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// Expected date of manufacturing delivery.
        /// </summary>
        public DateTime ExpectedDate { get; set; }
        /// <summary>
        /// Unique identifier of the order.
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// User who requested the manufacturing.
        /// </summary>
        public string OrderedBy { get; set; }
        /// <summary>
        /// Checkout url process.
        /// </summary>
        public string CheckoutUrl { get; set; }
        /// <summary>
        /// Date the manufacturing was ordered.
        /// </summary>
        public DateTime OrderDate { get; set; }
    }
}
