using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.LocalLibrary
{
    /// <summary>
    /// What one repository operation of a local library unit of work works on: the library's
    /// in-memory data model.
    /// </summary>
    internal class OperationContext : IRepositoryOperationContext
    {
        public OperationContext(UnitOfWork unitOfWork, LocalDataModel dataModel, IncludeHierarchy dataIncludeHierarchy)
        {
            UnitOfWork = unitOfWork;
            DataModel = dataModel;
            DataIncludeHierarchy = dataIncludeHierarchy;
        }

        public IUnitOfWork UnitOfWork { get; }

        public LocalDataModel DataModel { get; }

        public IncludeHierarchy DataIncludeHierarchy { get; }

        /// <summary>
        /// Changes of the local library are tracked by the library's data context tracker, so
        /// operations keep no entity snapshots.
        /// </summary>
        public IRepositoryOperationEntitiesTracker EntitiesTracker => null;

        public void Dispose()
        {
        }
    }
}
