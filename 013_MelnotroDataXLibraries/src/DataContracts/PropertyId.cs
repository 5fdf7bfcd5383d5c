/*
 * Identifies a property by its type id, an optional type extension id and a name, as a
 * serializable struct whose setters are private. The == and != operators go through Equals, which
 * compares all three parts, and GetHashCode combines the same parts.
 */
#region using System;
using System;
using System.Runtime.Serialization;
#endregion

namespace Melnotro.Data.XLibraries.DataContracts
{
    [DataContract(Namespace = "http://melnotro.com/ns/Data/XLibraries")]
    public struct PropertyId
    {
        public static bool operator ==(PropertyId left, PropertyId right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(PropertyId left, PropertyId right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The call to this() initializes every backing field before the private property setters
        /// run, as a struct constructor requires.
        /// </summary>
        public PropertyId(Guid typeId, Guid? typeExtensionId, string name)
            : this()
        {
            TypeId = typeId;
            TypeExtensionId = typeExtensionId;
            Name = name;
        }

        /// <summary>
        /// A default Guid, a null extension id or a null name is not written during serialization.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid TypeId { get; private set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? TypeExtensionId { get; private set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; private set; }

        public override string ToString()
        {
            // The TypeExtensionId field appears in the text only when an extension id is present.
            return TypeExtensionId.HasValue
                ? string.Format("TypeId={0}, TypeExtensionId={1}, PropertyName={2}", TypeId, TypeExtensionId, Name)
                : string.Format("TypeId={0}, PropertyName={1}", TypeId, Name);
        }

        public override bool Equals(object obj)
        {
            if (obj is PropertyId)
            {
                var that = (PropertyId) obj;
                // Nullable.Equals matches two missing extension ids, and object.Equals matches two
                // null names, so default values compare equal.
                return TypeId.Equals(that.TypeId) &&
                       TypeExtensionId.Equals(that.TypeExtensionId) &&
                       object.Equals(Name, that.Name);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // A null name and a missing extension id each add 0 to the XOR.
            return TypeId.GetHashCode() ^ TypeExtensionId.GetHashCode() ^ (Name == null ? 0 : Name.GetHashCode());
        }
    }
}
