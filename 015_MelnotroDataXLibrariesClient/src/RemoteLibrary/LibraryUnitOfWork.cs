/*
 * Implements the library unit of work for a remote library. The library's address is the service
 * root of the base unit of work, and the eight repositories are built with this unit of work. The
 * library-level calls go straight to the service: GetCaps calls the function bound to the library
 * and maps its result into the data contract, while SetName and SetKind run actions. ClearLibrary
 * is refused. Dumps are created and restored by XLibSerializationHelper, with this unit of work as
 * their source or target.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.Client.Repositories;
using Melnotro.Data.XLibraries.Client.Repositories.Mapping;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.Serialization;
using Microsoft.OData.Client;

namespace Melnotro.Data.XLibraries.Client
{
    /// <summary>
    /// A unit of work on a remote library: the library's sets, and its caps, name and kind through
    /// the functions and actions bound to the library at the library's address.
    /// </summary>
    internal class LibraryUnitOfWork : RemoteUnitOfWork, IXLibraryUnitOfWork
    {
        /// <summary>
        /// Returned by Library. Its Uri is read in the base constructor call, so a null library
        /// throws there before this field is assigned.
        /// </summary>
        private readonly XLibRemoteLibrary library;

        /// <summary>
        /// The library's address becomes the service root that every set and bound operation of
        /// this unit of work is resolved against.
        /// </summary>
        public LibraryUnitOfWork(XLibRemoteLibrary library, bool isReadOnly) : base(library.Uri, isReadOnly)
        {
            this.library = library;
            Dependencies = new DependenciesRepository(this);
            Categories = new CategoriesRepository(this);
            EnumTypes = new EnumTypesRepository(this);
            Types = new TypesRepository(this);
            EnumTypeExtensions = new EnumTypeExtensionsRepository(this);
            TypeExtensions = new TypeExtensionsRepository(this);
            Entities = new EntitiesRepository(this);
            EntityExtensions = new EntityExtensionsRepository(this);
        }

        public IXLibrary Library => library;

        public IXLibRepository<Guid, DataContracts.LibraryDependencyDto> Dependencies { get; }
        public IXLibRepository<Guid, DataContracts.CategoryDto> Categories { get; }
        public IXLibRepository<Guid, DataContracts.EnumTypeDto> EnumTypes { get; }
        public IXLibRepository<Guid, DataContracts.TypeDto> Types { get; }
        public IXLibRepository<Guid, DataContracts.EnumTypeExtensionDto> EnumTypeExtensions { get; }
        public IXLibRepository<Guid, DataContracts.TypeExtensionDto> TypeExtensions { get; }
        public IXLibRepository<Guid, DataContracts.EntityDto> Entities { get; }
        public IXLibRepository<EntityExtensionId, DataContracts.EntityExtensionDto> EntityExtensions { get; }

        /// <summary>The library the service root stands for, as the target of its bound operations.</summary>
        private LibraryInfoDtoSingle LibrarySingle => new LibraryInfoDtoSingle(ODataClient, string.Empty);

        /// <summary>
        /// A new LibrarySingle is built for each call. The returned proxy caps object is mapped
        /// into the data contract by Mappers.DataToDtoMapper.
        /// </summary>
        public async Task<DataContracts.LibraryCapsDto> GetCaps(CancellationToken cancellationToken = default(CancellationToken))
        {
            var caps = await LibrarySingle.GetCaps().GetValueAsync();
            return Mappers.DataToDtoMapper.Map<DataContracts.LibraryCapsDto>(caps);
        }

        public Task SetName(string name, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The action is named with its namespace and runs as soon as it is executed; it is not
            // queued like the AddTo methods. The name travels as a body parameter called "name".
            return new DataServiceActionQuery(ODataClient, "Melnotro.Data.XLibraries.SetName", new BodyOperationParameter("name", name)).ExecuteAsync();
        }

        public Task SetKind(Guid kindId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The kind id travels as a body parameter called "kindId".
            return new DataServiceActionQuery(ODataClient, "Melnotro.Data.XLibraries.SetKind", new BodyOperationParameter("kindId", kindId)).ExecuteAsync();
        }

        public Task ClearLibrary(CancellationToken cancellationToken = default(CancellationToken))
        {
            // Throws when called instead of returning a faulted task, so callers see the exception
            // before any await.
            throw new NotSupportedException("A remote library is not cleared from the client.");
        }

        public Task CreateDump(Stream stream, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null)
        {
            // Passes this unit of work to XLibSerializationHelper as the source of the dump.
            return XLibSerializationHelper.Serialize(stream, this, cancellationToken, progress);
        }

        public Task RestoreDump(Stream stream, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null)
        {
            // Passes this unit of work to XLibSerializationHelper as the target of the restore.
            return XLibSerializationHelper.Deserialize(stream, this, cancellationToken, progress);
        }
    }
}
