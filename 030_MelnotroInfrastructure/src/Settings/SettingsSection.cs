/*
 * Defines the runtime settings section (an id, a version and an untyped data object) and a typed
 * wrapper that casts the data. It also defines the DTO that stores data as a type name, a
 * serialization method and bytes, and the section id struct. The id compares by both keys with
 * ordinal string equality, which is what makes it usable as a dictionary key.
 */
using System;
using Melnotro.Infrastructure.Collections;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Settings
{
    public class SettingsSection
    {
        public SettingsSection(SettingsSectionId id)
        {
            Id = id;
        }

        public SettingsSectionId Id { get; }
        public Version Version { get; set; }
        public object Data { get; set; }
    }

    public class SettingsSection<TData> : SettingsSection
    {
        public SettingsSection(SettingsSectionId id)
            :base(id)
        {
        }

        public new TData Data
        {
            // The cast throws InvalidCastException when the base Data holds another type. It
            // throws NullReferenceException when Data is null and TData is a value type.
            get { return (TData)base.Data; }
            set { base.Data = value; }
        }
    }

    [DataContract(Namespace = "http://melnotro.com/ns/Infrastructure/Settings")]
    public class SettingsSectionDto
    {
        [DataMember]
        public SettingsSectionId Id { get; set; }
        [DataMember]
        public Version Version { get; set; }
        /// <summary>
        /// Together with SerializationMethod and Data, this holds what SectionDataFromBytes needs:
        /// a type string, the method used and the payload bytes.
        /// </summary>
        [DataMember]
        public string DataType { get; set; }
        [DataMember]
        public SectionDataSerializationMethod SerializationMethod { get; set; }
        [DataMember]
        public byte[] Data { get; set; }
    }


    [DataContract(Namespace = "http://melnotro.com/ns/Infrastructure/Settings")]
    public struct SettingsSectionId
    {
        /// <summary>
        /// Both keys are null, so this equals any default-constructed id.
        /// </summary>
        public static readonly SettingsSectionId Empty = new SettingsSectionId();

        public static bool operator ==(SettingsSectionId left, SettingsSectionId right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SettingsSectionId left, SettingsSectionId right)
        {
            return !(left == right);
        }

        public SettingsSectionId(string componentKey, string sectionKey)
        {
            ComponentKey = componentKey;
            SectionKey = sectionKey;
        }

        /// <summary>
        /// The private setter keeps the keys fixed for callers while still letting the data
        /// contract serializer assign them when reading.
        /// </summary>
        [DataMember]
        public string ComponentKey { get; private set; }
        [DataMember]
        public string SectionKey { get; private set; }

        public override string ToString()
        {
            return $"Component={ComponentKey}, Section={SectionKey}";
        }

        public override bool Equals(object obj)
        {
            if (obj is SettingsSectionId id)
            {
                // Ordinal, case-sensitive comparison in which null equals null, so ("App", "Ui")
                // and ("app", "Ui") are different ids.
                return string.Equals(ComponentKey, id.ComponentKey) && string.Equals(SectionKey, id.SectionKey);
            }

            return false;
        }

        public override int GetHashCode()
        {
            // XOR makes the hash order-independent: ("a", "b") and ("b", "a") collide while
            // staying unequal, and ("x", "x") hashes to 0. This only affects hash distribution,
            // not correctness.
            return (ComponentKey?.GetHashCode() ?? 0) ^ (SectionKey?.GetHashCode() ?? 0);
        }
    }
}
