using System;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Creates strong type providers and holds the type id to generated type maps shared by them.
    /// Reads and writes of these maps are meant to be synchronized on SyncRoot.
    /// </summary>
    public interface IStrongTypeProviderFactory
    {
        /// <summary>
        /// Gets the <see cref="IStrongTypeProvider"/> for a given library.
        /// </summary>
        IStrongTypeProvider GetStrongTypeProvider(ITypeMetadataProvider typeMetadataProvider, IEntityProvider entityProvider);
        
        /// <summary>
        /// Gets the dictionary of XAPI types that implement an entity type. The key is the type id, the value is the type that represents the entity.
        /// </summary>
        IReadOnlyDictionary<Guid, Type> TypeDictionary { get; }

        /// <summary>
        /// Gets the dictionary of XAPI types that implement an entity type id to interface type. The key is the type id, the value is the type that represents the entity.
        /// </summary>
        IReadOnlyDictionary<Guid, Type> InterfaceTypeDictionary { get; }

        /// <summary>
        /// Gets the dictionary of XAPI enum types that implement an entity type. The key is the enum type id, the value is the type that represents the entity.
        /// </summary>
        IReadOnlyDictionary<Guid, Type> EnumTypeDictionary { get; }
        
        /// <summary>
        /// Gets the object for read/write synchronization
        /// </summary>
        object SyncRoot { get; }
    }
}
