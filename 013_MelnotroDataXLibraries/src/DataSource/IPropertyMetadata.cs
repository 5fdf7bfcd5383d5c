using System.Collections.Generic;
using Melnotro.Infrastructure.Collections;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Property as held by a data source. Its Id pairs the owning type id with the property name,
    /// so renaming a property changes its key. EnumType resolves EnumTypeId into metadata.
    /// </summary>
    public interface IPropertyMetadata : IPropertyDefinition
    {
        /// <summary>
        /// Gets the globally unique identifier of the property. This consist of the type id and the property name.
        /// The property name is the key within the propertiy dictionary in the type definition.
        /// </summary>
        PropertyId Id { get; }

        /// <summary>
        /// Gets the data source this type is coming from.
        /// </summary>
        string Source { get; }

        /// <summary>
        /// Gets the <see cref="IEnumTypeMetadata"/> that this property references.
        /// </summary>
        IEnumTypeMetadata EnumType { get; }

        /// <summary>
        /// Gets if the Property is exclusively defined by a Vault or not.
        /// </summary>
        bool IsMetadataReadOnly { get; }

        /// <summary>
        /// Gets the custom link objects of the Property
        /// </summary>
        IReadOnlyDictionary<string, object> LinkedObjects { get; }
    }
}
