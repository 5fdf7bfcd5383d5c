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
    /// Factory supports for creation XLib library directory proxy instances.
    /// If appropriate provider is unable to create library directory proxy, other providers used.
    /// </summary>
    public class DefaultDirectoryProxyFactory : IXLibDirectoryProxyFactory
    {
        /// <summary>
        /// Creates a library directory proxy using a provider that can create it.
        /// If appropriate provider is unable to create library directory proxy, other providers used.
        /// </summary>
        /// <param name="libraryDirectoryReference">XLib library directory ref</param>
        /// <returns>Library directory proxy</returns>
        public virtual async Task<IXLibDirectory> CreateProxy(IXLibDirectoryReference libraryDirectoryReference)
        {
            // Only the first failure from a capable provider is kept, so the root cause is not
            // hidden by later failures.
            Exception error = null;

            var providers = Container.ResolveAll<IXLibDirectoryProxyProvider>();

            foreach (var provider in providers)
            {
                try
                {
                    // A throwing CanCreateProxy is caught by the outer catch and the provider is
                    // skipped.
                    if (provider.CanCreateProxy(libraryDirectoryReference) == false)
                    {
                        continue;
                    }

                    try
                    {
                        // The first successful provider wins, so the resolution order decides
                        // which proxy is returned.
                        return await provider.CreateProxy(libraryDirectoryReference);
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

            // Nothing is logged when no provider accepted the reference; only failures of capable
            // providers are logged.
            if (error != null)
            {
                Log?.Error(error);

                Log?.Debug("Directory proxy providers:" + Environment.NewLine +
                           string.Join(Environment.NewLine, providers.Select(x => x.GetType().FullName)));
            }
            
            // Thrown both when no provider matched and when all matching providers failed.
            throw new Exception($"Can not create library directory proxy from URI {libraryDirectoryReference.Uri}");
        }


        public DefaultDirectoryProxyFactory(IDIContainer container)
        {
            this.Container = container;
            // The logger is created on first use and stays null when no ILogFactory is registered.
            this.log = new Lazy<ILog>(() => container.TryResolve<ILogFactory>()?.Create(this.GetType().FullName));
        }

        protected IDIContainer Container { get; }

        protected ILog Log { get { return this.log.Value; } }

        private readonly Lazy<ILog> log;
    }
}
