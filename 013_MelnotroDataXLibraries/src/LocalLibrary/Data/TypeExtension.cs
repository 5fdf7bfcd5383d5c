/*
 * Holds properties that one record adds to a type identified by id. It has its own Guid key, the
 * extended type id and the added properties keyed by name.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: properties added to a type of another library.
    /// </summary>
    internal class TypeExtension : ObservableObject
    {
        private Guid id;

        public Guid Id
        {
            get { return id; }
            set { SetAndNotify(ref id, value); }
        }

        /// <summary>
        /// A plain Guid for the extended type. EntityExtension refers to this record by its Id, not
        /// by this value.
        /// </summary>
        private Guid extendedTypeId;

        public Guid ExtendedTypeId
        {
            get { return extendedTypeId; }
            set { SetAndNotify(ref extendedTypeId, value); }
        }

        /// <summary>
        /// Uses the same Property class and Name key as Type.Properties.
        /// </summary>
        public ObservableHashedCollection<string, Property> Properties { get; } = new ObservableHashedCollection<string, Property>(x => x.Name);
    }
}
