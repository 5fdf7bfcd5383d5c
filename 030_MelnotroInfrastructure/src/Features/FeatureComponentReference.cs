using System;
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Components;

namespace Melnotro.Infrastructure.Features
{
    /// <summary>
    /// A component that makes up part of a feature.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://components.example/ns/Infrastructure/Features")]
    public class FeatureComponentReference : ComponentReference
    {
        public FeatureComponentReference(ComponentId id, string name, string description)
            : base(id, name, description)
        {
        }
    }
}
