/*
 * Holds one property definition of a type or type extension. It has per-culture texts, ordering
 * and grouping, a type string, flags for optional, collection, set, read-only and free-text input,
 * a regex with its RegexCI flag, an optional enum type, an optional extensible type, an optional
 * dimension with unit settings, and minimum, maximum and default values as ValueDto.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: one property of a type.
    /// </summary>
    internal class Property : ObservableObject
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { SetAndNotify(ref name, value); }
        }

        /// <summary>
        /// Display name and description are both keyed by Culture.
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
        /// A plain string, so grouping needs no separate group records.
        /// </summary>
        private string group;

        public string Group
        {
            get { return group; }
            set { SetAndNotify(ref group, value); }
        }

        /// <summary>
        /// The property's type is a string here, not the storage class Type of this namespace.
        /// </summary>
        private string type;

        public string Type
        {
            get { return type; }
            set { SetAndNotify(ref type, value); }
        }

        /// <summary>
        /// Nullable: a property without an enum type keeps null here.
        /// </summary>
        private Guid? enumTypeId;

        public Guid? EnumTypeId
        {
            get { return enumTypeId; }
            set { SetAndNotify(ref enumTypeId, value); }
        }

        private bool isOptional;

        public bool IsOptional
        {
            get { return isOptional; }
            set { SetAndNotify(ref isOptional, value); }
        }

        /// <summary>
        /// IsCollection and IsSet are two independent flags; no code here ties one to the other.
        /// </summary>
        private bool isCollection;

        public bool IsCollection
        {
            get { return isCollection; }
            set { SetAndNotify(ref isCollection, value); }
        }

        private bool isSet;

        public bool IsSet
        {
            get { return isSet; }
            set { SetAndNotify(ref isSet, value); }
        }

        private bool isReadOnly;

        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { SetAndNotify(ref isReadOnly, value); }
        }

        /// <summary>
        /// Like the other flags, a plain bool set through SetAndNotify.
        /// </summary>
        private bool allowFreeText;

        public bool AllowFreeText
        {
            get { return allowFreeText; }
            set { SetAndNotify(ref allowFreeText, value); }
        }

        /// <summary>
        /// Regex is kept as an uncompiled string, and RegexCI is stored beside it as its own flag.
        /// </summary>
        private string regex;

        public string Regex
        {
            get { return regex; }
            set { SetAndNotify(ref regex, value); }
        }

        private bool regexCI;

        public bool RegexCI
        {
            get { return regexCI; }
            set { SetAndNotify(ref regexCI, value); }
        }

        /// <summary>
        /// Nullable, like EnumTypeId, so a property can name neither kind of type.
        /// </summary>
        private Guid? extensibleTypeId;

        public Guid? ExtensibleTypeId
        {
            get { return extensibleTypeId; }
            set { SetAndNotify(ref extensibleTypeId, value); }
        }

        /// <summary>
        /// The Dimension type is written with its full namespace. It is nullable, so a property may
        /// have no dimension.
        /// </summary>
        private Melnotro.Data.Dimensional.Dimension? dimension;

        public Melnotro.Data.Dimensional.Dimension? Dimension
        {
            get { return dimension; }
            set { SetAndNotify(ref dimension, value); }
        }

        /// <summary>
        /// StrictUnitSystem and StrictUnit are strings stored next to Dimension; no check here ties
        /// them to it.
        /// </summary>
        private string strictUnitSystem;

        public string StrictUnitSystem
        {
            get { return strictUnitSystem; }
            set { SetAndNotify(ref strictUnitSystem, value); }
        }

        private string strictUnit;

        public string StrictUnit
        {
            get { return strictUnit; }
            set { SetAndNotify(ref strictUnit, value); }
        }

        private bool disableAutoUnit;

        public bool DisableAutoUnit
        {
            get { return disableAutoUnit; }
            set { SetAndNotify(ref disableAutoUnit, value); }
        }

        /// <summary>
        /// MinValue, MaxValue and DefaultValue all use ValueDto, the same type that enum values and
        /// entity property values hold.
        /// </summary>
        private ValueDto minValue;

        public ValueDto MinValue
        {
            get { return minValue; }
            set { SetAndNotify(ref minValue, value); }
        }

        private ValueDto maxValue;

        public ValueDto MaxValue
        {
            get { return maxValue; }
            set { SetAndNotify(ref maxValue, value); }
        }

        private ValueDto defaultValue;

        public ValueDto DefaultValue
        {
            get { return defaultValue; }
            set { SetAndNotify(ref defaultValue, value); }
        }
    }
}
