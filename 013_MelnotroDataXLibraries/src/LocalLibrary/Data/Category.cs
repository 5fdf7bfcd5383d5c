/*
 * Holds one category record of a local library. It has a Guid key, an optional parent link, an
 * ordering number and per-culture display names.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: a category of types.
    /// </summary>
    internal class Category : ObservableObject
    {
        private Guid id;

        public Guid Id
        {
            get { return id; }
            set { SetAndNotify(ref id, value); }
        }

        /// <summary>
        /// Nullable, so a category can be stored without any parent id.
        /// </summary>
        private Guid? parentId;

        public Guid? ParentId
        {
            get { return parentId; }
            set { SetAndNotify(ref parentId, value); }
        }

        private int defaultOrdering;

        public int DefaultOrdering
        {
            get { return defaultOrdering; }
            set { SetAndNotify(ref defaultOrdering, value); }
        }

        /// <summary>
        /// The key selector is the resource's Culture, so display names are looked up per culture
        /// string.
        /// </summary>
        public ObservableHashedCollection<string, StringResource> DisplayName { get; } = new ObservableHashedCollection<string, StringResource>(x => x.Culture);
    }
}
