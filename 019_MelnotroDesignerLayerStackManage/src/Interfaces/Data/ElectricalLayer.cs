/*
 * An abstract base for copper-carrying layers. It adds an integer copper thickness that notifies
 * listeners only when the value actually changes.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal abstract class ElectricalLayer : Layer
  {
    #region CopperThickness property
    private int copperThickness;
    public int CopperThickness
    {
      get => copperThickness;
      set
      {
        if (copperThickness == value)
          return;
        copperThickness = value;
        OnPropertyChanged();
      }
    }
    #endregion
  }
}
