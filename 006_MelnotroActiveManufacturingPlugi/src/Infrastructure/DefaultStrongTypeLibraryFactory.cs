// Written for this part (no part held it): the factory ActiveManufacturingModuleComponent registers for
// IServiceFactory<IStrongTypeLibrary, IXLibDirectoryReference, Guid, IStrongTypeProviderFactory>, behind the
// DefaultServiceProvider of the same arguments; it opens a library of a directory through 013's StrongTypeLibrary.
namespace Melnotro.Data.XLibraries.DataSource
{
    using System;
    using System.Threading.Tasks;

    using Melnotro.Infrastructure.Composition;

    public class DefaultStrongTypeLibraryFactory : IServiceFactory<IStrongTypeLibrary, IXLibDirectoryReference, Guid, IStrongTypeProviderFactory>
    {
        private readonly IContainerFactory containerFactory;

        public DefaultStrongTypeLibraryFactory(IContainerFactory containerFactory)
        {
            this.containerFactory = containerFactory;
        }

        public async Task<IStrongTypeLibrary> Create(IXLibDirectoryReference libraryDirectoryReference, Guid libraryId, IStrongTypeProviderFactory strongTypeProviderFactory)
        {
            return await StrongTypeLibrary.Create(containerFactory, libraryDirectoryReference, strongTypeProviderFactory, libraryId);
        }
    }
}
