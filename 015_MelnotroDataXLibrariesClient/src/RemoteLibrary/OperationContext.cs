using Melnotro.Data.XLibraries.Client.Default;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.Client
{
    /// <summary>
    /// What one repository operation of a remote unit of work works on: the unit of work's OData
    /// client, whose queued changes the operation's completion sends.
    /// </summary>
    internal class OperationContext : IRepositoryOperationContext
    {
        public OperationContext(IUnitOfWork unitOfWork, Container client, IncludeHierarchy dataIncludeHierarchy)
        {
            UnitOfWork = unitOfWork;
            ODataClient = client;
            DataIncludeHierarchy = dataIncludeHierarchy;
        }

        public IUnitOfWork UnitOfWork { get; }

        public Container ODataClient { get; }

        public IncludeHierarchy DataIncludeHierarchy { get; }

        public IRepositoryOperationEntitiesTracker EntitiesTracker => null;

        public void Dispose()
        {
        }
    }
}
