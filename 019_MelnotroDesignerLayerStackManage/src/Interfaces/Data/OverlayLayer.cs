/*
 * A layer typed Overlay with an orientation; substacks allow one enabled overlay per orientation.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal class OverlayLayer : Layer
  {
    public OverlayLayer()
    {
      LayerType = LayerType.Overlay;
    }

    public LayerOrientation Orientation { get; set; }
  }
}
