/*
 * Holds values that one record adds to an enum type identified by id. It pairs its own Guid key
 * with the id of the extended enum type.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: values added to an enum type of another library.
    /// </summary>
    internal class EnumTypeExtension : ObservableObject
    {
        private Guid id;

        public Guid Id
        {
            get { return id; }
            set { SetAndNotify(ref id, value); }
        }

        /// <summary>
        /// A plain Guid; this record does not hold a reference to the extended EnumType object.
        /// </summary>
        private Guid extendedEnumTypeId;

        public Guid ExtendedEnumTypeId
        {
            get { return extendedEnumTypeId; }
            set { SetAndNotify(ref extendedEnumTypeId, value); }
        }

        /// <summary>
        /// Keyed by Name, as EnumType.Values is.
        /// </summary>
        public ObservableHashedCollection<string, EnumValue> Values { get; } = new ObservableHashedCollection<string, EnumValue>(x => x.Name);
    }
}
