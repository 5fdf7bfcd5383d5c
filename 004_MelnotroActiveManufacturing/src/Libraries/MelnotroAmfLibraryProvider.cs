/*
 * Hands out the standard manufacturing library by asking a keyed service provider for the fixed
 * manufacturing library id together with AmfLibrary's shared provider factory. Whether repeated
 * calls return the same instance depends on that provider.
 */
using System;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.ActiveManufacturing.Libraries
{
    public class MelnotroAmfLibraryProvider : IMelnotroAmfLibraryProvider
    {
        private readonly IServiceProvider<IAmfLibrary, Guid, IStrongTypeProviderFactory> amfLibraryProvider;

        public MelnotroAmfLibraryProvider(IServiceProvider<IAmfLibrary, Guid, IStrongTypeProviderFactory> amfLibraryProvider)
        {
            this.amfLibraryProvider = amfLibraryProvider;
        }

        public event EventHandler LibraryChanged;

        public Task<IAmfLibrary> Get()
        {
            // Both arguments are fixed, so every call requests the same key.
            return amfLibraryProvider.Get(XLibConstants.MelnotroManufacturingLibraryId, AmfLibrary.MelnotroAmfLibraryStrongTypeProviderFactory);
        }
    }
}
