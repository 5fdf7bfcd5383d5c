namespace Melnotro.ActiveManufacturing
{
    using System;
    using System.Collections.Generic;

    using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Infrastructure.Collections;
    using Melnotro.Infrastructure.Extensions;

    /// <inheritdoc />
    internal class AmfManufacturingTemplateData : IAmfManufacturingTemplateData
    {
        /// <inheritdoc />
        public Guid? TemplateId => this.Template?.Id;

        /// <inheritdoc />
        IReadOnlyDictionary<string, IAmfOptionSet> IAmfManufacturingTemplateData.OptionSets
            => this.OptionSets.AsGeneralizedReadOnlyDictionary<string, AmfOptionSet, IAmfOptionSet>();

        /// <inheritdoc />
        IEnumerable<IAmfOptionSet> IAmfManufacturingTemplateData.DesignDrivenOptionSets => this.DesignDrivenOptionSets;

        /// <inheritdoc />
        IEnumerable<IAmfOptionSet> IAmfManufacturingTemplateData.DefaultOptionSets => this.DefaultOptionSets;

        /// <inheritdoc />
        IEnumerable<IAmfOptionSet> IAmfManufacturingTemplateData.InitialOptionSets => this.InitialOptionSets;

        /// <inheritdoc />
        public IAmfTemplate Template { get; set; }

        /// <inheritdoc />
        public HashedCollection<Guid, IEntity> EditableEntities { get; }
            = new HashedCollection<Guid, IEntity>(x => x.Id);

        /// <inheritdoc cref="IAmfManufacturingTemplateData.EntityProvider" />
        public IEntityProvider EntityProvider { get; set; }

        /// <inheritdoc cref="IAmfManufacturingTemplateData.EntityEditor" />
        public IEntityEditor EntityEditor { get; set; }

        /// <summary>
        /// Gets the option sets.
        /// </summary>
        /// <value>
        /// The option sets.
        /// </value>
        public Dictionary<string, AmfOptionSet> OptionSets { get; set; } = new Dictionary<string, AmfOptionSet>();

        /// <summary>
        /// Gets the manufacturing options related to the design part.
        /// </summary>
        /// <value>
        /// The manufacturing options related to the design part.
        /// </value>
        public List<AmfOptionSet> DesignDrivenOptionSets { get; set; } = new List<AmfOptionSet>();

        /// <summary>
        /// Gets or sets the default option sets.
        /// </summary>
        /// <value>
        /// The default option sets.
        /// </value>
        public List<AmfOptionSet> DefaultOptionSets { get; set; } = new List<AmfOptionSet>();

        /// <summary>
        /// Gets or sets the initial option sets.
        /// </summary>
        /// <value>
        /// The initial option sets.
        /// </value>
        public List<AmfOptionSet> InitialOptionSets { get; set; } = new List<AmfOptionSet>();
    }
}
