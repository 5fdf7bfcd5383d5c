namespace Melnotro.ActiveManufacturing
{
    using System.Collections.Generic;

    using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;

    /// <inheritdoc />
    internal class AmfDesignSpecificManufacturerData : IAmfDesignSpecificManufacturerData
    {
        /// <summary>
        /// The interface exposes the same list instance without copying, so entries added to
        /// FilteredManufacturingTemplates show up here at once, but interface callers cannot add to
        /// it.
        /// </summary>
        IReadOnlyList<IAmfTemplate> IAmfDesignSpecificManufacturerData.DesignSpecificManufacturingTemplates
            => this.FilteredManufacturingTemplates;

        /// <summary>
        /// Gets the manufacturing templates matching to the design.
        /// </summary>
        /// <value>
        /// The manufacturing templates matching to the design.
        /// </value>
        public List<IAmfTemplate> FilteredManufacturingTemplates { get; } = new List<IAmfTemplate>();
    }
}
