/*
 * Delegate types that asynchronously build an operation context from an operation name and a
 * data-access scope.
 */
using Melnotro.Infrastructure.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Operations
{
    public delegate Task<TOpCtx> DataAccessOperationContextFactory<TOpCtx>(string operationName, IDataAccessManagerScope accessScope);

    /// <summary>
    /// This variant also passes typed arguments to the context being built.
    /// </summary>
    public delegate Task<TOpCtx> DataAccessOperationContextFactory<TArgs, TOpCtx>(string operationName, IDataAccessManagerScope accessScope, TArgs args);

}
