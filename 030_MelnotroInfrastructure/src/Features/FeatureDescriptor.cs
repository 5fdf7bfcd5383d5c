/*
 * Holds one feature's id, display name, default and hidden flags, ordering and component
 * references, all fixed at construction with no setters.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Features
{
    /// <summary>
    /// A feature with the components it is made of, as documents and components declare them.
    /// </summary>
    public class FeatureDescriptor : IFeatureDescriptor
    {
        public FeatureDescriptor(Guid id, string displayName, bool isDefault, bool isHidden, int ordering, IEnumerable<FeatureComponentReference> components)
        {
            Id = id;
            DisplayName = displayName;
            IsDefault = isDefault;
            IsHidden = isHidden;
            Ordering = ordering;
            // A null component list becomes an empty array, so Components can be enumerated
            // without a null check.
            Components = components ?? new FeatureComponentReference[0];
        }

        public Guid Id { get; }
        public IEnumerable<FeatureComponentReference> Components { get; }
        public string DisplayName { get; }
        public bool IsDefault { get; }
        public bool IsHidden { get; }
        public int Ordering { get; }
    }
}
