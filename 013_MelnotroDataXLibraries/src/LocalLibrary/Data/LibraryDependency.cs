/*
 * Holds one dependency record of a local library. It has the referenced library's id, name and URI
 * hints kept as strings, and a schema-only flag.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: a library this library uses, by id, with hints where to find it.
    /// </summary>
    internal class LibraryDependency : ObservableObject
    {
        /// <summary>
        /// LocalDataModel.Dependencies keys its records by this id, so a dependency is looked up by
        /// the referenced library and not by a separate id.
        /// </summary>
        private Guid refLibraryId;

        public Guid RefLibraryId
        {
            get { return refLibraryId; }
            set { SetAndNotify(ref refLibraryId, value); }
        }

        private string nameHint;

        public string NameHint
        {
            get { return nameHint; }
            set { SetAndNotify(ref nameHint, value); }
        }

        /// <summary>
        /// Stored as a string rather than a Uri, so no URI parsing happens when it is set.
        /// </summary>
        private string uriHint;

        public string UriHint
        {
            get { return uriHint; }
            set { SetAndNotify(ref uriHint, value); }
        }

        /// <summary>
        /// A plain bool with no other field tied to it in this record.
        /// </summary>
        private bool isSchemaOnly;

        public bool IsSchemaOnly
        {
            get { return isSchemaOnly; }
            set { SetAndNotify(ref isSchemaOnly, value); }
        }
    }
}
