using System;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Read access to categories, enum types and entity types. IsTypeOfType also returns true when
    /// both ids are equal, because a type counts as being of its own type.
    /// </summary>
    public interface ITypeMetadataProvider
    {
        /// <summary>
        /// Gets the categories that are not associated with a library yet.
        /// </summary>
        IEnumerable<ICategory> GetCategories();


        /// <summary>
        /// Gets a category by id.
        /// </summary>
        ICategory GetCategory(Guid categoryId);

        /// <summary>
        /// Gets the enum types that are not associated with a library yet.
        /// </summary>
        IEnumerable<IEnumTypeMetadata> GetEnumTypes();

        /// <summary>
        /// Gets the enum type metadata by id.
        /// </summary>
        IEnumTypeMetadata GetEnumTypeMetadata(Guid enumTypeId);

        /// <summary>
        /// Gets the entity types that are not associated with a library yet.
        /// </summary>
        IEnumerable<ITypeMetadata> GetInheritedTypes(Guid baseTypeId);

        /// <summary>
        /// Gets the entity types that are not associated with a libary yet, the key is
        /// the id of the entity type, the value a interface with the type properties.
        /// </summary>
        IEnumerable<ITypeMetadata> GetDerivedTypes(Guid baseTypeId);

        /// <summary>
        /// Gets typemetadata by id
        /// </summary>
        ITypeMetadata GetTypeMetadata(Guid typeId);

        /// <summary>
        /// Checks if a given type is of a certain type, beeing the type itself or any base type
        /// of it or any interface it implements.
        /// </summary>
        bool IsTypeOfType(Guid typeIdToCheck, Guid requiredTypeId);

    }
}
