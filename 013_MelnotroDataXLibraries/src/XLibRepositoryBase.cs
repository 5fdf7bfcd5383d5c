/*
 * Ties the shared repository base to the XLib read-write and read-only repository interfaces
 * without adding members; the constructor only hands the operation manager to the base.
 */
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries
{
    public abstract class XLibRepositoryBase<TKey, TData, TDto, TOpCtx> :
        RepositoryBase<TKey, TData, TDto, TOpCtx>, IXLibRepository<TKey, TDto>, IXLibReadOnlyRepository<TKey, TDto>
        where TData : class
        where TDto : class
        where TOpCtx : IRepositoryOperationContext
    {
        public XLibRepositoryBase(IOperationManager<TOpCtx> operationManager)
            : base(operationManager)
        { }

    }
}
