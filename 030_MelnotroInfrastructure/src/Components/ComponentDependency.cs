/*
 * Extends a component reference with a flag saying whether the dependency is optional, fixed at
 * construction.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Components
{
    [Serializable]
    [DataContract(Namespace = "http://components.example/ns/Infrastructure/Components")]
    public class ComponentDependency : ComponentReference
    {
        /// <summary>
        /// Left out of serialized data when false, so absent data deserializes as required.
        /// </summary>
        [DataMember(EmitDefaultValue=false)]
        public bool IsOptional { get; private set; }

        public ComponentDependency(ComponentId id, string name, string description, bool isOptional = false)
            : base(id, name, description)
        {
            IsOptional = isOptional;
        }
    }
}
