namespace Melnotro.ActiveManufacturing
{
    using System;
    using System.Collections.Generic;

    using Melnotro.ActiveManufacturing.Contracts.Dto;
    using Melnotro.ActiveManufacturing.Libraries;
    using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;

    /// <inheritdoc />
    internal class AmfManufacturerData : IAmfManufacturerData
    {
        /// <inheritdoc />
        public Guid? ManufacturerId => this.ManufacturerInfo?.Id;

        /// <inheritdoc />
        public AmfManufacturerInfoDto ManufacturerInfo { get; set; }

        /// <inheritdoc />
        IReadOnlyList<IAmfTemplate> IAmfManufacturerData.ManufacturingTemplates => this.ManufacturingTemplates;

        /// <inheritdoc />
        IReadOnlyList<IAmfFabProfile> IAmfManufacturerData.FabricationProfiles => this.FabricationProfiles;

        /// <summary>
        /// Gets the manufacturing templates.
        /// </summary>
        /// <value>
        /// The manufacturing templates.
        /// </value>
        public List<IAmfTemplate> ManufacturingTemplates { get; } = new List<IAmfTemplate>();

        /// <summary>
        /// Gets the fabrication profiles.
        /// </summary>
        /// <value>
        /// The fabrication profiles.
        /// </value>
        public List<IAmfFabProfile> FabricationProfiles { get; } = new List<IAmfFabProfile>();

        /// <inheritdoc cref="IAmfManufacturerData.AmfLibrary" />
        public IAmfLibrary AmfLibrary { get; set; }

        /// <inheritdoc cref="IAmfManufacturerData.Adapter" />
        public IAmfClientSideManufacturerAdapter Adapter { get; set; }
    }
}
