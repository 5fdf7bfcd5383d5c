namespace Melnotro.ActiveManufacturing
{
    using System;
    using System.Collections.Generic;

    using Melnotro.Data.XLibraries.DataSource;

    /// <inheritdoc />
    internal class AmfManufacturingOptionsData : IAmfManufacturingOptionsData
    {
        /// <inheritdoc />
        public Guid? ManufacturingTemplateId { get; set; }

        /// <inheritdoc />
        public int PcbQuantity { get; set; }

        /// <summary>
        /// Callers see the same HashSet as an IEnumerable, so adding an entity that is already
        /// present changes nothing, and the order of the options is not fixed.
        /// </summary>
        IEnumerable<IEntity> IAmfManufacturingOptionsData.Options => this.Options;

        /// <summary>
        /// Gets the options for manufacturing.
        /// </summary>
        /// <value>
        /// The options.
        /// </value>
        public HashSet<IEntity> Options { get; } = new HashSet<IEntity>();

    }
}
