using System;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Components
{
    /// <summary>
    /// Describes a component: its reference data, kind and the components it depends on.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://components.example/ns/Infrastructure/Components")]
    public class ComponentDescriptor : ComponentReference
    {
        public ComponentDescriptor(ComponentId id, string name, string description, ComponentType componentType, ComponentSet dependencies = null)
            : base(id, name, description)
        {
            ComponentType = componentType;
            Dependencies = dependencies ?? new ComponentSet();
        }

        [DataMember]
        public ComponentType ComponentType { get; private set; }

        [DataMember]
        public ComponentSet Dependencies { get; private set; }
    }

    /// <summary>
    /// A component found on disk: its descriptor plus the assembly file and the type that
    /// implements it.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://components.example/ns/Infrastructure/Components")]
    public class RuntimeComponentDescriptor : ComponentDescriptor
    {
        public RuntimeComponentDescriptor(ComponentId id, string name, string description, ComponentType componentType, string assemblyLocation, string typeName, ComponentSet dependencies = null)
            : base(id, name, description, componentType, dependencies)
        {
            AssemblyLocation = assemblyLocation;
            TypeName = typeName;
        }

        [DataMember]
        public string AssemblyLocation { get; private set; }

        [DataMember]
        public string TypeName { get; private set; }
    }
}
