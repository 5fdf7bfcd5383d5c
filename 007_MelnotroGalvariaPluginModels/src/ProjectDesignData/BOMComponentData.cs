using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    /// <summary>
    /// Information about a component for manufacturing.
    /// </summary>
    public class BOMComponentData : IBOMComponentData
    {
        /// <inheritdoc />
        public string[] Designators { get; set; }
        /// <inheritdoc />
        public string RevisionGuid { get; set; }
        /// <inheritdoc />
        public string DesignItemId { get; set; }
        /// <inheritdoc />
        public string Description { get; set; }
        /// <inheritdoc />
        public int PinCount { get; set; }
        /// <inheritdoc />
        public bool IsThroughHole { get; set; }
        /// <inheritdoc />
        public int BoardQuantity { get; set; }
        /// <inheritdoc />
        public int OrderQuantity { get; set; }
        /// <inheritdoc />
        public string UniqueId { get; set; }
        /// <inheritdoc />
        public IEnumerable<IBOMPartChoice> PartChoices { get; set; }
    }
}
