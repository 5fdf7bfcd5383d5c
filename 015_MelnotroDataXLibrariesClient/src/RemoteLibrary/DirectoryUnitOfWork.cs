using System;
using Melnotro.Data.XLibraries.Client.Repositories;

namespace Melnotro.Data.XLibraries.Client
{
    /// <summary>
    /// A unit of work on an XLib directory service: the libraries it lists and the library kinds.
    /// </summary>
    internal class DirectoryUnitOfWork : RemoteUnitOfWork
    {
        public DirectoryUnitOfWork(Uri directoryUri, bool isReadOnly) : base(directoryUri, isReadOnly)
        {
            Libraries = new LibrariesRepository(this);
            LibraryKinds = new LibraryKindsRepository(this);
        }

        public IXLibRepository<Guid, DataContracts.LibraryInfoDto> Libraries { get; }

        public IXLibRepository<Guid, DataContracts.LibraryKindDto> LibraryKinds { get; }
    }
}
