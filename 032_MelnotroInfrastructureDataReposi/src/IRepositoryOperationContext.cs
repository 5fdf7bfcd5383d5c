/*
 * Bundles a unit of work, an include hierarchy and an entities tracker for one repository
 * operation, and is disposable.
 */
using Melnotro.Infrastructure.Operations;
using System;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface IRepositoryOperationContext : IDisposable
    {
        IUnitOfWork UnitOfWork { get; }

        IncludeHierarchy DataIncludeHierarchy { get; }
        IRepositoryOperationEntitiesTracker EntitiesTracker { get; }
    }
}
