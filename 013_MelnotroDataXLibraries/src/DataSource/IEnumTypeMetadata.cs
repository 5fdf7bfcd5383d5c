using System.Collections.Generic;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Enum type as held by a data source, adding origin, edit restrictions and linked objects.
    /// Values is redeclared here with a different key type, so callers holding this interface see
    /// the EnumValueId-keyed collection, while the name-keyed one is reachable as DefaultValues or
    /// through the base interface.
    /// </summary>
    public interface IEnumTypeMetadata : IEnumTypeDefinition
    {
        /// <summary>
        /// Gets the data source this enum type is coming from.
        /// </summary>
        string Source { get; }

        /// <summary>
        /// Gets if the EnumType is exclusively defined by a Vault or not.
        /// </summary>
        bool IsMetadataReadOnly { get; }

        /// <summary>
        /// Gets a hashed collection of <see cref="IEnumValueMetadata"/>s lookuped by AT identifier
        /// </summary>
        IReadOnlyHashedCollection<EnumValueId, IEnumValueMetadata> Values { get; }

        /// <summary>
        /// Gets a hashed collection of <see cref="IEnumValueMetadata"/>s lookuped by name
        /// </summary>
        IReadOnlyHashedCollection<string, IEnumValueMetadata> DefaultValues { get; }

        /// <summary>
        /// Gets the custom linked objects of the EnumType
        /// </summary>
        IReadOnlyDictionary<string, object> LinkedObjects { get; }
    }
}
