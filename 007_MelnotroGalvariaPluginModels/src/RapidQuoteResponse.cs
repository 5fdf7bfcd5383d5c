using Melnotro.Galvaria.Contracts.Model;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using Melnotro.Galvaria.Contracts.Model.Validations;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models
{
    /// <summary>
    /// Response for the rapid quote request.
    /// </summary>
    public class RapidQuoteResponse : IRapidQuoteResponse
    {
        /// <summary>
        /// Unique identifier appended to a rapidQuoteRequest endpoint. Used for identification and managing of a pending request.
        /// </summary>
        public string RapidQuoteRequestId { get; set; }
        /// <summary>
        /// Lowest price of the board manufacturing.
        /// </summary>
        public double MinPrice { get; set; }
        /// <summary>
        /// Highest price of the board manufacturing.
        /// </summary>
        public double MaxPrice { get; set; }
        /// <summary>
        /// Lowest expected duration days of the board manufacturing.
        /// </summary>
        public int MinDays { get; set; }
        /// <summary>
        /// Highest expected duration days of the board manufacturing.
        /// </summary>
        public int MaxDays { get; set; }
        /// <summary>
        /// Whether the bom component choices has a violation.
        /// </summary>
        public bool HasBomViolations { get; set; }
        /// <summary>
        /// URL endpoint to get a more detailed insight of BomViolationsCount.
        /// </summary>
        public string BomViolationsUrl { get; set; }
        /// <summary>
        /// List of board manufacturing violations.
        /// </summary>
        public IEnumerable<IViolationInfo> Violations { get; set; }
        /// <summary>
        /// List of individual cost for the manufacturing
        /// </summary>
        public IEnumerable<ICostBreakdownItem> CostBreakdowns { get; set; }
    }
}
