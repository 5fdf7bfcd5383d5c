/*
 * Holds one enum type of a local library: its Guid key, name, per-culture texts, ordering, value
 * type string and its named values.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: an enum type and its values.
    /// </summary>
    internal class EnumType : ObservableObject
    {
        private Guid id;

        public Guid Id
        {
            get { return id; }
            set { SetAndNotify(ref id, value); }
        }

        /// <summary>
        /// A plain string that sits beside the Guid Id; the collections of LocalDataModel key enum
        /// types by Id, not by this name.
        /// </summary>
        private string enumName;

        public string EnumName
        {
            get { return enumName; }
            set { SetAndNotify(ref enumName, value); }
        }

        /// <summary>
        /// DisplayName and Description are both keyed by Culture, one text per culture string.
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
        /// Kept as a string, not as a typed value.
        /// </summary>
        private string valueType;

        public string ValueType
        {
            get { return valueType; }
            set { SetAndNotify(ref valueType, value); }
        }

        /// <summary>
        /// Values are keyed by their Name, so a value is found by name and not by position.
        /// </summary>
        public ObservableHashedCollection<string, EnumValue> Values { get; } = new ObservableHashedCollection<string, EnumValue>(x => x.Name);
    }
}
