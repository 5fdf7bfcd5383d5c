using System;
using System.Collections.Generic;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// Represents data and capabilities of particular manufacturer.
    /// </summary>
    public interface IAmfManufacturerData
    {
        /// <summary>
        /// Specifies identifier of manufacturer.
        /// </summary>
        Guid? ManufacturerId { get; }

        /// <summary>
        /// Specifies manufacturer information.
        /// </summary>
        AmfManufacturerInfoDto ManufacturerInfo { get; }

        /// <summary>
        /// Gets access to Active Manufacturing library.
        /// </summary>
        IAmfLibrary AmfLibrary { get; }

        /// <summary>
        /// Specifies adapter specific to given manufacturer which specifies custom runtime implementation logic.
        /// </summary>
        IAmfClientSideManufacturerAdapter Adapter { get; }

        /// <summary>
        /// Specifies manufacturing templates.
        /// </summary>
        IReadOnlyList<IAmfTemplate> ManufacturingTemplates { get; }

        /// <summary>
        /// Specifies fabrication profiles.
        /// </summary>
        IReadOnlyList<IAmfFabProfile> FabricationProfiles { get; }
    }
}
