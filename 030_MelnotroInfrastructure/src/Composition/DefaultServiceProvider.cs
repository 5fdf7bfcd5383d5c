/*
 * Puts a per-argument cache in front of an IServiceFactory that takes one, two or three arguments.
 * Each Get packs its arguments into a Tuple and hands that key to a ServiceCache, together with a
 * callback that calls the factory. The cache keeps the task of each creation under its key, so
 * callers with equal arguments await the same task, even one that is still running. When a
 * creation fails, its entry is removed, so the next Get with those arguments calls the factory
 * again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Composition
{
    /// <summary>
    /// Provider over a factory: the first Get for a set of arguments asks the factory, later Gets
    /// with equal arguments share that creation. A creation that fails is forgotten, so the next
    /// Get asks the factory again.
    /// </summary>
    public class DefaultServiceProvider<TService, TArg1> : IServiceProvider<TService, TArg1>
    {
        /// <summary>
        /// Each provider instance has its own cache, so two providers over the same factory create
        /// their services separately.
        /// </summary>
        private readonly ServiceCache<TService> cache = new ServiceCache<TService>();

        public DefaultServiceProvider(IServiceFactory<TService, TArg1> serviceFactory)
        {
            ServiceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        protected IServiceFactory<TService, TArg1> ServiceFactory { get; }

        public virtual Task<TService> Get(TArg1 arg1)
        {
            // Tuple compares its components with their Equals, so arguments match by value
            // equality, and null arguments can be part of the key.
            return cache.Get(Tuple.Create(arg1), () => ServiceFactory.Create(arg1));
        }
    }

    public class DefaultServiceProvider<TService, TArg1, TArg2> : IServiceProvider<TService, TArg1, TArg2>
    {
        private readonly ServiceCache<TService> cache = new ServiceCache<TService>();

        public DefaultServiceProvider(IServiceFactory<TService, TArg1, TArg2> serviceFactory)
        {
            ServiceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        protected IServiceFactory<TService, TArg1, TArg2> ServiceFactory { get; }

        public virtual Task<TService> Get(TArg1 arg1, TArg2 arg2)
        {
            return cache.Get(Tuple.Create(arg1, arg2), () => ServiceFactory.Create(arg1, arg2));
        }
    }

    public class DefaultServiceProvider<TService, TArg1, TArg2, TArg3> : IServiceProvider<TService, TArg1, TArg2, TArg3>
    {
        private readonly ServiceCache<TService> cache = new ServiceCache<TService>();

        public DefaultServiceProvider(IServiceFactory<TService, TArg1, TArg2, TArg3> serviceFactory)
        {
            ServiceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        protected IServiceFactory<TService, TArg1, TArg2, TArg3> ServiceFactory { get; }

        public virtual Task<TService> Get(TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            return cache.Get(Tuple.Create(arg1, arg2, arg3), () => ServiceFactory.Create(arg1, arg2, arg3));
        }
    }

    /// <summary>
    /// Creations of the providers above, by argument tuple.
    /// </summary>
    internal class ServiceCache<TService>
    {
        /// <summary>
        /// Holds creations that are still running or have succeeded. A faulted one is removed by
        /// Forget.
        /// </summary>
        private readonly Dictionary<object, Task<TService>> creations = new Dictionary<object, Task<TService>>();

        public Task<TService> Get(object key, Func<Task<TService>> create)
        {
            lock (creations)
            {
                if (creations.TryGetValue(key, out var existing))
                    return existing;

                // A creation that has already failed has already been forgotten; it is not kept.
                var creation = Forget(key, create());
                if (!creation.IsFaulted && !creation.IsCanceled)
                    creations[key] = creation;
                return creation;
            }
        }

        /// <summary>
        /// Wraps the factory task so that a failure removes the key before the exception reaches
        /// awaiting callers. When the task has already failed, this catch runs synchronously inside
        /// Get's lock on the same thread. Monitor locks are reentrant, so that nested lock does not
        /// block.
        /// </summary>
        private async Task<TService> Forget(object key, Task<TService> creation)
        {
            try
            {
                return await creation.ConfigureAwait(false);
            }
            catch
            {
                lock (creations)
                    creations.Remove(key);
                throw;
            }
        }
    }
}
