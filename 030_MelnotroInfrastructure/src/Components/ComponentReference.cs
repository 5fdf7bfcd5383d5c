/*
 * Holds a component's id, display name and description as a serializable value. The setters are
 * private, so only the constructor and the data-contract serializer set the three properties.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Components
{
    /// <summary>
    /// Names a component (by id) together with its display name and description.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://components.example/ns/Infrastructure/Components")]
    public class ComponentReference
    {
        public ComponentReference(ComponentId id, string name, string description)
        {
            Id = id;
            Name = name;
            Description = description;
        }

        [DataMember]
        public ComponentId Id { get; private set; }

        /// <summary>
        /// EmitDefaultValue = false leaves a null name or description out of the serialized data,
        /// while Id is always written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; private set; }

        [DataMember(EmitDefaultValue = false)]
        public string Description { get; private set; }

        /// <summary>
        /// Gives the name followed by the id's own text form in parentheses.
        /// </summary>
        public override string ToString() => $"{Name} ({Id})";
    }
}
