using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Composition
{
    /// <summary>
    /// Hands out a service (a library, a proxy, a list) for the given arguments. Unlike
    /// <see cref="IServiceFactory{TService,TArg1}"/> a provider may give the same instance again
    /// for the same arguments.
    /// </summary>
    public interface IServiceProvider<TService>
    {
        Task<TService> Get();
    }

    public interface IServiceProvider<TService, in TArg1>
    {
        Task<TService> Get(TArg1 arg1);
    }

    public interface IServiceProvider<TService, in TArg1, in TArg2>
    {
        Task<TService> Get(TArg1 arg1, TArg2 arg2);
    }

    public interface IServiceProvider<TService, in TArg1, in TArg2, in TArg3>
    {
        Task<TService> Get(TArg1 arg1, TArg2 arg2, TArg3 arg3);
    }
}
