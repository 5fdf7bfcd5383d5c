using System;
using System.Collections.Generic;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Supplies custom linked objects keyed by string for enum types, entity types and properties.
    /// Properties are addressed by PropertyId rather than Guid because a property is identified by
    /// type id plus name.
    /// </summary>
    public interface ILinkedObjectsProvider
    {
        /// <summary>
        /// Gets linked objects for a given <see cref="IEnumTypeDefinition"/>
        /// </summary>
        IReadOnlyDictionary<string, object> GetLinkedObjectsForEnumType(Guid enumTypeId);

        /// <summary>
        /// Gets linked objects for a given <see cref="ITypeDefinition"/>
        /// </summary>
        IReadOnlyDictionary<string, object> GetLinkedObjectsForType(Guid typeId);

        /// <summary>
        /// Gets linked objects for a given <see cref="IPropertyDefinition"/>
        /// </summary>
        IReadOnlyDictionary<string, object> GetLinkedObjectsForProperty(PropertyId propertyId);
    }
}
