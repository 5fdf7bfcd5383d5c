/*
 * Exposes orders as a read-only collection keyed by Guid.
 */
using System;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Collections;

namespace Melnotro.ActiveManufacturing
{
    public interface IAmfOrdersData
    {
        IReadOnlyHashedCollection<Guid, AmfOrderDto> Orders { get; }
    }
}
