/*
 * An electrical layer that tags itself InternalPlane in its constructor and adds a pullback
 * distance. The pullback distance notifies listeners only when it changes.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal class InternalPlaneLayer : ElectricalLayer
  {
    public InternalPlaneLayer()
    {
      LayerType = LayerType.InternalPlane;
    }

    #region PullbackDistance
    private int pullbackDistance;
    public int PullbackDistance
    {
      get => pullbackDistance;
      set
      {
        if (pullbackDistance == value)
          return;
        pullbackDistance = value;
        OnPropertyChanged();
      }
    }
    #endregion
  }
}
