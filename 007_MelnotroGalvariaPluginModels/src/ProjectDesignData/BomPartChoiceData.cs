/*
 * Describes one sourcing option for a BOM part: manufacturer and supplier part numbers, currency,
 * available stock, rank, best unit price and when the data was last updated, all as settable
 * properties with no checks.
 */
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using System;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    public class BomPartChoiceData : IBOMPartChoice
    {
        public string Manufacturer { get; set; }
        public string ManufacturerPartNo { get; set; }
        /// <summary>
        /// Sent to PartIdsFromAlnevioIds to look up part ids.
        /// </summary>
        public string AlnevioId { get; set; }
        public string Supplier { get; set; }
        public string SupplierPartNo { get; set; }
        public string Currency { get; set; }
        public int AvailableQuantity { get; set; }
        public DateTime LastUpdatedAt { get; set; }
        public int Rank { get; set; }
        public double BestUnitPrice { get; set; }
    }
}
