using System;
using System.Collections.Generic;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.ActiveManufacturing.Manufacturers
{
    /// <summary>
    /// Specifies way to provide list of manufacturers.
    /// </summary>
    public interface IAmfManufacturerListProvider : IServiceProvider<IEnumerable<AmfManufacturerInfoDto>>
    {
        /// <summary>
        /// Specifies event which is fired whenever changes in manufacturer list takes place.
        /// </summary>
        event EventHandler ManufacturerListChanged;
    }
}
