/*
 * A layer typed Mechanical with a plain enabled flag, always excluded from the editor's editable
 * layer lists.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal class MechanicalLayer : Layer
  {
    public MechanicalLayer()
    {
      LayerType = LayerType.Mechanical;
    }

    #region MechanicalLayerEnabled property
    public bool MechanicalLayerEnabled { get; set; }
    #endregion

    public override bool IsExcludedFromEditor => true;
  }
}
