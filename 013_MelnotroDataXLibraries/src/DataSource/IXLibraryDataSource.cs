using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Validation;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Editable library data source. Add, update, remove and rename calls are recorded as pending
    /// changes reported by HasChanges. CommitChangesToSources writes them to the sources, and
    /// ResetChanges discards them if that write fails. The source string passed to Add methods
    /// names which ISourceDefinition the item belongs to.
    /// </summary>
    public interface IXLibraryDataSource: IXLibraryProvider, ITypeMetadataProvider, IEntityProvider, INotifyPropertyChanged
    {
        /// <summary>
        /// Valid only in combination with XLibraryBuilder
        /// </summary>
        IEnumerable<ISourceDefinition> Sources { get; }

        /// <summary>
        /// Valid only in combination with XLibraryBuilder
        /// </summary>
        void SetSources(IEnumerable<ISourceDefinition> sources);

        /// <summary>
        /// Adds a category
        /// </summary>
        ICategory AddCategory(ICategoryDefinition categoryDefinition, string source);
        /// <summary>
        /// The definition carries the id of the category to update.
        /// </summary>
        void UpdateCategory(ICategoryDefinition categoryDefinition);
        void RemoveCategory(Guid categoryId);

        /// <summary>
        /// Enum type counterpart of AddCategory, tagging the new enum type with the given source
        /// name.
        /// </summary>
        IEnumTypeMetadata AddEnumType(IEnumTypeDefinition enumTypeDefinition, string source);
        void UpdateEnumType(IEnumTypeDefinition enumTypeDefinition);
        void RemoveEnumType(Guid enumTypeId);

        /// <summary>
        /// Adds an entity type to the library
        /// </summary>
        ITypeMetadata AddType(ITypeDefinition typeDefinition, string source);
        /// <summary>
        /// The definition carries the id of the type to update.
        /// </summary>
        void UpdateType(ITypeDefinition typeDefinition);
        void RemoveType(Guid typeId);

        /// <summary>
        /// Gets a specific entity type property.
        /// </summary>
        IPropertyMetadata GetTypeProperty(PropertyId propertyId);

        /// <summary>
        /// Adds a property to the entity type.
        /// </summary>
        IPropertyMetadata AddTypeProperty(Guid typeId, IPropertyDefinition propertyDefinition, string source);

        /// <summary>
        /// Updates an entity type property.
        /// </summary>
        IPropertyMetadata UpdateTypeProperty(PropertyId propertyId, IPropertyDefinition propertyDefinition);

        /// <summary>
        /// Removes a property from the entity type.
        /// </summary>
        void RemoveTypeProperty(PropertyId propertyId);

        /// <summary>
        /// Renames a property from the entity type.
        /// </summary>
        void RenameTypeProperty(PropertyId propertyId, string newPropertyName);


        /// <summary>
        /// Adds the entity under the given source. ValidateEntityDefinition can check a definition
        /// before it is applied.
        /// </summary>
        void AddEntity(IEntityDefinition entity, string source);
        void UpdateEntity(IEntityDefinition entity);

        void RemoveEntity(Guid entityId);

        /// <summary>
        /// Sets one property value on an existing entity, addressed by PropertyId, meaning type id
        /// plus property name.
        /// </summary>
        void SetEntityProperty(Guid entityId, PropertyId propertyId, object propertyValue);

        void RemoveEntityProperty(Guid entityId, PropertyId propertyId);

        /// <summary>
        /// Changes the entity's type. Property values whose PropertyId belongs to another type may
        /// no longer apply.
        /// </summary>
        void UpdateEntityType(Guid entityId, Guid typeId);

        /// <summary>
        /// Validates an entity definition without applying it to the data source.
        /// </summary>
        IValidationResult ValidateEntityDefinition(IEntityDefinition entityDefinition);


        /// <summary>
        /// Gets a dictionary with all renamed property ids and the old property name.
        /// This indicates that mappings to XLibrary instances must be updated accordingly.
        /// </summary>
        IReadOnlyDictionary<PropertyId, string> GetRenamedProperties();

        /// <summary>
        /// Gets the library validation result.
        /// Valid only in combination with XLibraryBuilder
        /// </summary>
        IValidationResult ValidationResult { get; }

        /// <summary>
        /// Gets whether the <see cref="IXLibraryDataSource"/> has changes that can be applied.
        /// </summary>
        bool HasChanges { get; }

        /// <summary>
        /// Writes all changes to the <see cref="IXLibraryDataSource"/>
        /// </summary>
        void CommitChangesToSources();

        /// <summary>
        /// Resets all changes in case the write-operation doesn't suceed.
        /// </summary>
        void ResetChanges();

        /// <summary>
        /// Clears all, retrievals the data from the sources and resetes all changes
        /// </summary>
        void ClearAllAndResetChanges();

        /// <summary>
        /// Clears all and retrievals the data from the sources.
        /// Valid only in combination with XLibraryBuilder
        /// </summary>
        void RefreshSources();

        /// <summary>
        /// Reloads only the named sources, unlike RefreshSources, which reloads all of them; with
        /// no names, all sources are reloaded.
        /// </summary>
        void ReloadSources(params string[] sources);
    }
}
