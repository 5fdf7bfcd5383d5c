using System;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.Serialization
{
    /// <summary>
    /// Converts property values to and from ValueDto. A major version change means data written by
    /// the serializer is no longer backwards-compatible.
    /// </summary>
    public interface IXLibValueSerializer
    {
        /// <summary>
        /// Gets the major serializer version. A minor version change indicates backwards-compatibility for the serializer.
        /// </summary>
        Version Version { get; }

        /// <summary>
        /// Serializes a property value
        /// </summary>
        ValueDto Serialize(object value);

        /// <summary>
        /// Deserializes a property value
        /// </summary>
        object Deserialize(ValueDto valueDto);

        /// <summary>
        /// Converts a type to a string representation.
        /// </summary>
        string TypeToString(Type type);

        /// <summary>
        /// Gets the type from a string representation.
        /// </summary>
        Type TypeFromString(string typeString);
    }
}
