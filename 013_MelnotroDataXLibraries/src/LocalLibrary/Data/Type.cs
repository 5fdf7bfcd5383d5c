/*
 * Holds one type definition of a local library. It has its Guid key, base type id, optional
 * category, abstract flag and name, per-culture texts, ordering, two display name strings and its
 * properties keyed by name. The class name Type shadows System.Type within this namespace, which
 * is why LocalDataModel.Types refers to this class.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: an entity type: its base type, display settings and properties.
    /// </summary>
    internal class Type : ObservableObject
    {
        private Guid id;

        public Guid Id
        {
            get { return id; }
            set { SetAndNotify(ref id, value); }
        }

        /// <summary>
        /// Unlike CategoryId below, this is not nullable, so every stored type carries a base type
        /// id value.
        /// </summary>
        private Guid baseTypeId;

        public Guid BaseTypeId
        {
            get { return baseTypeId; }
            set { SetAndNotify(ref baseTypeId, value); }
        }

        private Guid? categoryId;

        public Guid? CategoryId
        {
            get { return categoryId; }
            set { SetAndNotify(ref categoryId, value); }
        }

        private bool isAbstract;

        public bool IsAbstract
        {
            get { return isAbstract; }
            set { SetAndNotify(ref isAbstract, value); }
        }

        private string typeName;

        public string TypeName
        {
            get { return typeName; }
            set { SetAndNotify(ref typeName, value); }
        }

        /// <summary>
        /// DisplayName and Description are keyed by Culture.
        /// </summary>
        public ObservableHashedCollection<string, StringResource> DisplayName { get; } = new ObservableHashedCollection<string, StringResource>(x => x.Culture);

        public ObservableHashedCollection<string, StringResource> Description { get; } = new ObservableHashedCollection<string, StringResource>(x => x.Culture);

        private int defaultOrdering;

        public int DefaultOrdering
        {
            get { return defaultOrdering; }
            set { SetAndNotify(ref defaultOrdering, value); }
        }

        /// <summary>
        /// DisplayNameProperties and DisplayNameFormat are plain strings stored as given, with no
        /// parsing in this class.
        /// </summary>
        private string displayNameProperties;

        public string DisplayNameProperties
        {
            get { return displayNameProperties; }
            set { SetAndNotify(ref displayNameProperties, value); }
        }

        private string displayNameFormat;

        public string DisplayNameFormat
        {
            get { return displayNameFormat; }
            set { SetAndNotify(ref displayNameFormat, value); }
        }

        /// <summary>
        /// Properties are keyed by Name, so each property is reached by its name string.
        /// </summary>
        public ObservableHashedCollection<string, Property> Properties { get; } = new ObservableHashedCollection<string, Property>(x => x.Name);
    }
}
