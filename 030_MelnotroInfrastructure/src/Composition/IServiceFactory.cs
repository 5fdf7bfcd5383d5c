using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Composition
{
    /// <summary>
    /// Creates a new service instance from the given arguments on every call.
    /// </summary>
    public interface IServiceFactory<TService, in TArg1>
    {
        Task<TService> Create(TArg1 arg1);
    }

    public interface IServiceFactory<TService, in TArg1, in TArg2>
    {
        Task<TService> Create(TArg1 arg1, TArg2 arg2);
    }

    public interface IServiceFactory<TService, in TArg1, in TArg2, in TArg3>
    {
        Task<TService> Create(TArg1 arg1, TArg2 arg2, TArg3 arg3);
    }
}
