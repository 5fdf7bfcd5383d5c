/*
 * A library is built through Create, which constructs it and then awaits Initialize. Only after
 * that are Library, StrongTypeProvider and the entity snapshot set. Initialize builds a read-only
 * reference under the directory URI and opens it as the single source of a new XLibraryDataSource.
 * It then asks the factory for a strong type provider and converts every entity once into a
 * dictionary keyed by id. GetAllEntities, GetEntitiesOfType and GetEntity read only that snapshot,
 * while GetEntityReference asks the data source. ConvertToStrongTyped turns DTOs into entities
 * through the same provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// One library of a library directory, read through a data source of its own and handed out as
    /// strongly typed entities. The library is addressed by its id under the directory's URI; it is
    /// opened read-only. Entities whose type has no CLR class in the strong type provider factory
    /// are handed out as the data source holds them.
    /// </summary>
    public class StrongTypeLibrary : IStrongTypeLibrary
    {
        private readonly IContainerFactory containerFactory;
        private readonly IXLibDirectoryReference libraryDirectoryReference;
        private readonly IStrongTypeProviderFactory strongTypeProviderFactory;
        /// <summary>
        /// This is null until Initialize has finished. ToDictionary throws if two entities share an
        /// id.
        /// </summary>
        private Dictionary<Guid, IEntity> entities;

        public static async Task<StrongTypeLibrary> Create(
            IContainerFactory containerFactory,
            IXLibDirectoryReference libraryDirectoryReference,
            IStrongTypeProviderFactory strongTypeProviderFactory,
            Guid libraryId)
        {
            var library = new StrongTypeLibrary(containerFactory, libraryDirectoryReference, strongTypeProviderFactory, libraryId);
            // The library is only returned once Initialize has completed, and any exception from
            // it surfaces here.
            await library.Initialize();
            return library;
        }

        /// <summary>
        /// The constructor is protected so that subclasses can override GetLibraryReference and
        /// Initialize. It does no loading itself.
        /// </summary>
        protected StrongTypeLibrary(IContainerFactory containerFactory, IXLibDirectoryReference libraryDirectoryReference, IStrongTypeProviderFactory strongTypeProviderFactory, Guid libraryId)
        {
            this.containerFactory = containerFactory ?? throw new ArgumentNullException(nameof(containerFactory));
            this.libraryDirectoryReference = libraryDirectoryReference ?? throw new ArgumentNullException(nameof(libraryDirectoryReference));
            this.strongTypeProviderFactory = strongTypeProviderFactory ?? throw new ArgumentNullException(nameof(strongTypeProviderFactory));
            LibraryId = libraryId;
        }

        public Guid LibraryId { get; }

        public IStrongTypeProvider StrongTypeProvider { get; private set; }

        public IXLibraryProvider Library { get; private set; }

        /// <summary>
        /// The library's reference: its id under the directory URI, read-only.
        /// </summary>
        protected virtual IXLibraryReference GetLibraryReference()
        {
            var directoryUri = libraryDirectoryReference.Uri ?? throw new ArgumentException("The library directory has no URI");
            if (!directoryUri.AbsoluteUri.EndsWith("/"))
                directoryUri = new Uri(directoryUri.AbsoluteUri + "/");

            // The name comes from the well-known id table when the id is listed there, and
            // otherwise it is the id's string form.
            return new XLibraryReference
            {
                Id = LibraryId,
                Name = XLibConstants.WellKnownLibraryIds.TryGetValue(LibraryId, out var name) ? name : LibraryId.ToString(),
                Uri = new Uri(directoryUri, LibraryId.ToString()),
                IsReadOnly = true
            };
        }

        /// <summary>
        /// Opens the library and types its entities. Runs off the caller's thread, as opening the
        /// library waits on its loading.
        /// </summary>
        protected virtual Task Initialize()
        {
            // Exceptions thrown inside the task reach the caller when Create awaits it.
            return Task.Run(() =>
            {
                var libraryReference = GetLibraryReference();
                var dataSource = new XLibraryDataSource(containerFactory.CreateContainer());
                dataSource.SetSources(new[]
                {
                    new SourceDefinition { Name = libraryReference.Name, LibraryReference = libraryReference, IsReadOnly = true }
                });

                Library = dataSource;
                // StrongTypeProvider must be assigned before the next line, because ToStrongTyped
                // reads it for every entity.
                StrongTypeProvider = strongTypeProviderFactory.GetStrongTypeProvider(dataSource, dataSource);
                entities = dataSource.GetAllEntities().ToDictionary(x => x.Id, ToStrongTyped);
            });
        }

        private IEntity ToStrongTyped(IEntity entity)
        {
            // Only entities whose type has a strong type are converted. If the provider returns
            // null for one of them, the raw entity is kept.
            return StrongTypeProvider.GetEntityStrongType(entity.TypeId) != null
                ? StrongTypeProvider.GetEntity(entity, true) ?? entity
                : entity;
        }

        public IEnumerable<IEntity> GetAllEntities()
        {
            // This returns the dictionary's Values view rather than a copy.
            return entities.Values;
        }

        public IEnumerable<IEntity> GetEntitiesOfType(Guid typeId)
        {
            // The match is on the exact type id, so entities of derived types are not included.
            return entities.Values.Where(x => x.TypeId == typeId);
        }

        public IEntity GetEntity(Guid entityId)
        {
            // An unknown id gives null.
            return entities.TryGetValue(entityId, out var entity) ? entity : null;
        }

        public EntityReference GetEntityReference(Guid entityId)
        {
            // This goes to the data source rather than to the entity snapshot.
            return Library.GetEntityReference(entityId);
        }

        public List<IEntity> ConvertToStrongTyped(IEnumerable<EntityDto> entityDtos, bool skipUnknownType = false)
        {
            // The DTOs are materialized once, so the input is enumerated only once and the same
            // list is passed to every GetEntity call.
            var dtos = entityDtos.ToList();
            // A new cache keyed by entity id is created for each call and shared by all DTOs of
            // that call.
            var resolutionCache = new HashedCollection<Guid, IEntity>(x => x.Id);
            // Null results from GetEntity are dropped, so the returned list can be shorter than
            // the input.
            return dtos.Select(x => StrongTypeProvider.GetEntity(x, resolutionCache, dtos, LibraryId, skipUnknownType))
                       .Where(x => x != null)
                       .ToList();
        }

        public List<TEntity> ConvertToStrongTyped<TEntity>(IEnumerable<EntityDto> entityDtos, bool skipUnknownType = false) where TEntity : IEntity
        {
            // Entities that are not a TEntity are filtered out without any error.
            return ConvertToStrongTyped(entityDtos, skipUnknownType).OfType<TEntity>().ToList();
        }
    }
}
