using System;
using System.Collections.Generic;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Entity type as held by a data source, with resolved base type, derived types and inheritance
    /// checks. Properties is redeclared here keyed by PropertyId, while DefaultProperties keeps
    /// name-keyed access.
    /// </summary>
    public interface ITypeMetadata : ITypeDefinition
    {
        /// <summary>
        /// Gets the data source this type is coming from.
        /// </summary>
        string Source { get; }
        
        /// <summary>
        /// Gets if the Type is exclusively defined by a Vault or not.
        /// </summary>
        bool IsMetadataReadOnly { get; }

        /// <summary>
        /// Gets the base type entity referenced by <see cref="ITypeDefinition.BaseTypeId"/>.
        /// </summary>
        ITypeMetadata BaseType { get; }


        /// <summary>
        /// Gets a hashed collection the inherited types referenced by <see cref="ITypeDefinition.BaseTypeId"/>.
        /// </summary>
        IReadOnlyHashedCollection<Guid, ITypeMetadata> InheritedTypes { get; }

        /// <summary>
        /// Checks whether this type is of the given type.
        /// </summary>
        bool IsOfType(Guid typeId);

        
        /// <summary>
        /// Redeclared with new, so callers typed as ITypeMetadata reach this member, not the
        /// ITypeDefinition one.
        /// </summary>
        new IEnumerable<string> DisplayNameProperties { get; }

        
        /// <summary>
        /// Redeclared with new, in the same way as DisplayNameProperties.
        /// </summary>
        new string DisplayNameFormat { get; }

        /// <summary>
        /// Gets a hashed collection of <see cref="IPropertyMetadata"/>s lookuped by property idand property name
        /// </summary>
        IReadOnlyHashedCollection<PropertyId, IPropertyMetadata> Properties { get; }

        /// <summary>
        /// Gets a hashed collection of <see cref="IPropertyMetadata"/>s lookuped by name
        /// </summary>
        IReadOnlyHashedCollection<string, IPropertyMetadata> DefaultProperties { get; }

        /// <summary>
        /// Gets the custom linked objects of the Type
        /// </summary>
        IReadOnlyDictionary<string, object> LinkedObjects { get; }
    }
}
