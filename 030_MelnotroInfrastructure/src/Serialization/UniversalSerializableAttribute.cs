/*
 * Marks a class or struct with the format UniversalSerializer should use for it; the only
 * constructor always sets a kind, so the nullable property is never null when set this way.
 */
using System;

namespace Melnotro.Infrastructure.Serialization
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class UniversalSerializableAttribute : Attribute
    {
        public UniversalSerializableAttribute(SerializationKind serializationKind)
        {
            SerializationKind = serializationKind;
        }

        public SerializationKind? SerializationKind { get; }
    }
}
