/*
 * Reports whether a described feature is available, with a reason string for when it is not.
 */
using Melnotro.Infrastructure.Components;

namespace Melnotro.Infrastructure.Features
{
  public interface IFeatureState
  {
    IFeatureDescriptor FeatureDescriptor { get; }
    bool IsAvailable { get; }
    string UnavailableReason { get; }
  }
}
