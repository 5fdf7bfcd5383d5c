/*
 * A paste mask layer with an orientation, always excluded from the editor, so substacks never list
 * it among their enabled layers.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal class PasteMaskLayer : Layer
  {
    public PasteMaskLayer()
    {
      LayerType = LayerType.PasteMask;
    }

    public LayerOrientation Orientation { get; set; }

    public override bool IsExcludedFromEditor => true;
  }
}
