/*
 * Holds a whole local library in memory: its identity fields and eight keyed collections, one for
 * each repository of IXLibraryUnitOfWork. Each collection derives its key from the stored item, so
 * items are added without a separate key. Clear empties the collections and leaves the identity
 * fields as they are.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// The whole content of a local library held in memory: its identity and one keyed collection
    /// per item set. The repositories of a unit of work read and write these collections.
    /// </summary>
    internal class LocalDataModel : ObservableObject
    {
        /// <summary>
        /// LibraryId, WorkspaceId, KindId and Name match the identity fields of IXLibraryReference,
        /// apart from its Uri and read-only flag.
        /// </summary>
        private Guid libraryId;

        public Guid LibraryId
        {
            get { return libraryId; }
            set { SetAndNotify(ref libraryId, value); }
        }

        private Guid workspaceId;

        public Guid WorkspaceId
        {
            get { return workspaceId; }
            set { SetAndNotify(ref workspaceId, value); }
        }

        private Guid kindId;

        public Guid KindId
        {
            get { return kindId; }
            set { SetAndNotify(ref kindId, value); }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { SetAndNotify(ref name, value); }
        }

        /// <summary>
        /// Dependencies are keyed by the referenced library id; every other Guid-keyed set uses the
        /// item's own Id.
        /// </summary>
        public ObservableHashedCollection<Guid, LibraryDependency> Dependencies { get; } = new ObservableHashedCollection<Guid, LibraryDependency>(x => x.RefLibraryId);

        public ObservableHashedCollection<Guid, Category> Categories { get; } = new ObservableHashedCollection<Guid, Category>(x => x.Id);

        public ObservableHashedCollection<Guid, EnumType> EnumTypes { get; } = new ObservableHashedCollection<Guid, EnumType>(x => x.Id);

        public ObservableHashedCollection<Guid, EnumTypeExtension> EnumTypeExtensions { get; } = new ObservableHashedCollection<Guid, EnumTypeExtension>(x => x.Id);

        /// <summary>
        /// Type here resolves to the storage class Type of this namespace, not System.Type: a type
        /// declared in the enclosing namespace is found before one imported by the using directive.
        /// </summary>
        public ObservableHashedCollection<Guid, Type> Types { get; } = new ObservableHashedCollection<Guid, Type>(x => x.Id);

        public ObservableHashedCollection<Guid, TypeExtension> TypeExtensions { get; } = new ObservableHashedCollection<Guid, TypeExtension>(x => x.Id);

        public ObservableHashedCollection<Guid, Entity> Entities { get; } = new ObservableHashedCollection<Guid, Entity>(x => x.Id);

        /// <summary>
        /// The key is built anew from EntityId and TypeExtensionId. For an extension with entity id
        /// E and type extension id T the key is new EntityExtensionId(E, T).
        /// </summary>
        public ObservableHashedCollection<EntityExtensionId, EntityExtension> EntityExtensions { get; } = new ObservableHashedCollection<EntityExtensionId, EntityExtension>(x => new EntityExtensionId(x.EntityId, x.TypeExtensionId));

        /// <summary>
        /// Empties every item set; the identity stays.
        /// </summary>
        public void Clear()
        {
            // Clears in the reverse of the declaration order. The sets that hold ids of other
            // items, entity extensions and entities, go first, and dependencies go last.
            EntityExtensions.Clear();
            Entities.Clear();
            TypeExtensions.Clear();
            Types.Clear();
            EnumTypeExtensions.Clear();
            EnumTypes.Clear();
            Categories.Clear();
            Dependencies.Clear();
        }
    }
}
