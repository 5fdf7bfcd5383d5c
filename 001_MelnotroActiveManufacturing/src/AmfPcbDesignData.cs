namespace Melnotro.ActiveManufacturing
{
    using System.Collections.Generic;

    using Melnotro.ActiveManufacturing.DesignData;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;

    /// <inheritdoc />
    public class AmfPcbDesignData : IAmfPcbDesignData
    {
        /// <inheritdoc />
        public string DesignName { get; set; }

        /// <summary>
        /// Both interface views return the live lists without copying. DesignData and DesignDataDto
        /// are filled separately, and nothing here keeps their counts or order in step.
        /// </summary>
        IEnumerable<IEntity> IAmfPcbDesignData.DesignData => this.DesignData;

        /// <summary>
        /// Exposed as IEnumerable only, so interface callers can neither index nor change the DTO
        /// list.
        /// </summary>
        IEnumerable<EntityDto> IAmfPcbDesignData.DesignDataDto => this.DesignDataDto;

        /// <summary>
        /// Gets the design data.
        /// </summary>
        /// <value>
        /// The design data.
        /// </value>
        public List<IEntity> DesignData { get; } = new List<IEntity>();

        /// <summary>
        /// Gets the design data in DTO format.
        /// </summary>
        /// <value>
        /// The design data in DTO format.
        /// </value>
        public List<EntityDto> DesignDataDto { get; } = new List<EntityDto>();
    }
}
