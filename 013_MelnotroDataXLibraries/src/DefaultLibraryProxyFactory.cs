#region Usings

using System;
using System.Linq;
using System.Threading.Tasks;

using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Diagnostics;

#endregion

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Factory supports for creation XLib library proxy instances.
    /// If appropriate provider is unable to create library proxy, other providers used.
    /// </summary>
    public class DefaultLibraryProxyFactory : IXLibraryProxyFactory
    {
        /// <summary>
        /// Creates a library proxy using a provider that can create it.
        /// If appropriate provider is unable to create library proxy, other providers used.
        /// </summary>
        /// <param name="libraryReference">XLib library ref</param>
        /// <returns>Library proxy</returns>
        public virtual async Task<IXLibrary> CreateProxy(IXLibraryReference libraryReference)
        {
            // Only the first provider failure is kept and logged; later failures are dropped so
            // the root cause is not masked.
            Exception error = null;
            
            var providers = Container.ResolveAll<IXLibraryProxyProvider>();

            foreach (var provider in providers)
            {
                try
                {
                    // Exceptions from CanCreateProxy are swallowed by the outer catch, so a faulty
                    // provider is skipped rather than aborting the search.
                    if (provider.CanCreateProxy(libraryReference) == false)
                    {
                        continue;
                    }

                    try
                    {
                        // The first provider that returns a proxy wins, so the resolution order of
                        // the providers decides which one is used.
                        return await provider.CreateProxy(libraryReference);
                    }
                    catch (Exception e)
                    {
                        if (error == null)
                            error = e;

                        continue;
                    }
                }
                catch
                {
                    continue;
                }
            }

            // Logging only happens when a capable provider threw; if no provider accepted the
            // reference, the exception below is thrown without any log entry.
            if (error != null)
            {
                Log?.Error(error);

                Log?.Debug("Directory proxy providers:" + Environment.NewLine +
                           string.Join(Environment.NewLine, providers.Select(x => x.GetType().FullName)));
            }

            // Reached when no provider accepted the reference, or when every provider that
            // accepted it failed.
            throw new Exception($"Can not create library proxy from URI {libraryReference.Uri}");
        }


        public DefaultLibraryProxyFactory(IDIContainer container)
        {
            this.Container = container;
            // Log is null when no ILogFactory is registered, which is why callers use the
            // null-conditional operator.
            this.log = new Lazy<ILog>(() => container.TryResolve<ILogFactory>()?.Create(this.GetType().FullName));
        }

        protected IDIContainer Container { get; }

        protected ILog Log { get { return this.log.Value; } }

        private readonly Lazy<ILog> log;
    }
}
