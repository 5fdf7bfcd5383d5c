/*
 * Keeps orders in a collection keyed by each order's Id, and gives interface callers the same
 * collection, typed read-only.
 */
namespace Melnotro.ActiveManufacturing
{
    using System;

    using Melnotro.ActiveManufacturing.Contracts.Dto;
    using Melnotro.Infrastructure.Collections;

    /// <inheritdoc />
    internal class AmfOrdersData : IAmfOrdersData
    {
        /// <summary>
        /// Gets the orders.
        /// </summary>
        /// <value>
        /// The orders.
        /// </value>
        public HashedCollection<Guid, AmfOrderDto> Orders { get; }
            = new HashedCollection<Guid, AmfOrderDto>(dto => dto.Id);

        /// <summary>
        /// Returns Orders itself, so entries added through the class property are what interface
        /// callers see.
        /// </summary>
        IReadOnlyHashedCollection<Guid, AmfOrderDto> IAmfOrdersData.Orders => this.Orders;
    }
}
