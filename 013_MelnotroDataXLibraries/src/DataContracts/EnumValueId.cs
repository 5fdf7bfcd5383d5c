/*
 * Identifies an enum value by its enum type id, an optional type extension id and a name, as a
 * serializable struct whose setters are private. Equality compares all three parts, and the hash
 * mixes the same parts so equal values hash alike.
 */
#region using System;
using System;
using System.Runtime.Serialization;
#endregion

namespace Melnotro.Data.XLibraries.DataContracts
{
    [DataContract(Namespace = "http://melnotro.com/ns/Data/XLibraries")]
    public struct EnumValueId
    {
        public static bool operator ==(EnumValueId left, EnumValueId right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(EnumValueId left, EnumValueId right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Chaining to this() assigns the auto-property backing fields first, so the struct
        /// constructor may then call the private setters.
        /// </summary>
        public EnumValueId(Guid enumTypeId, Guid? enumTypeExtensionId, string name)
            : this()
        {
            EnumTypeId = enumTypeId;
            EnumTypeExtensionId = enumTypeExtensionId;
            Name = name;
        }

        /// <summary>
        /// With EmitDefaultValue false, an empty Guid, a null extension id or a null name is left
        /// out of the serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid EnumTypeId { get; private set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? EnumTypeExtensionId { get; private set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; private set; }

        public override string ToString()
        {
            // A null extension id is left out of the text rather than printed as an empty field.
            return EnumTypeExtensionId.HasValue
                ? string.Format("EnumTypeId={0}, EnumTypeExtensionId={1}, EnumValueName={2}", EnumTypeId, EnumTypeExtensionId, Name) 
                : string.Format("EnumTypeId={0}, EnumValueName={1}", EnumTypeId, Name);
        }

        public override bool Equals(object obj)
        {
            if (obj is EnumValueId)
            {
                var that = (EnumValueId) obj;
                // Two null extension ids compare equal through Nullable.Equals, and object.Equals
                // treats two null names as equal, so two default instances are equal.
                return EnumTypeId.Equals(that.EnumTypeId) &&
                       EnumTypeExtensionId.Equals(that.EnumTypeExtensionId) &&
                       object.Equals(Name, that.Name);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // A null name adds 0, and a null extension id also hashes to 0 through
            // Nullable.GetHashCode.
            return EnumTypeId.GetHashCode() ^ EnumTypeExtensionId.GetHashCode() ^ (Name == null ? 0 : Name.GetHashCode());
        }
    } 
}
