/*
 * Passes a feature's state to event handlers, with a settable IsFeatureVisible flag that starts
 * true.
 */
namespace Melnotro.Infrastructure.Features
{
  public class FeatureVisibleEventArgs
  {
    public bool IsFeatureVisible { get; set; } = true;

    public FeatureVisibleEventArgs(IFeatureState featureState)
    {
      this.FeatureState = featureState;
    }

    public IFeatureState FeatureState { get; }
  }
}
