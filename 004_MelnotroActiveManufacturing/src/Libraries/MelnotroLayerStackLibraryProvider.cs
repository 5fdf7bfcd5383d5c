/*
 * Hands out the standard layer-stack library through a generic strong-type library provider keyed
 * by directory, library id and provider factory. Unlike the manufacturing provider, it passes the
 * directory itself.
 */
using System;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LayerStackLibrary;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.ActiveManufacturing.Libraries
{
    public class MelnotroLayerStackLibraryProvider : IMelnotroLayerStackLibraryProvider
    {
        private readonly IServiceProvider<IStrongTypeLibrary, IXLibDirectoryReference, Guid, IStrongTypeProviderFactory> strongTypeLibraryProvider;
        private readonly IAmfLibrariesOptions amfLibrariesOptions;

        public MelnotroLayerStackLibraryProvider(IServiceProvider<IStrongTypeLibrary, IXLibDirectoryReference, Guid, IStrongTypeProviderFactory> strongTypeLibraryProvider, IAmfLibrariesOptions amfLibrariesOptions)
        {
            this.strongTypeLibraryProvider = strongTypeLibraryProvider;
            this.amfLibrariesOptions = amfLibrariesOptions;
        }

        public event EventHandler LibraryChanged;

        public Task<IStrongTypeLibrary> Get()
        {
            // The directory is read from the options on every call, so a changed reference takes
            // effect on the next Get; arguments follow the provider's generic order: directory,
            // id, factory.
            return strongTypeLibraryProvider.Get(amfLibrariesOptions.XLibDirectoryReference, XLibConstants.MelnotroLayerStackLibraryId, LayerStackLibrary.MelnotroLayerStackLibraryStrongTypeProviderFactory);
        }
    }
}
