/*
 * Holds the extension property values that one type extension adds to one entity. It records the
 * revision of those values.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: values of the extension properties of an entity.
    /// </summary>
    internal class EntityExtension : ObservableObject
    {
        /// <summary>
        /// This and TypeExtensionId below form the pair that LocalDataModel turns into the
        /// EntityExtensionId key of its EntityExtensions collection.
        /// </summary>
        private Guid entityId;

        public Guid EntityId
        {
            get { return entityId; }
            set { SetAndNotify(ref entityId, value); }
        }

        private Guid typeExtensionId;

        public Guid TypeExtensionId
        {
            get { return typeExtensionId; }
            set { SetAndNotify(ref typeExtensionId, value); }
        }

        private int revisionId;

        public int RevisionId
        {
            get { return revisionId; }
            set { SetAndNotify(ref revisionId, value); }
        }

        /// <summary>
        /// Keyed by property name, like the entity's own Properties.
        /// </summary>
        public ObservableHashedCollection<string, PropertyValue> Properties { get; } = new ObservableHashedCollection<string, PropertyValue>(x => x.Name);
    }
}
