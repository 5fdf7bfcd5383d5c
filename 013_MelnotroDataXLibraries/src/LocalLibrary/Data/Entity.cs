/*
 * Holds one entity record of a local library. It carries its type and optional category ids, a
 * revision number and its property values.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: an entity: its type, category, revision and property values.
    /// </summary>
    internal class Entity : ObservableObject
    {
        private Guid id;

        public Guid Id
        {
            get { return id; }
            set { SetAndNotify(ref id, value); }
        }

        private Guid typeId;

        public Guid TypeId
        {
            get { return typeId; }
            set { SetAndNotify(ref typeId, value); }
        }

        /// <summary>
        /// Nullable, so an entity need not belong to a category. The TypeId above is a plain Guid
        /// and so always holds a value.
        /// </summary>
        private Guid? categoryId;

        public Guid? CategoryId
        {
            get { return categoryId; }
            set { SetAndNotify(ref categoryId, value); }
        }

        /// <summary>
        /// Stored as an int and written through SetAndNotify like every other field here.
        /// </summary>
        private int revisionId;

        public int RevisionId
        {
            get { return revisionId; }
            set { SetAndNotify(ref revisionId, value); }
        }

        /// <summary>
        /// The values are keyed by the property's Name, as the type's Property records are.
        /// </summary>
        public ObservableHashedCollection<string, PropertyValue> Properties { get; } = new ObservableHashedCollection<string, PropertyValue>(x => x.Name);
    }
}
