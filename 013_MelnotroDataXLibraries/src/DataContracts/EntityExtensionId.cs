/*
 * Value key pairing an entity id with a type extension id, with equality, hashing and a readable
 * ToString over both parts.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public struct EntityExtensionId
    {
        public static bool operator ==(EntityExtensionId left, EntityExtensionId right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(EntityExtensionId left, EntityExtensionId right)
        {
            return !(left == right);
        }    
        
        public EntityExtensionId(Guid entityId, Guid typeExtensionId)
        {
            EntityId = entityId;
            TypeExtensionId = typeExtensionId;
        }

        /// <summary>
        /// With EmitDefaultValue off, a Guid.Empty part is left out of the serialized form.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid EntityId { get; private set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid TypeExtensionId { get; private set; }


        public override string ToString()
        {
            return string.Format("EntityId={0}, TypeExtensionId={1}", EntityId, TypeExtensionId);
        }

        /// <summary>
        /// Boxed comparison: only another EntityExtensionId can match, and both Guids must be
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is EntityExtensionId)
            {
                var other = (EntityExtensionId)obj;
                return EntityId.Equals(other.EntityId) && TypeExtensionId.Equals(other.TypeExtensionId);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // XOR is symmetric, so swapping the two ids gives the same hash; Equals still tells
            // such keys apart.
            return EntityId.GetHashCode() ^ TypeExtensionId.GetHashCode();
        }          
    }
}
