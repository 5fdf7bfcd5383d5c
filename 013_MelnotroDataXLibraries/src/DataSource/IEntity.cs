using System;
using System.Collections.Generic;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// The data that defines an entity: its id, type, category, revision and property values by name.
    /// </summary>
    public interface IEntityDefinition
    {
        Guid Id { get; }

        Guid TypeId { get; }

        Guid? CategoryId { get; }

        int RevisionId { get; }

        IReadOnlyDictionary<string, object> Properties { get; }
    }

    /// <summary>
    /// An entity as the data source gives it: its definition plus where it comes from, its type
    /// metadata and its display name.
    /// </summary>
    public interface IEntity : IEntityDefinition
    {
        string Source { get; }

        Guid LibraryId { get; }

        EntityReference Reference { get; }

        ITypeMetadata Type { get; }

        IEnumerable<object> DisplayNameParts { get; }

        string DisplayName { get; }

        bool IsReadOnly { get; }

        new IReadOnlyDictionary<string, object> Properties { get; }
    }

    /// <summary>
    /// Gives entities by id.
    /// </summary>
    public interface IEntityProvider
    {
        IEnumerable<IEntity> GetAllEntities();

        IEnumerable<IEntity> GetEntitiesOfType(Guid typeId);

        IEntity GetEntity(Guid entityId);

        EntityReference GetEntityReference(Guid entityId);
    }

    /// <summary>
    /// A library as seen by the typed code: its type metadata and its entities.
    /// </summary>
    public interface IXLibraryProvider : ITypeMetadataProvider, IEntityProvider
    {
    }
}
