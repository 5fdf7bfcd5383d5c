/*
 * Describes a feature by its Guid, its display name and the component references it lists. It also
 * carries default and hidden flags and an ordering number.
 */
using System;
using System.Collections.Generic;

using Melnotro.Infrastructure.Components;

namespace Melnotro.Infrastructure.Features
{
  public interface IFeatureDescriptor
  {
    Guid Id { get; }
    IEnumerable<FeatureComponentReference> Components { get; }
    string DisplayName { get; }
    bool IsDefault { get; }
    bool IsHidden { get; }
    int Ordering { get; }
  }
}
