/*
 * A solder mask modelled as a dielectric with an orientation. The base constructor tags it
 * Dielectric, and this constructor then overwrites the tag with SolderMask.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal class SolderMaskLayer : DielectricLayer
  {
    public SolderMaskLayer()
    {
      LayerType = LayerType.SolderMask;
    }

    public LayerOrientation Orientation { get; set; }
  }
}
