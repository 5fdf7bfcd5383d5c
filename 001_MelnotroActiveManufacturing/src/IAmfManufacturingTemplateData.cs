using System;
using System.Collections.Generic;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// Represents data about manufacturing template.
    /// </summary>
    public interface IAmfManufacturingTemplateData
    {
        /// <summary>
        /// Specifies identifier of associated manufacturing template.
        /// </summary>
        Guid? TemplateId { get; }

        /// <summary>
        /// Gets a reference to template.
        /// </summary>
        IAmfTemplate Template { get; }

        /// <summary>
        /// Gets template entity provider.
        /// </summary>
        IEntityProvider EntityProvider { get; }

        /// <summary>
        /// Gets template entity editor.
        /// </summary>
        IEntityEditor EntityEditor { get; }

        /// <summary>
        /// Gets all option sets associated with template
        /// </summary>
        IReadOnlyDictionary<string, IAmfOptionSet> OptionSets { get; }

        /// <summary>
        /// Gets all option sets that are design-driven (by Design Rules)
        /// </summary>
        IEnumerable<IAmfOptionSet> DesignDrivenOptionSets { get; }

        /// <summary>
        /// Gets all option sets that are predefined
        /// </summary>
        IEnumerable<IAmfOptionSet> DefaultOptionSets { get; }

        /// <summary>
        /// Gets all option sets with initial selections from AmfDocument
        /// </summary>
        IEnumerable<IAmfOptionSet> InitialOptionSets { get; }
    }
}
