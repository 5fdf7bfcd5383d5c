using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Composition;
using System;
using System.Threading.Tasks;

namespace Melnotro.ActiveManufacturing.Libraries
{
    public class AmfLibraryFactory : IServiceFactory<IAmfLibrary, Guid, IStrongTypeProviderFactory>
    {
        private readonly IContainerFactory containerFactory;
        private readonly IAmfLibrariesOptions  amfLibrariesOptions;        

        public AmfLibraryFactory(IContainerFactory containerFactory, IAmfLibrariesOptions amfLibrariesOptions)
        {
            this.containerFactory = containerFactory;
            this.amfLibrariesOptions = amfLibrariesOptions;
        }

        /// <summary>
        /// AmfLibrary.Create takes the library id and the strong-type factory in the reverse order;
        /// the directory always comes from the options.
        /// </summary>
        public async Task<IAmfLibrary> Create(Guid libraryId, IStrongTypeProviderFactory strongTypeProviderFactory)
        {
            return await AmfLibrary.Create(containerFactory, amfLibrariesOptions.XLibDirectoryReference, strongTypeProviderFactory, libraryId);
        }
    }
}
