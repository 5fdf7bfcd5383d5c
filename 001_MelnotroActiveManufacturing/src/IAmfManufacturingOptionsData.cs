using System;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// Represents data about manufacturing options.
    /// </summary>
    public interface IAmfManufacturingOptionsData
    {
        /// <summary>
        /// Specifies manufacturing template identifier. Can be null if data contains only manually specified options.
        /// </summary>
        Guid? ManufacturingTemplateId { get; }

        /// <summary>
        /// Specifies number of PCBs to be manufactured within single order.
        /// </summary>
        int PcbQuantity { get; }

        /// <summary>
        /// Gets current options collection.
        /// </summary>
        System.Collections.Generic.IEnumerable<IEntity> Options { get; }
    }
}
