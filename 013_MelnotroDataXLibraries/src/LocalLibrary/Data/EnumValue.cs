/*
 * Holds one named enum value. It has per-culture display name and description, an ordering number
 * and the value itself as a ValueDto.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: one value of an enum type.
    /// </summary>
    internal class EnumValue : ObservableObject
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { SetAndNotify(ref name, value); }
        }

        /// <summary>
        /// Both text collections are keyed by Culture.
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
        /// Backs Value with a ValueDto, the same contract type that property values and property
        /// bounds use.
        /// </summary>
        private ValueDto valueField;

        public ValueDto Value
        {
            get { return valueField; }
            set { SetAndNotify(ref valueField, value); }
        }
    }
}
