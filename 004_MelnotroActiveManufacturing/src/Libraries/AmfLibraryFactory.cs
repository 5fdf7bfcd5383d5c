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
        /// arg1 is the library id and arg2 the strong-type factory, and AmfLibrary.Create takes
        /// them in the reverse order; the directory always comes from the options.
        /// </summary>
        public async Task<IAmfLibrary> Create(Guid arg1, IStrongTypeProviderFactory arg2)
        {
            return await AmfLibrary.Create(containerFactory, amfLibrariesOptions.XLibDirectoryReference, arg2, arg1);
        }
    }
}
