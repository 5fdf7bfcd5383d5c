using System;
using System.Collections.Generic;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Resolves type and enum ids to generated .NET types and wraps entities in them. The
    /// skipUnknownType flag controls how entities of an unresolved type id are handled. The DTO
    /// overloads differ in scope: the plain ones load standalone entities without resolving
    /// references, while the cache overloads resolve referenced entities through the shared
    /// resolution cache, optionally using the referenced DTOs and a library id.
    /// </summary>
    public interface IStrongTypeProvider
    {
        /// <summary>
        /// Gets the strong type resolved for a given id.
        /// </summary>
        Type GetEntityStrongType(Guid typeId);

        /// <summary>
        /// This method is just for inner use, use GetEntityStrongType instead!
        /// Gets geneated interface with strong properties
        /// </summary>
        Type GetEntityInterfaceStrongType(Guid typeId);

        /// <summary>
        /// Gets the strong type resolved for an enum type.
        /// Must not be used for scripting on the API, runtime-created enums would be collected for enum-histories.
        /// </summary>
        Type GetEnumStrongType(Guid enumTypeId);

        /// <summary>
        /// Creates a new entity.
        /// </summary>
        TEntity CreateEntity<TEntity>() where TEntity : class, IEntity;

        /// <summary>
        /// Gets a strong typed entity wrapper for a mixed entity.
        /// </summary>
        IEntity GetEntity(IEntity entity, bool skipUnknownType = false);

        /// <summary>
        /// Gets a strong typed entity wrapper for a mixed entity.
        /// </summary>
        TEntity GetEntity<TEntity>(IEntity entity, bool skipUnknownType = false) 
            where TEntity : class, IEntity;

        /// <summary>
        /// Gets a strong typed entity. Use this method only for loading of standalone entities. It will not 
        /// resolve references to additional entities.
        /// </summary>
        IEntity GetEntity(EntityDto entityDto, bool skipUnknownType = false);

        /// <summary>
        /// Gets a strong typed entity. Does not rebind each and every subreference. It will resolve referenced entities.
        /// </summary>
        IEntity GetEntity(EntityDto entityDto, IHashedCollection<Guid, IEntity> entityResolutionCache,
            IEnumerable<EntityDto> referencedEntities = null, Guid? entityLibraryId = null, bool skipUnknownType = false);

        /// <summary>
        /// Gets a strong typed entity. Use this method only for loading of standalone entities. It will not 
        /// resolve references to additional entities.
        /// </summary>
        TEntity GetEntity<TEntity>(EntityDto entityDto, bool skipUnknownType = false)
            where TEntity : class, IEntity;

        /// <summary>
        /// Gets a strong typed entity. Does not rebind each and every subreference. It will resolve referenced entities.
        /// </summary>
        TEntity GetEntity<TEntity>(EntityDto entityDto, IHashedCollection<Guid, IEntity> entityResolutionCache,
            IEnumerable<EntityDto> referencedEntities = null, Guid? entityLibraryId = null, bool skipUnknownType = false)
            where TEntity : class, IEntity;

        /// <summary>
        /// Maps an entity of any type to an instance of targetType
        /// </summary>
        void MapEntity(IEntity sourceEntity, EntityBase targetEntity);
    }
}
