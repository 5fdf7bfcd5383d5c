using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using System.Collections.Generic;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// Represents manufacturer data specific to a design.
    /// </summary>
    public interface IAmfDesignSpecificManufacturerData
    {
        /// <summary>
        /// Gets the design-specific manufacturer manufacturing templates.
        /// Can be empty (e.g. An OS client-side adapter for the manufacturer is not available and the RTL data manager failed to retrieve a suitable list).
        /// </summary>
        IReadOnlyList<IAmfTemplate> DesignSpecificManufacturingTemplates { get; }
    }
}
